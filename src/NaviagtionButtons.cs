/*
 * Runs a car shop where the camera slides sideways between up to 40 cars, one every 10 units on x.
 * The arrow buttons change the shared Globals.CarNumber and the camera target. FixedUpdate moves
 * the camera and, once it arrives, refreshes the price, buy and select states from the PlayerPrefs
 * keys Cash, CarsOwnedN and CarSelected, while Update keeps the labels current. Buying and
 * selecting write those same keys. The other methods toggle a test-drive panel, or reset the race
 * counters in Globals and then load another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NaviagtionButtons : MonoBehaviour
{
    public GameObject MainCam;
    /// <summary>
    /// Set to 1 by an arrow press while the camera travels. FixedUpdate sets it back to 0 once the
    /// camera's x reaches NextPosition.x.
    /// </summary>
    public int Move;
    public Button RightButton;
    public Button LeftButton;
    /// <summary>
    /// Camera target. Each arrow press shifts x by 10: right subtracts 10, left adds 10.
    /// </summary>
    public Vector3 NextPosition;
    /// <summary>
    /// Units per second passed to MoveTowards. With a fixed step of 0.02 s, one step covers 0.6
    /// units, so a 10-unit move takes 17 physics steps.
    /// </summary>
    public float speed = 30f;
    public Button SelectButton;
    public Button BuyCarButton;
    public Button TestDriveButton;
    public GameObject MoneyCostImage;
    public GameObject CostToBuyObj;
    public Text PurchaseCost;
    public Sprite Selected;
    public Sprite NotSelected;
    public Sprite Purchased;
    public Sprite NotPurchased;
    public Text GameMoney;
    public Text CurrentVehicle;
    /// <summary>
    /// Indexed directly by car number from 1 to 40, so it needs at least 41 entries. CarPrices,
    /// below, follows the same rule.
    /// </summary>
    public string[] VehicleName;
    public int[] CarPrices;
    /// <summary>
    /// Index 0 is played on a purchase and index 1 on a selection.
    /// </summary>
    public AudioClip[] SoundChoice;

    public GameObject TestDrivePanel;
    public GameObject LoadingPanel;

    public GameObject RightButtonObject;
    public GameObject LeftButtonObject;
    public GameObject SelectButtonObject;
    public GameObject BuyButtonObject;
    public GameObject TestButtonObject;
    public GameObject TopMoneyImageObject;
    public GameObject MoneyTopObject;
    public GameObject CarCurrentTextObject;
    public GameObject BackToMenuButton;
    public Text TestDriveWhat;

    public void PressRightButton()
    {
        // Keeps CarNumber at 40 or below. Each press adds one car and moves the target 10 units
        // toward negative x.
        if (Globals.CarNumber < 40)
        {
            NextPosition = new Vector3(NextPosition.x - 10f, NextPosition.y, NextPosition.z);
            Globals.CarNumber = Globals.CarNumber + 1;
            Move = 1;
        }
    }
    public void PressLeftButton()
    {
        // Keeps CarNumber at 1 or above.
        if (Globals.CarNumber > 1)
        {
            NextPosition = new Vector3(NextPosition.x + 10f, NextPosition.y, NextPosition.z);
            Globals.CarNumber = Globals.CarNumber-1;
            Move = 1;
        }
    }
    /// <summary>
    /// Resets shared state on entry: the game runs at normal speed, the shop starts on car 1 with
    /// the panel closed, car 1 is always owned, and CarSelected defaults to 1 when it was never
    /// saved.
    /// </summary>
    void Start()
    {
        //Time reset
        Time.timeScale = 1f;
        //Car Number Reset
        Globals.CarNumber = 1;
        //Reset Test Drive
        Globals.TestDrivePanelOpen = 0;
        //Start off with the first car
        PlayerPrefs.SetInt("CarsOwned" + 1,1);
        if (PlayerPrefs.GetInt("CarSelected") == 0)
        {
            PlayerPrefs.SetInt("CarSelected",1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // These labels are refreshed every frame, so a purchase or selection shows up on the next
        // frame.
        GameMoney.text = "$" + PlayerPrefs.GetInt("Cash");
        CurrentVehicle.text = "Current Vehicle: " + VehicleName[PlayerPrefs.GetInt("CarSelected")];
        TestDriveWhat.text = "'" + VehicleName[Globals.CarNumber] + "'";
        //For the cars that aren't owned currently
        if (PlayerPrefs.GetInt("Cash") < CarPrices[Globals.CarNumber] & Move == 0 & PlayerPrefs.GetInt("CarsOwned" + Globals.CarNumber) == 0)
        {
            // Runs only while the camera is still, for a car that is not owned and not affordable.
            // The & operators evaluate all three conditions.
            SelectButton.interactable = false;
            BuyCarButton.interactable = false;
        }
        else if (PlayerPrefs.GetInt("Cash") >= CarPrices[Globals.CarNumber] & Move == 0 & PlayerPrefs.GetInt("CarsOwned" + Globals.CarNumber) == 0)
        {
            // An unowned car that Cash can cover gets its buy button enabled. For example, with
            // Cash 500 and a price of 300 it is enabled; with a price of 600 it stays disabled.
            BuyCarButton.interactable = true;
        }
    }

    void FixedUpdate()
    {
        // While the camera moves, every action button is disabled and the price display is hidden,
        // so no press can act on a car that is still sliding past.
        if (Move == 1)
        {
            //Below This actually moves the car
            var step = speed*Time.deltaTime;
            // In FixedUpdate, Time.deltaTime returns the fixed step. MoveTowards lands exactly on
            // the target once it is within one step, so the exact x comparison below becomes true.
            MainCam.transform.position = Vector3.MoveTowards(MainCam.transform.position, NextPosition, step);
            LeftButton.interactable = false;
            RightButton.interactable = false;
            SelectButton.interactable = false;
            BuyCarButton.interactable = false;
            TestDriveButton.interactable = false;
            MoneyCostImage.SetActive(false);
            CostToBuyObj.SetActive(false);
            }
        // Compares only x and runs on every physics step, including while idle, so the button
        // states are refreshed again and again once the camera sits at the target.
        if (MainCam.transform.position.x == NextPosition.x)
        {
            LeftButton.interactable = true;
            RightButton.interactable = true;
            TestDriveButton.interactable = true;
            PurchaseCost.text = "$" + CarPrices[Globals.CarNumber];
            // A car that is already owned hides its price and shows a disabled Purchased sprite.
            // An unowned car leaves the buy button's interactable state to Update.
            if (PlayerPrefs.GetInt("CarsOwned"+ Globals.CarNumber) == 1)
            {
                MoneyCostImage.SetActive(false);
                CostToBuyObj.SetActive(false);
                BuyCarButton.GetComponent<Image>().sprite = Purchased;
                BuyCarButton.interactable = false;
            } else
            {
                MoneyCostImage.SetActive(true);
                CostToBuyObj.SetActive(true);
                BuyCarButton.GetComponent<Image>().sprite = NotPurchased;
            }
            // The selected car cannot be selected again. Any other car can be selected only if it
            // is owned.
            if (PlayerPrefs.GetInt("CarSelected") == Globals.CarNumber)
            {
                SelectButton.GetComponent<Image>().sprite = Selected;
                SelectButton.interactable = false;
            }
            else if (PlayerPrefs.GetInt("CarSelected") != Globals.CarNumber)
            {
                SelectButton.GetComponent<Image>().sprite = NotSelected;
                if (PlayerPrefs.GetInt("CarsOwned" + Globals.CarNumber) == 1)
                {
                    SelectButton.interactable = true;
                } else if (PlayerPrefs.GetInt("CarsOwned" + Globals.CarNumber) == 0)
                {
                    SelectButton.interactable = false;
                }
            }
            // Clearing Move after the refresh lets Update go back to managing the buy button.
            Move = 0;
        }
    }
    public void SelectTheCarButton()
    {
        // Stores the car being viewed, not a checked ownership. The select button is enabled only
        // for owned cars.
        PlayerPrefs.SetInt("CarSelected",Globals.CarNumber);
        GetComponent<AudioSource>().clip = SoundChoice[1];
        GetComponent<AudioSource>().Play();
    }
    public void BuyThatCar()
    {
        // Subtracts the price without a check of its own. It relies on Update enabling the buy
        // button only when Cash covers the price of an unowned car.
        PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-CarPrices[Globals.CarNumber]);
        PlayerPrefs.SetInt("CarsOwned" + Globals.CarNumber,1);
        GetComponent<AudioSource>().clip = SoundChoice[0];
        GetComponent<AudioSource>().Play();
    }
    public void TestDriveThatCarButton()
    {
        // Sets the panel flag in Globals and hides every shop control while the test-drive panel
        // is open. CancelTestDrivePanelButton reverses each of these steps one for one.
        TestDrivePanel.SetActive(true);
        Globals.TestDrivePanelOpen = 1;
        MoneyCostImage.SetActive(false);
        CostToBuyObj.SetActive(false);
        RightButtonObject.SetActive(false);
        LeftButtonObject.SetActive(false);
        SelectButtonObject.SetActive(false);
        BuyButtonObject.SetActive(false);
        TestButtonObject.SetActive(false);
        TopMoneyImageObject.SetActive(false);
        MoneyTopObject.SetActive(false);
        CarCurrentTextObject.SetActive(false);
        BackToMenuButton.SetActive(false);
    }
    public void CancelTestDrivePanelButton()
    {
        TestDrivePanel.SetActive(false);
        Globals.TestDrivePanelOpen = 0;
        MoneyCostImage.SetActive(true);
        CostToBuyObj.SetActive(true);
        RightButtonObject.SetActive(true);
        LeftButtonObject.SetActive(true);
        SelectButtonObject.SetActive(true);
        BuyButtonObject.SetActive(true);
        TestButtonObject.SetActive(true);
        TopMoneyImageObject.SetActive(true);
        MoneyTopObject.SetActive(true);
        CarCurrentTextObject.SetActive(true);
        BackToMenuButton.SetActive(true);
    }
    //Return to cone race
    public void TempBackToRace()
    {
        //For races
        Globals.RaceStarted = 0;
        // All four scene-leaving methods reset the same race counters in Globals before loading a
        // scene. NextMarker starts at 1 and every other counter starts at 0.
        Globals.LapDone = 0;
        Globals.Lap = 0;
        Globals.MarkersHit = 0;
        Globals.NextMarker = 1;
        Globals.WrongWay = 0;
        Globals.WrongWayCounter = 0;
        Globals.LastWrongWay = 0;
        Globals.UpdateLastLap = 0;
        Globals.WrongWayCorrected = 0;
        Globals.NumOfMarkers = 0;
        LoadingPanel.SetActive(true);
        SceneManager.LoadSceneAsync("ConeRace");
    }
    public void TestDrive()
    {
        //For races
        Globals.RaceStarted = 0;
        Globals.LapDone = 0;
        Globals.Lap = 0;
        Globals.MarkersHit = 0;
        Globals.NextMarker = 1;
        Globals.WrongWay = 0;
        Globals.WrongWayCounter = 0;
        Globals.LastWrongWay = 0;
        Globals.UpdateLastLap = 0;
        Globals.WrongWayCorrected = 0;
        Globals.NumOfMarkers = 0;
        LoadingPanel.SetActive(true);
        // The car being viewed is saved under TestDrive before TestTrack loads.
        PlayerPrefs.SetInt("TestDrive",Globals.CarNumber);
        SceneManager.LoadSceneAsync("TestTrack");
    }
    public void BackToMap()
    {
        //For races
        Globals.RaceStarted = 0;
        Globals.LapDone = 0;
        Globals.Lap = 0;
        Globals.MarkersHit = 0;
        Globals.NextMarker = 1;
        Globals.WrongWay = 0;
        Globals.WrongWayCounter = 0;
        Globals.LastWrongWay = 0;
        Globals.UpdateLastLap = 0;
        Globals.WrongWayCorrected = 0;
        Globals.NumOfMarkers = 0;
        LoadingPanel.SetActive(true);
        // Same reset as the other exits, then the map scene is loaded.
        SceneManager.LoadSceneAsync("MapScreen");
    }
    public void BackToMenu()
    {
        //For races
        Globals.RaceStarted = 0;
        Globals.LapDone = 0;
        Globals.Lap = 0;
        Globals.MarkersHit = 0;
        Globals.NextMarker = 1;
        Globals.WrongWay = 0;
        Globals.WrongWayCounter = 0;
        Globals.LastWrongWay = 0;
        Globals.UpdateLastLap = 0;
        Globals.WrongWayCorrected = 0;
        Globals.NumOfMarkers = 0;
        LoadingPanel.SetActive(true);
        // Same reset, then the main menu is loaded.
        SceneManager.LoadSceneAsync("MainMenu");
    }
}
