/*
 * Portrait counterpart of the landscape loader: 0.3 s after start, if LoadAdverts chose portrait,
 * it downloads the portrait image into DownloadedP. On success it sets LinkGlobal.GotLandScape,
 * the same flag the portrait branch of LoadAdverts waits for.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class ChangePNGPortrait : MonoBehaviour
{
	public string url;
	public WWW link;
	public Texture2D DownloadedP;
	public RawImage LandScapeButton;

	public ChangePNGPortrait() => url = "http://adserver.example/Adverts/PortraitAd.png";
	public virtual void Start() => StartCoroutine(GetReady());
	public virtual IEnumerator GetReady()
	{
		yield return new WaitForSeconds(0.3f);
		if (LoadAdverts.Portrait == true)
		{
			WWW www = new WWW(url);
			yield return www;
			link = www;
			// On error neither the texture nor the flag changes.
			if (string.IsNullOrEmpty(www.error))
			{
				www.LoadImageIntoTexture(DownloadedP);
				LinkGlobal.GotLandScape = true;
			}
		}
	}

	public virtual void Update()
	{
		if (LinkGlobal.GotLandScape == true && LoadAdverts.Portrait == true) LandScapeButton.texture = DownloadedP;
	}

	public virtual void Main() {}
}
