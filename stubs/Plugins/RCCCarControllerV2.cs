// Stand-in for the vehicle-physics asset's car controller (not the asset itself): it holds the inputs
// the race scripts set and the engine state they switch; there is no physics here.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public bool headLightsOn;
	public float brakeInput;
	public bool engineRunning = true;

	public void KillOrStartEngine() {
		engineRunning = !engineRunning;
	}
}
