/*
 * Shows or hides the FreeCoinsPanel object by setting its active state.
 */
using UnityEngine;
using System.Net.Security;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

public class FreeCoinsManager : MonoBehaviour
{

    /// <summary>
    /// Must be assigned before either method runs, since both act on it directly.
    /// </summary>
    public GameObject FreeCoinsPanel;

    public void OpenFreeCoinsPanel()
    {
        FreeCoinsPanel.SetActive(true);
    }

    public void CloseFreeCoinsPanel()
    {
        FreeCoinsPanel.SetActive(false);
    }

}
