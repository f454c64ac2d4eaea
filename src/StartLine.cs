using UnityEngine;

public class StartLine : MonoBehaviour {





	void OnTriggerEnter (Collider car)
	{
		//Don't count as lap done until the player has hit all sub-start trigger markers
		//Lap done must be after first lap, never starts as first lap done
		if (car.tag == "Body" && Globals.Lap == 0) 
		{
			// The first crossing at Lap 0 starts the race and counts as lap 1, not as a finished
			// lap.
			Globals.RaceStarted = 1;
			Globals.Lap++;
			GetComponent<AudioSource> ().Play ();
		}
		//Save this activation to a variable in lap manager and check for hit markers
		if (car.tag == "Body" && Globals.MarkersHit == Globals.NumOfMarkers) 
		{
			// A lap completes only after all markers were passed in order, meaning MarkersHit
			// equals NumOfMarkers.
			GetComponent<AudioSource> ().Play ();
			Globals.LapDone = 1;
		}

	}
}
