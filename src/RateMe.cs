/*
 * Opens the app's store listing page when the rate button is pressed.
 */
using UnityEngine;

public class RateMe : MonoBehaviour {


	public void RateButton()
	{
		Application.OpenURL("market://details?id=com.dralanex.failycars");

	}
}
