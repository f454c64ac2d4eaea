/*
 * Fetches a text file whose content is a URL 0.3 s after start and sets LinkGlobal.GotURL on
 * success. When the object is clicked, it opens that URL.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public partial class GooglePlayLink : MonoBehaviour
{
	public string url;
	public WWW link;

	public GooglePlayLink() => url = "http://adserver.example/Adverts/URL.txt";
	public virtual void Start() => StartCoroutine(GetReady());
	public virtual IEnumerator GetReady()
	{
		yield return new WaitForSeconds(0.3f);
		WWW linker = new WWW(url);
		yield return linker;
		if (string.IsNullOrEmpty(linker.error)) LinkGlobal.GotURL = true;
		link = linker;
		Debug.Log(linker.text);
	}

	public virtual void OnMouseDown()
	{
		// Opens only after both the link text and an ad image have loaded.
		if (LinkGlobal.GotURL == true && LinkGlobal.GotLandScape == true) Application.OpenURL(link.text);
	}

	public virtual void Main() {}
}
