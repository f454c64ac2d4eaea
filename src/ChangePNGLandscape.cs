/*
 * Downloads the landscape advert 0.3 s after start, only when LoadAdverts chose landscape. On
 * success it fills Downloaded and sets LinkGlobal.GotLandScape, after which Update shows that
 * texture on the RawImage.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class ChangePNGLandscape : MonoBehaviour
{
	public string url;
	public WWW link;
	public Texture2D Downloaded;
	public RawImage LandScapeButton;

	public ChangePNGLandscape() => url = "http://adserver.example/Adverts/LandscapeAd.png";
	public virtual void Start() => StartCoroutine(GetReady());
	public virtual IEnumerator GetReady()
	{
		// Waits so LoadAdverts.Start has set Landscape and reset the flags first.
		yield return new WaitForSeconds(0.3f);
		if (LoadAdverts.Landscape == true)
		{
			WWW www = new WWW(url);
			yield return www;
			link = www;
			if (string.IsNullOrEmpty(www.error))
			{
				www.LoadImageIntoTexture(Downloaded);
				LinkGlobal.GotLandScape = true;
			}
		}
	}

	public virtual void Update()
	{
		if (LinkGlobal.GotLandScape == true && LoadAdverts.Landscape == true) LandScapeButton.texture = Downloaded;
	}

	public virtual void Main() {}
}
