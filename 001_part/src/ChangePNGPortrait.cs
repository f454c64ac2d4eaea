using System.Collections;
using UnityEngine;

[System.Serializable]
public partial class ChangePNGPortrait : MonoBehaviour
{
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
			www.LoadImageIntoTexture(DownloadedP);
			LinkGlobal.GotLandScape = true;
		}
	}

	public virtual void Update()
	{
		if (LinkGlobal.GotLandScape == true && LoadAdverts.Portrait == true) LandScapeButton.texture = DownloadedP;
	}

	public virtual void Main() {}
}
