/*
 * Opens a tweet-compose page in the browser with a preset, URL-escaped promotional message when
 * the share button is used.
 */
using UnityEngine;
public class TweetMe : MonoBehaviour {

	const string Address = "http://twitter.com/intent/tweet";
	public void Sharetweet()
	{
		Application.OpenURL (Address + "?text=" + WWW.EscapeURL ("I'm Playing 'Drive Hard' from the AppStore, you got to check this out and try to beat my times https://play.google.com/store/apps/details?id=com.galrelia.drivehard") + "&url=" + WWW.EscapeURL ("\t") + "&related=" + WWW.EscapeURL ("\t") + "&lang=" + WWW.EscapeURL ("en"));
	}
}
