using UnityEngine;

/// <summary>
/// Markers must be left in order starting from Globals.NextMarker. MarkersHit holds the last marker
/// passed in order.
/// </summary>
public class LapCheckMarker : MonoBehaviour {

	//Control marker number with this
	public int MarkerNumber = 1;
	//Set when this marker was passed in the wrong direction
	public int WrongDirection; 

	//When car leaves the trigger, detect if this is the expected next marker
	//If so, get ready for next marker
	//If not, warn them

	void OnTriggerExit (Collider car)
	{
		if (car.tag == "Body")
		{

			if (MarkerNumber == Globals.NextMarker && WrongDirection == 0) 
			{
				Globals.NextMarker++;
				Globals.WrongWay = 0;
				WrongDirection = 0;
				Globals.WrongWayCorrected = 0;
				Globals.MarkersHit = MarkerNumber;
			} 
			else if (Globals.WrongWay == 0 && Globals.WrongWayCorrected == 0)
			{
				// The first out-of-order exit raises the warning, unless a correction has just
				// been made.
				Globals.WrongWay = 1;
				WrongDirection = 1;
			}
			else if (WrongDirection == 1) 
			{
				// Leaving the flagged marker again means the car turned back, so the warning
				// clears.
				Globals.WrongWayCorrected = 1;
				WrongDirection = 0;
				Globals.WrongWay = 0;
			}
			else if (Globals.WrongWay == 1) 
			{
				Globals.WrongWay = 1;
				WrongDirection = 1;

			}
		}
	}

	void Update()
	{
		// Once the warning is cleared anywhere, every marker drops its own flag.
		if (Globals.WrongWay == 0) 
		{
			WrongDirection = 0;
		}
	}
}
