/*
 * Static flags the advert components share to report download and close state.
 */
using UnityEngine;

[System.Serializable]
public class LinkGlobal : MonoBehaviour
{
	public static bool GotLandScape;
	public static bool GotPortrait;
	public static bool GotURL;
	public static bool AdClosed;

	public virtual void Main() {}
}
