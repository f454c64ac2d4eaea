/*
 * Shows the end-of-race results panel, picks a medal from the fastest lap and pays a prize into
 * the saved "Cash" total in PlayerPrefs. Nothing happens until Globals.RaceStarted equals 2; from
 * then on each Update frame applies one-time deductions to PrizeFund and starts DisplayPanel.
 * DisplayPanel banks the prize after 1.5 seconds. From 4 seconds, CountCashPrize moves PrizeFund
 * into CashTemp one unit at a time, so the shown total counts up while the banked value is already
 * stored.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class ResultsManager : MonoBehaviour
{
	public GameObject ResultsPanel;
	public TimeSpan TargetTime;
	public GameObject RaceManager;

	/// <summary>
	/// Medal thresholds are set in the Inspector and turned into the TimeSpans below in Start.
	/// </summary>
	public int GoldMinutes, GoldSeconds, GoldMilliseconds;
	public int SilverMinutes, SilverSeconds, SilverMilliseconds;
	public int BronzeMinutes, BronzeSeconds, BronzeMilliseconds;
	public int NoMedalMinutes, NoMedalSeconds, NoMedalMilliseconds;
	public TimeSpan GoldMedal;
	public TimeSpan SilverMedal;
	public TimeSpan BronzeMedal;
	public TimeSpan NoMedal;
	public Sprite GoldMedalImage, SilverMedalImage, BronzeMedalImage, NoMedalImage;

	public Text ResultsHeadingTitle;
	public Text FastestLapTimeText;
	public TimeSpan FastestLapTime;
	public Text BestLapTimeText;
	public TimeSpan BestLapTime;
	public GameObject MedalAwarded;
	public int PrizeFund = 1000;
	public Text PrizeFundText;
	public Text TotalCash;
	public GameObject PauseButton;
	/// <summary>
	/// soundonce, MinusOnceOnly, MinusforAwards, DoOnce and InvokeOnce are 0/1 latches, because
	/// Update repeats every frame after the race ends.
	/// </summary>
	private int soundonce=0;
	public GameObject CheckPosition;
	private int MinusOnceOnly=0;
	private int MinusforAwards;
	private int CashTemp;
	public bool ClearPrefs;
	private int DoOnce=0;
	private int InvokeOnce=0;
	public string Medal="Bronze";

	// Use this for initialization
	void Start()
	{
		if(ClearPrefs)
		{
			// Wipes every saved value, including cash, medals and best laps.
			PlayerPrefs.DeleteAll();
		}
		GoldMedal = new TimeSpan(0,0,GoldMinutes,GoldSeconds,GoldMilliseconds);
		SilverMedal = new TimeSpan(0,0,SilverMinutes,SilverSeconds,SilverMilliseconds);
		BronzeMedal = new TimeSpan(0,0,BronzeMinutes,BronzeSeconds,BronzeMilliseconds);
		NoMedal = new TimeSpan(0,0,NoMedalMinutes,NoMedalSeconds,NoMedalMilliseconds);

	}

	void Update()
	{		
		if (Globals.RaceStarted == 2) 
		{
			// For Race1 to Race7, finishing 2nd or lower takes 300 off the prize once. For
			// example, 1000 becomes 700.
			if ((CheckPosition.GetComponent<CheckPosition>().FinalPosition >= 2) && MinusOnceOnly == 0 && RaceManager.GetComponent<RaceManager>().LevelName == "Race1") 
			{
				MinusOnceOnly = 1;
				PrizeFund = PrizeFund - 300;
			} 
			else if ((CheckPosition.GetComponent<CheckPosition>().FinalPosition >= 2) && MinusOnceOnly == 0 && RaceManager.GetComponent<RaceManager>().LevelName == "Race2") 
			{
				MinusOnceOnly = 1;
				PrizeFund = PrizeFund - 300;
			} 
			else if ((CheckPosition.GetComponent<CheckPosition>().FinalPosition >= 2) && MinusOnceOnly == 0 && RaceManager.GetComponent<RaceManager>().LevelName == "Race3") 
			{
				MinusOnceOnly = 1;
				PrizeFund = PrizeFund - 300;
			}
			else if ((CheckPosition.GetComponent<CheckPosition>().FinalPosition >= 2) && MinusOnceOnly == 0 && RaceManager.GetComponent<RaceManager>().LevelName == "Race4") 
			{
				MinusOnceOnly = 1;
				PrizeFund = PrizeFund - 300;
			} 
			else if ((CheckPosition.GetComponent<CheckPosition>().FinalPosition >= 2) && MinusOnceOnly == 0 && RaceManager.GetComponent<RaceManager>().LevelName == "Race5") 
			{
				MinusOnceOnly = 1;
				PrizeFund = PrizeFund - 300;
			} 
			else if ((CheckPosition.GetComponent<CheckPosition>().FinalPosition >= 2) && MinusOnceOnly == 0 && RaceManager.GetComponent<RaceManager>().LevelName == "Race6") 
			{
				MinusOnceOnly = 1;
				PrizeFund = PrizeFund - 300;
			} 
			else if ((CheckPosition.GetComponent<CheckPosition>().FinalPosition >= 2) && MinusOnceOnly == 0 && RaceManager.GetComponent<RaceManager>().LevelName == "Race7") 
			{
				MinusOnceOnly = 1;
				PrizeFund = PrizeFund - 300;
			}

			// Called every frame, but DoOnce makes only the first coroutine do anything.
			StartCoroutine(DisplayPanel());
			if(InvokeOnce == 0)
			{
				InvokeOnce = 1;
				// Runs CountCashPrize every 0.3 s, starting 4 s in. That is after DisplayPanel has
				// banked the prize and set CashTemp.
				InvokeRepeating ("CountCashPrize",4,0.3f);
			}
		}

		FastestLapTime = Globals.FastestLap;
		// Shows minutes, two-digit seconds and tenths. For example, 1 min 5.37 s shows as 1:05:3.
		FastestLapTimeText.text = string.Format("{0:D1}:{1:D2}:{2:D1}",FastestLapTime.Minutes,FastestLapTime.Seconds,(FastestLapTime.Milliseconds/100));
		// Keys carry the level name as a suffix. A key that was never saved reads as 0.
		BestLapTimeText.text = PlayerPrefs.GetInt("BestMinutes"+RaceManager.GetComponent<RaceManager>().LevelName).ToString("0")+":"+PlayerPrefs.GetInt("BestSeconds"+RaceManager.GetComponent<RaceManager>().LevelName).ToString("00")+":"+PlayerPrefs.GetInt("BestMilliseconds"+RaceManager.GetComponent<RaceManager>().LevelName).ToString("0");
		TotalCash.text = "= $"+CashTemp.ToString();
		PrizeFundText.text = "$"+PrizeFund.ToString();

		if (Globals.RaceStarted == 2) 
		{
		// These checks run in the same frame as the position deduction. The medal deduction is
		// therefore applied before DisplayPanel banks the prize 1.5 s later.
		if(FastestLapTime <= GoldMedal)
		{
				MedalAwarded.GetComponent<Image>().sprite = GoldMedalImage;
				PlayerPrefs.SetString("Medal" + RaceManager.GetComponent<RaceManager>().LevelName, "Gold");
		}
		else if(FastestLapTime >= SilverMedal && FastestLapTime < BronzeMedal)
		{
				MedalAwarded.GetComponent<Image>().sprite = SilverMedalImage;
				PlayerPrefs.SetString("Medal" + RaceManager.GetComponent<RaceManager>().LevelName, "Silver");
				if(MinusforAwards == 0)
				{
					MinusforAwards = 1;
					// Following the example, 700 drops to 200 for silver.
					PrizeFund = PrizeFund - 500;
				}
		}
		else if(FastestLapTime >= BronzeMedal)
		{
				MedalAwarded.GetComponent<Image>().sprite = BronzeMedalImage;
				PlayerPrefs.SetString("Medal" + RaceManager.GetComponent<RaceManager>().LevelName, "Bronze");
				if(MinusforAwards == 0)
				{
					MinusforAwards = 1;
					// From 700, bronze gives max(-100, 0) = 0, so no prize is paid.
					PrizeFund = Math.Max(PrizeFund - 800, 0);
				}
		}
		}
	}

	IEnumerator DisplayPanel()
	{
		if(DoOnce == 0)
		{
			DoOnce = 1;
			// LoadInterstitialAd runs once, then the coroutine waits before showing the panel.
			AdmobAd.Instance().LoadInterstitialAd();
			yield return new WaitForSeconds(1.5f);

			PlayerPrefs.SetInt("LevelCompleted" + RaceManager.GetComponent<RaceManager>().LevelName, 1);
			PauseButton.SetActive(false);
			ResultsPanel.SetActive(true);
			// CashTemp takes the balance from before the prize is added. The count-up in
			// CountCashPrize then ends at the new total.
			CashTemp = PlayerPrefs.GetInt("Cash");
			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+PrizeFund);
		}
	}

	void CountCashPrize()
	{
		if(PrizeFund>0)
		{
			PrizeFund--;
			CashTemp++;
			if(soundonce==0)
			{
				soundonce = 1;
				GetComponent<AudioSource>().Play();
			}
		}

		// A PrizeFund of 0 cancels the repeating call on its first run. CancelInvoke stops every
		// Invoke on this component.
		if(PrizeFund ==0)
		{
			GetComponent<AudioSource>().Stop();
			CancelInvoke();
		}

	}
}
