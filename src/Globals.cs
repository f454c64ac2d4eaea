/*
 * Holds race and game state as static fields, so any script shares one copy without referencing
 * this component; Unity does not serialize statics, so none appear in the Inspector.
 */
using UnityEngine;

public class Globals : MonoBehaviour {
	public static int RaceStarted;
	public static int LapDone;
	public static int Lap;
	public static int MarkersHit;
	public static int WrongWay;
	public static int WrongWayCounter;
	public static int LastWrongWay;
	public static int UpdateLastLap;
	public static int WrongWayCorrected;
	public static int NumOfMarkers;
	/// <summary>
	/// Starts as TimeSpan.Zero, the struct default, until assigned.
	/// </summary>
	public static System.TimeSpan FastestLap;
	public static int TestDrivePanelOpen;
	public static int ConeHit;
	public static int SpawnNew;
	public static int GameOver;
	public static int Score;
	public static int TurnLeftArm;
	public static int TurnRightArm;
	/// <summary>
	/// Starts at 1, unlike the int fields above, which default to 0.
	/// </summary>
	public static int NextMarker = 1;
	public static int AdCounter;
	public static int CarNumber = 1;
}
