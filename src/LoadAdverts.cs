/*
 * Picks landscape or portrait from its Inspector flags and publishes the choice through static
 * fields for the image loaders. It then hides both ads and resets the download flags. After a 0.3
 * s delay, Update shows the chosen ad once its image and link are loaded, until a close method
 * sets LinkGlobal.AdClosed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class LoadAdverts : MonoBehaviour
{
	public bool IsLandscape;
	public bool IsPortrait;
	public static bool Landscape;
	public static bool Portrait;
	public GameObject LandscapeClose;
	public GameObject PortraitClose;
	public GameObject LandscapeAd;
	public GameObject PortraitAd;
	public int open;

	public LoadAdverts() => IsLandscape = true;

	public virtual void Start()
	{
		if (IsLandscape == true) Landscape = true;
		if (IsLandscape == false) Landscape = false;
		if (IsPortrait == true) Portrait = true;
		if (IsPortrait == false) Portrait = false;
		LandscapeClose = GameObject.Find("CloseAdLandscape");
		PortraitClose = GameObject.Find("CloseAdPortrait");
		LandscapeAd = GameObject.Find("LandscapeAd");
		PortraitAd = GameObject.Find("PortraitAd");
		// GameObject.Find only finds active objects, so the ads are looked up before being hidden.
		LandscapeAd.SetActive(false);
		PortraitAd.SetActive(false);
		LinkGlobal.GotPortrait = false;
		LinkGlobal.GotLandScape = false;
		LinkGlobal.GotURL = false;
		StartCoroutine(GetReady());
	}

	public virtual IEnumerator GetReady()
	{
		yield return new WaitForSeconds(0.3f);
		open = 1;
	}

	public virtual void Update()
	{
		// If both orientations are true or both are false, neither branch matches, so no ad
		// appears.
		if (open == 1 && IsLandscape == true && IsPortrait == false && LinkGlobal.GotLandScape == true && LinkGlobal.GotURL == true && !LinkGlobal.AdClosed)
		{
			LandscapeAd.SetActive(true);
			LandscapeAd.GetComponent<RawImage>().enabled = true;
			LandscapeClose.GetComponent<Image>().enabled = true;
		}
		if (open == 1 && IsLandscape == false && IsPortrait == true && LinkGlobal.GotLandScape == true && LinkGlobal.GotURL == true && !LinkGlobal.AdClosed)
		{
			PortraitAd.SetActive(true);
			PortraitClose.GetComponent<Image>().enabled = true;
			PortraitAd.GetComponent<RawImage>().enabled = true;
		}
	}

	public virtual void CloseLandscapeAd()
	{
		// Set before hiding, otherwise the next Update would show the ad again; Start does not
		// reset it.
		LinkGlobal.AdClosed = true;
		LandscapeAd.SetActive(false);
	}

	public virtual void ClosePortraiteAd()
	{
		LinkGlobal.AdClosed = true;
		PortraitAd.SetActive(false);
	}

	public virtual void Main() {}
}
