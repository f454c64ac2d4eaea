/*
 * Shows the saved coin count on the title screen, setting Coins to 0 on first run, and handles the
 * leaderboard and shop buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleManager : MonoBehaviour {

	public int coins;
	public Text coinsText;

	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("Coins")) {
			PlayerPrefs.SetInt ("Coins", 0);
		}
		coins = PlayerPrefs.GetInt ("Coins");
		coinsText.text = coins.ToString ();
	}

	public void Leaderboard()
	{
		
		// Logs in, submits the saved BestScore, then opens the leaderboard.
		GoogleGPGSAndroid.Instance().Login();
		GoogleGPGSAndroid.Instance().SubmitScore("YOUR_LEADERBOARD_ID", PlayerPrefs.GetInt("BestScore"));
		GoogleGPGSAndroid.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");
	}

	public void ShopButton()
	{
		SceneManager.LoadScene ("Shop");
	}
}
