using UnityEngine;
using System.Collections;

public class ShareAndRate : MonoBehaviour {

	private bool isProcessing = false;

	void Update()
	{
		if (Input.touches.Length > 0 && GetComponent<GUITexture>().HitTest(Input.touches[0].position) )
		{
			if (Input.touches[0].phase == TouchPhase.Began)
			{
				GetComponent <GUITexture>().enabled = false;

			}
			else if (Input.touches[0].phase == TouchPhase.Ended && isProcessing == false) 
			{
				StartCoroutine(ShareScreenshot());			
			}
		}		
	}

	public void ShareButton() {
		if(isProcessing == false)
		{
		StartCoroutine(ShareScreenshot());	
		}
		
	}

	public IEnumerator ShareScreenshot()
	{
		isProcessing = true;
		yield return new WaitForEndOfFrame ();
		#if UNITY_ANDROID

		if (!Application.isEditor)
		{
			 
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND")); 
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "'Faily Cars' is Awesome, check it out on Google Play https://play.google.com/store/apps/details?id=com.dralanex.failycars");
		
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);
			


		}
		#endif

		isProcessing = false;
	}
}
