/*
 * Main menu controller. On start it can wipe all saved PlayerPrefs, then it shows the saved Cash
 * total. Each navigation method shows the loading panel and starts an async load of its scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{
    public GameObject LoadingPanel;
    public Text GameMoneyTotal;
    public bool ResetPrefs;

    // Use this for initialization
    void Start()
    {
        if (ResetPrefs)
        {
            PlayerPrefs.DeleteAll();
        }
        // GetInt returns 0 when Cash was never saved or was just wiped by ResetPrefs, so the label
        // then reads "= $0".
        GameMoneyTotal.text = "= $" + PlayerPrefs.GetInt("Cash");
    }

    //Load Scenes (async) here and show a loading screen
    public void GoToRace()
    {
        LoadingPanel.SetActive(true);
        SceneManager.LoadSceneAsync("ConeRace");
    }
    public void GoToCarShop()
    {
        LoadingPanel.SetActive(true);
        SceneManager.LoadSceneAsync("CarShop");
    }
    public void GoToMap()
    {
        LoadingPanel.SetActive(true);
        SceneManager.LoadSceneAsync("MapScreen");
    }
    //For Reload Main Menu scene
    public void GoToMenu()
    {
        LoadingPanel.SetActive(true);
        SceneManager.LoadSceneAsync("MainMenu");
    }
}
