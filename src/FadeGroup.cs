/*
 * Fades a car's UI group in while Globals.CarNumber matches ThisCarNumber and no test-drive panel
 * is open, and fades it out otherwise, at one alpha unit per second.
 */
using UnityEngine;
// Required when Using UI elements.
using UnityEngine.UI;

public class FadeGroup : MonoBehaviour {
	private CanvasGroup canvasGroup;
	
	public int ThisCarNumber = 1;

	void Start () {
		// get the Canvas group component
		canvasGroup = GetComponent<CanvasGroup>();
	}
	
	void FixedUpdate () {
			if (Globals.CarNumber == ThisCarNumber && canvasGroup.alpha < 1 && Globals.TestDrivePanelOpen == 0){
				float rate = 1.0f/1f*Time.deltaTime;
				canvasGroup.alpha +=rate;
			}else if (Globals.CarNumber != ThisCarNumber && canvasGroup.alpha > 0 || Globals.TestDrivePanelOpen == 1){
				float rate = 1.0f/1f*Time.deltaTime;
				canvasGroup.alpha-=rate;
			}
	}
}
