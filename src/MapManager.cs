/*
 * Sets the medal icon for 21 map slots from strings saved in PlayerPrefs. There are seven slots
 * each for tracks, challenges and races, read from keys MedalTrackN, MedalChallengeN and
 * MedalRaceN with N from 1 to 7. Start runs once when the scene loads and maps "Gold", "Silver",
 * "Bronze" and an empty or missing value onto the four medal sprites. Nothing is written back to
 * PlayerPrefs. The icons only change when this scene is loaded again after some other scene has
 * saved a new medal string.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapManager : MonoBehaviour
{
    /// <summary>
    /// All 21 Image slots share these four sprites and receive them by reference. Any sprite left
    /// unassigned in the Inspector gives the matching slots a null sprite.
    /// </summary>
    public Sprite GoldMedal;
    public Sprite SilverMedal;
    public Sprite BronzeMedal;
    public Sprite NoMedal;
    /// <summary>
    /// Track slots. The digit in each name matches the digit in its key, so AwardT1 shows
    /// MedalTrack1 and AwardT7 shows MedalTrack7.
    /// </summary>
    public Image AwardT1;
    public Image AwardT2;
    public Image AwardT3;
    public Image AwardT4;
    public Image AwardT5;
    public Image AwardT6;
    public Image AwardT7;
    /// <summary>
    /// Challenge slots, filled from MedalChallenge1 to MedalChallenge7 in the same way as the track
    /// slots.
    /// </summary>
    public Image AwardC1;
    public Image AwardC2;
    public Image AwardC3;
    public Image AwardC4;
    public Image AwardC5;
    public Image AwardC6;
    public Image AwardC7;
    /// <summary>
    /// Race slots, filled from MedalRace1 to MedalRace7 in the same way.
    /// </summary>
    public Image AwardR1;
    public Image AwardR2;
    public Image AwardR3;
    public Image AwardR4;
    public Image AwardR5;
    public Image AwardR6;
    public Image AwardR7;
    /// <summary>
    /// Holds the raw MedalTrack1 string read at the top of Start. Because it is public, Unity shows
    /// it in the Inspector, and nothing else in this class reads it.
    /// </summary>
    public string ShowMe;

    // Use this for initialization
    void Start()
    {

        //For Track
        ShowMe = PlayerPrefs.GetString("MedalTrack1");
        // Each slot gets four separate if checks rather than an else-if chain, and the key is read
        // again for every check. The four compared values are distinct, so at most one check can
        // match and the outcome is the same as a chain.
        if (PlayerPrefs.GetString("MedalTrack1") == "Gold")
        {
            AwardT1.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack1") == "Silver")
        {
            AwardT1.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack1") == "Bronze")
        {
            AwardT1.sprite = BronzeMedal;
        }
        // GetString returns an empty string for a key that was never saved, so a medal never
        // earned lands in this branch and shows NoMedal. The comparisons are exact and
        // case-sensitive. A value such as "gold" in lower case, or any other word, matches none of
        // the four checks and keeps whatever sprite the Image had in the scene.
        if (PlayerPrefs.GetString("MedalTrack1") == string.Empty)
        {
            AwardT1.sprite = NoMedal;
        }
        // Tracks 2 to 7 repeat the same four checks with their own key and Image. Adding a track
        // means adding an Image field here and another block of four checks.
        if (PlayerPrefs.GetString("MedalTrack2") == "Gold")
        {
            AwardT2.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack2") == "Silver")
        {
            AwardT2.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack2") == "Bronze")
        {
            AwardT2.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack2") == string.Empty)
        {
            AwardT2.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack3") == "Gold")
        {
            AwardT3.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack3") == "Silver")
        {
            AwardT3.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack3") == "Bronze")
        {
            AwardT3.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack3") == string.Empty)
        {
            AwardT3.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack4") == "Gold")
        {
            AwardT4.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack4") == "Silver")
        {
            AwardT4.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack4") == "Bronze")
        {
            AwardT4.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack4") == string.Empty)
        {
            // For example, if MedalTrack4 holds "Silver", only the second of its four checks
            // matches, so AwardT4 shows SilverMedal and the Gold, Bronze and empty checks change
            // nothing.
            AwardT4.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack5") == "Gold")
        {
            AwardT5.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack5") == "Silver")
        {
            AwardT5.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack5") == "Bronze")
        {
            AwardT5.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack5") == string.Empty)
        {
            AwardT5.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack6") == "Gold")
        {
            AwardT6.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack6") == "Silver")
        {
            AwardT6.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack6") == "Bronze")
        {
            AwardT6.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack6") == string.Empty)
        {
            AwardT6.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack7") == "Gold")
        {
            AwardT7.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack7") == "Silver")
        {
            AwardT7.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack7") == "Bronze")
        {
            AwardT7.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalTrack7") == string.Empty)
        {
            // Track 7 is the last track slot. The code that follows moves on to the challenge
            // keys, which use a different key prefix but the same four outcomes.
            AwardT7.sprite = NoMedal;
        }
        //For Challenge
        if (PlayerPrefs.GetString("MedalChallenge1") == "Gold")
        {
            // Challenge medals use the same sprite set as tracks, so a gold challenge looks
            // identical to a gold track medal on the map.
            AwardC1.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge1") == "Silver")
        {
            AwardC1.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge1") == "Bronze")
        {
            AwardC1.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge1") == string.Empty)
        {
            // An unsaved MedalChallenge key gives an empty string here, just as for tracks, and
            // falls back to NoMedal.
            AwardC1.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge2") == "Gold")
        {
            AwardC2.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge2") == "Silver")
        {
            AwardC2.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge2") == "Bronze")
        {
            AwardC2.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge2") == string.Empty)
        {
            AwardC2.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge3") == "Gold")
        {
            AwardC3.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge3") == "Silver")
        {
            AwardC3.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge3") == "Bronze")
        {
            AwardC3.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge3") == string.Empty)
        {
            AwardC3.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge4") == "Gold")
        {
            AwardC4.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge4") == "Silver")
        {
            AwardC4.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge4") == "Bronze")
        {
            AwardC4.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge4") == string.Empty)
        {
            // Each challenge block stands alone, so a missing or odd value for one challenge has
            // no effect on the slots after it.
            AwardC4.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge5") == "Gold")
        {
            AwardC5.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge5") == "Silver")
        {
            AwardC5.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge5") == "Bronze")
        {
            AwardC5.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge5") == string.Empty)
        {
            AwardC5.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge6") == "Gold")
        {
            AwardC6.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge6") == "Silver")
        {
            AwardC6.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge6") == "Bronze")
        {
            AwardC6.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge6") == string.Empty)
        {
            AwardC6.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge7") == "Gold")
        {
            AwardC7.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge7") == "Silver")
        {
            AwardC7.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge7") == "Bronze")
        {
            AwardC7.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalChallenge7") == string.Empty)
        {
            AwardC7.sprite = NoMedal;
        }
        //For Race
        if (PlayerPrefs.GetString("MedalRace1") == "Gold")
        {
            // Race medals follow the same rules, read from MedalRace1 to MedalRace7 into AwardR1
            // to AwardR7.
            AwardR1.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalRace1") == "Silver")
        {
            AwardR1.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalRace1") == "Bronze")
        {
            AwardR1.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalRace1") == string.Empty)
        {
            // A race never finished, so that its key was never saved, shows NoMedal here.
            AwardR1.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalRace2") == "Gold")
        {
            AwardR2.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalRace2") == "Silver")
        {
            AwardR2.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalRace2") == "Bronze")
        {
            AwardR2.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalRace2") == string.Empty)
        {
            AwardR2.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalRace3") == "Gold")
        {
            AwardR3.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalRace3") == "Silver")
        {
            AwardR3.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalRace3") == "Bronze")
        {
            AwardR3.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalRace3") == string.Empty)
        {
            AwardR3.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalRace4") == "Gold")
        {
            AwardR4.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalRace4") == "Silver")
        {
            AwardR4.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalRace4") == "Bronze")
        {
            AwardR4.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalRace4") == string.Empty)
        {
            // As with every block, a saved string outside the four known values leaves AwardR4
            // with its scene sprite.
            AwardR4.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalRace5") == "Gold")
        {
            AwardR5.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalRace5") == "Silver")
        {
            AwardR5.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalRace5") == "Bronze")
        {
            AwardR5.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalRace5") == string.Empty)
        {
            AwardR5.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalRace6") == "Gold")
        {
            AwardR6.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalRace6") == "Silver")
        {
            AwardR6.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalRace6") == "Bronze")
        {
            AwardR6.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalRace6") == string.Empty)
        {
            AwardR6.sprite = NoMedal;
        }
        if (PlayerPrefs.GetString("MedalRace7") == "Gold")
        {
            AwardR7.sprite = GoldMedal;
        }
        if (PlayerPrefs.GetString("MedalRace7") == "Silver")
        {
            AwardR7.sprite = SilverMedal;
        }
        if (PlayerPrefs.GetString("MedalRace7") == "Bronze")
        {
            AwardR7.sprite = BronzeMedal;
        }
        if (PlayerPrefs.GetString("MedalRace7") == string.Empty)
        {
            // This is the last of the 21 slots. Start does no other work, so every icon is fixed
            // for the life of this scene.
            AwardR7.sprite = NoMedal;
        }


    }
}
