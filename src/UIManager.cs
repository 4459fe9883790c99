/*
 * Runs the game's main menu. It switches between a first screen, a main screen, a settings panel
 * and a weapon shop by toggling two object groups, two cameras and several panels. It also lets
 * the player browse, buy and equip three guns and pick a mission. Saved state lives in PlayerPrefs
 * under "level", "coins", "gunnumber", "gun2own", "gun3own" and per-gun stat keys, and a stat
 * missing from storage is written with a default the first time it is shown. Two private integers
 * record which screen settings and the shop were opened from, so their back buttons can restore
 * it. Start fills the level counters and the first-screen state that the button handlers rely on,
 * and StartMission and HowToPlayGame hand off to other objects through SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class UIManager : MonoBehaviour {
	/// <summary>
	/// Switched on by startgame when entering the main screen and off again in backFrommainScreen;
	/// nothing else here touches it.
	/// </summary>
	public Image blackimage;
	/// <summary>
	/// When set, Start wipes every PlayerPrefs key before reading any saved value, so the menu
	/// opens at level 1 with zero coins and the first gun equipped.
	/// </summary>
	public bool resetPrefences;
	/// <summary>
	/// Receives the LoadNextLevel message from StartMission; SendMessage needs a component on this
	/// object with a method of that name.
	/// </summary>
	public GameObject loadingComponent;
	/// <summary>
	/// Receives the same LoadNextLevel message, sent from HowToPlayGame.
	/// </summary>
	public GameObject HowToPlayLoading;
	/// <summary>
	/// Every method that switches cameras sets MainCamera and FirstCamera to opposite values:
	/// FirstCamera for the first screen and the shop, MainCamera for the main screen.
	/// </summary>
	public Camera MainCamera;
	public Camera FirstCamera;
	/// <summary>
	/// Disabled by StartMission before the next level loads and never re-enabled here.
	/// </summary>
	public Canvas wholeCanvas;
	/// <summary>
	/// Activated together with MainCamera in startgame and deactivated in Start; the back buttons
	/// leave it as it is.
	/// </summary>
	public GameObject MainCameraPathGameobject;
	/// <summary>
	/// Objects shown only on the main screen: startgame and the main-screen branches of
	/// settingsback and shopclose activate them, and every other screen change deactivates them.
	/// </summary>
	public GameObject []ObjectsToHideWhenFirstScreen;
	/// <summary>
	/// Objects shown only on the first screen; wherever both arrays are toggled, this one gets the
	/// opposite value of ObjectsToHideWhenFirstScreen.
	/// </summary>
	public GameObject []ObjectsToHideWhenMainScreen;
	public GameObject Settings;
	public GameObject ShopMenu;
	/// <summary>
	/// Four stat bars in fixed order, driven through their EnergyBar component: 0 damage, 1 range,
	/// 2 clip, 3 reload. GunsStatsTexts uses the same indices, so both arrays need at least four
	/// entries.
	/// </summary>
	public GameObject[] bars;
	/// <summary>
	/// Shop previews of the three guns, shown one at a time. The active one decides what nextgun,
	/// previousgun, buygun and equipButton act on. Index i matches "gunnumber" value i and the
	/// PlayerPrefs keys starting with "gun" plus i+1.
	/// </summary>
	public GameObject[] guns;
	/// <summary>
	/// Screen that settingsback returns to: 0 first screen, 1 main screen, 2 shop. startgame sets
	/// 1, backFrommainScreen 0, shopOpen and shopOpentemp 2, and shopclose puts back 0 or 1 to
	/// match shopMenuHelper.
	/// </summary>
	int SettingsbackHelper;
	/// <summary>
	/// Screen that shopclose returns to: 0 first screen, 1 main screen. Only startgame and
	/// backFrommainScreen change it, so passing through settings while in the shop keeps it.
	/// </summary>
	int shopMenuHelper;
	/// <summary>
	/// Shown together with BuyButton4Shop whenever the previewed gun is not owned and hidden with
	/// it otherwise; Eqipedbutton4Shop takes the opposite state.
	/// </summary>
	public GameObject lockimage;
	public GameObject shopcloseButton;
	public GameObject BuyButton4Shop;
	/// <summary>
	/// Its first child holds the Text that reads "Equiped" when the previewed gun matches the saved
	/// "gunnumber" and "Equip Weapon" otherwise.
	/// </summary>
	public GameObject Eqipedbutton4Shop;
	public Text GunPricetext;
	public Text TotalCoins;
	public GameObject[] GunsStatsTexts;
	/// <summary>
	/// Filled by buygun when coins fall short and cleared on every gun switch and screen change, so
	/// an old message never carries over to another gun.
	/// </summary>
	public Text notEnoughCoins;
	public Text GunName;
	public Text levelnumberText;
	/// <summary>
	/// Level shown in the mission panel, kept between 1 and 30 by the Levels buttons; Start sets it
	/// to the saved "level" plus one.
	/// </summary>
	int currentLevelNumber;
	public Text levelTaskText;
	public Text RewardText;
	public Button StartMissionButton;
	public Text StartMissionText;
	/// <summary>
	/// Highest unlocked level, equal to the saved "level" plus one; any level above it shows
	/// LOCKED. Example: saved level 3 gives 4, so levels 1 to 4 can be started.
	/// </summary>
	int TotalLevelOpens;
	public Canvas m_Canvas;
	/// <summary>
	/// These GAui components are driven only through MoveIn and MoveOut. Shop, Levelbutton,
	/// settingbutton and coinsbutton get MoveIn from their own one-line methods, the next four get
	/// it from howtoplay, and gettopreviouspositionsAnimations runs MoveOut on all eight.
	/// </summary>
	public GAui Shop;
	public GAui Levelbutton;
	public GAui settingbutton;
	public GAui coinsbutton;
	public GAui howtoplaybutton;
	public GAui continuebutton;
	public GAui startbutton;
	public GAui rateusbutton;
	public GAui settingbuttonanim;
	public GAui missioncontainer;
	public GAui shopcontainer;


	/// <summary>
	/// Awake runs even while this component is disabled, so the enabled check keeps a disabled
	/// UIManager from switching the automatic animation off.
	/// </summary>
	void Awake()
	{
		if (this.enabled) 	
			// Disable the GUIAnimSystem automatic animation system, just to keep control
			GUIAnimSystem.Instance.m_AutoAnimation = false;
	}
	/// <summary>
	/// Hands the fixed URL to Application.OpenURL and changes no menu state.
	/// </summary>
	public void Rateus()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zombie.hunter.games.master");
	}

	/// <summary>
	/// Each method from here to shopcontainerback forwards to a single MoveIn or MoveOut call on
	/// one GAui field and changes no other state.
	/// </summary>
	public void moveshop()
	{
		Shop.MoveIn ();
	}

	public void movelevel()
	{
		Levelbutton.MoveIn ();
	}
	public void movesetting()
	{
		settingbutton.MoveIn ();
	}
		
	public void coinsanim()
	{
		coinsbutton.MoveIn ();

	}

	/// <summary>
	/// Runs MoveIn on four GAui components; Start calls it once so they move in when the menu
	/// opens.
	/// </summary>
	public void howtoplay()
	{
		howtoplaybutton.MoveIn ();
		continuebutton.MoveIn ();
		startbutton.MoveIn ();
		rateusbutton.MoveIn ();

	}

	public void settingbackanim()
	{

		settingbuttonanim.MoveOut ();
	}
	/// <summary>
	/// Calls MoveIn on missioncontainer, the counterpart of the MoveOut that startgame runs on it.
	/// </summary>
	public void missoioncontainerback()
	{
		missioncontainer.MoveIn ();
	}
	/// <summary>
	/// Calls MoveOut on shopcontainer, the counterpart of the MoveIn at the end of shopOpen.
	/// </summary>
	public void shopcontainerback()
	{
		shopcontainer.MoveOut ();
	}

	/// <summary>
	/// backFrommainScreen calls this to undo both howtoplay and the four single MoveIn methods.
	/// </summary>
	public void gettopreviouspositionsAnimations()
	{
		Debug.Log ("Sam Carter");
		Shop.MoveOut ();
		Levelbutton.MoveOut ();
		settingbutton.MoveOut ();
		coinsbutton.MoveOut ();
		howtoplaybutton.MoveOut ();
		continuebutton.MoveOut ();
		startbutton.MoveOut ();
		rateusbutton.MoveOut ();

	}

	void Start () {
		// Restores normal time flow in case timeScale was left at another value when this scene
		// loaded.
		Time.timeScale = 1f;
		// Must come before every PlayerPrefs read below, so the whole setup uses the cleared
		// values.
		if(resetPrefences)
		{
			PlayerPrefs.DeleteAll ();
		}
		howtoplay ();
		if (PlayerPrefs.GetInt ("gunnumber") == 1 || PlayerPrefs.GetInt ("gunnumber") == 2) 	
		{
			Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equip Weapon";
		}
		// Enters the first screen: first-screen objects on, main-screen objects and all gun
		// previews off.
		for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
		{
			ObjectsToHideWhenMainScreen [i].SetActive (true);	
		}
		for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
		{
			ObjectsToHideWhenFirstScreen [i].SetActive (false);	
		}	
		for (int i = 0; i < guns.Length; i++) 
		{
			guns [i].SetActive (false);	
		}
		// The saved "level" is shown plus one and zero-padded below 10. Saved 0 gives "01/30" and
		// saved 8 gives "09/30"; saved 9 takes the else branch and gives "10/30".
		if (PlayerPrefs.GetInt ("level") < 9) 
		{
			levelnumberText.text = "0" + (PlayerPrefs.GetInt ("level") + 1)+"/30";
			// currentLevelNumber and TotalLevelOpens start equal, so the mission panel opens on
			// the highest unlocked level.
			currentLevelNumber = PlayerPrefs.GetInt ("level") + 1;
			TotalLevelOpens = PlayerPrefs.GetInt ("level") + 1;
			// Only levels 1 to 10 have task and reward texts; for a higher level both Text fields
			// keep whatever the scene gave them.
			if (currentLevelNumber == 1) 
			{
				levelTaskText.text = "Enter Operation Theathor Through Basement";
				RewardText.text = "1000";
			} 
			else if (currentLevelNumber == 2) 
			{
				levelTaskText.text = "SURVIVE FOR 2 MINUTES";
				RewardText.text = "1500";
			} 
			else if (currentLevelNumber == 3) 
			{
				levelTaskText.text = "KILL A ENEMY WITH A HEADSHOT";
				RewardText.text = "500";
			} 
			else if (currentLevelNumber == 4) 
			{
				levelTaskText.text = "SURVIVE FOR 1 MINUTES WITH HEALTH 50+";
				RewardText.text = "1000";
			} 
			else if (currentLevelNumber == 5) 
			{
				levelTaskText.text = "COLLECT 3 MEDIKITS";
				RewardText.text = "900";
			} 
			else if (currentLevelNumber == 6) 
			{
				levelTaskText.text = "COLLECT 3 GERNADE";
				RewardText.text = "900";
			} 
			else if (currentLevelNumber == 7) 
			{
				levelTaskText.text = "KILL A ENEMY WITH GERNADE";
				RewardText.text = "500";
			} 
			else if (currentLevelNumber == 8) 
			{
				levelTaskText.text = "KILL TWO ENEMIES WITH HEADSHOT";
				RewardText.text = "1000";
			} 
			else if (currentLevelNumber == 9) 
			{
				levelTaskText.text = "SURVIVE FOR 3 MINUTES";
				RewardText.text = "1500";
			} 
			else if (currentLevelNumber == 10) 
			{
				levelTaskText.text = "REACH THE DESTINATION";
				RewardText.text = "2000";
			}
		} 
		else 
		{
			// Same as the branch above without the leading zero, followed by the same task and
			// reward chain.
			levelnumberText.text =(PlayerPrefs.GetInt ("level") + 1)+"/30";
			currentLevelNumber = PlayerPrefs.GetInt ("level") + 1;
			TotalLevelOpens = PlayerPrefs.GetInt ("level") + 1;
			if (currentLevelNumber == 1) 
			{
				levelTaskText.text = "Enter Operation Theathor Through Basement";
				RewardText.text = "1000";
			} 
			else if (currentLevelNumber == 2) 
			{
				levelTaskText.text = "SURVIVE FOR 2 MINUTES";
				RewardText.text = "1500";
			} 
			else if (currentLevelNumber == 3) 
			{
				levelTaskText.text = "KILL A ENEMY WITH A HEADSHOT";
				RewardText.text = "500";
			} 
			else if (currentLevelNumber == 4) 
			{
				levelTaskText.text = "SURVIVE FOR 1 MINUTES WITH HEALTH 50+";
				RewardText.text = "1000";
			} 
			else if (currentLevelNumber == 5) 
			{
				levelTaskText.text = "COLLECT 3 MEDIKITS";
				RewardText.text = "900";
			} 
			else if (currentLevelNumber == 6) 
			{
				levelTaskText.text = "COLLECT 3 GERNADE";
				RewardText.text = "900";
			} 
			else if (currentLevelNumber == 7) 
			{
				levelTaskText.text = "KILL A ENEMY WITH GERNADE";
				RewardText.text = "500";
			} 
			else if (currentLevelNumber == 8) 
			{
				levelTaskText.text = "KILL TWO ENEMIES WITH HEADSHOT";
				RewardText.text = "1000";
			} 
			else if (currentLevelNumber == 9) 
			{
				levelTaskText.text = "SURVIVE FOR 3 MINUTES";
				RewardText.text = "1500";
			} 
			else if (currentLevelNumber == 10) 
			{
				levelTaskText.text = "REACH THE DESTINATION";
				RewardText.text = "2000";
			}
		}
		// Closes the shop and settings panels and shows the first screen through FirstCamera; the
		// shop close, lock and buy controls start hidden.
		ShopMenu.SetActive (false);
		Settings.SetActive (false);
		FirstCamera.enabled = true;
		MainCamera.enabled = false;
		MainCameraPathGameobject.SetActive(false);
		shopcloseButton.SetActive (false);

		lockimage.SetActive (false);
		BuyButton4Shop.SetActive (false);
		// The coin total is read here and refreshed afterwards only by buygun.
		TotalCoins.text = PlayerPrefs.GetInt("coins").ToString();
		notEnoughCoins.text = string.Empty;
	}

	void Update () {
	}
	/// <summary>
	/// Moves from the first screen to the main screen. It swaps the two object groups, moves
	/// missioncontainer out, and switches to MainCamera and its path object. It sets both helpers
	/// to 1, so the settings and shop back buttons return here.
	/// </summary>
	public void startgame()
	{
		blackimage.enabled = true;
		for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
		{
			ObjectsToHideWhenMainScreen [i].SetActive (false);	
		}
		for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
		{
			ObjectsToHideWhenFirstScreen [i].SetActive (true);	
		}
		missioncontainer.MoveOut ();

		FirstCamera.enabled = false;
		MainCamera.enabled = true;
		MainCameraPathGameobject.SetActive(true);

		SettingsbackHelper = 1;
		shopMenuHelper = 1;

	}
	/// <summary>
	/// Ignores the level picked in the mission panel: it resets currentLevelNumber to the highest
	/// unlocked level and starts that one. Example: with saved level 3 it starts level 4 even while
	/// level 2 is selected.
	/// </summary>
	public void continuegame()
	{
		currentLevelNumber = TotalLevelOpens;
		StartMission ();
	}
	/// <summary>
	/// Reverse of startgame for the object groups, cameras and helpers, but
	/// MainCameraPathGameobject and missioncontainer are left as they are. The menu buttons are
	/// moved out through gettopreviouspositionsAnimations.
	/// </summary>
	public void backFrommainScreen () 
	{
		blackimage.enabled = false;
		for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
		{
			ObjectsToHideWhenMainScreen [i].SetActive (true);	
		}
		for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
		{
			ObjectsToHideWhenFirstScreen [i].SetActive (false);	
		}
		FirstCamera.enabled = true;
		MainCamera.enabled = false;
		SettingsbackHelper = 0;
		shopMenuHelper = 0;
		gettopreviouspositionsAnimations ();
	}
	/// <summary>
	/// Hides the whole canvas, sends LoadNextLevel to loadingComponent, then writes the objective
	/// for currentLevelNumber into the static GAMEPLAYMANAGER.ObjectiveTextString. SendMessage runs
	/// the receiver synchronously, so the objective is assigned only after LoadNextLevel has
	/// returned.
	/// </summary>
	public void StartMission()
	{
		// Switching the canvas off first stops the menu from being drawn once the load begins.
		wholeCanvas.enabled = false;
		loadingComponent.SendMessage("LoadNextLevel");
		if (currentLevelNumber == 1) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "Enter Operation Theathor Through Basement";
		} 
		else if (currentLevelNumber == 2) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "SURVIVE FOR 2 MINUTES";
		} 
		else if (currentLevelNumber == 3) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "KILL A ENEMY WITH A HEADSHOT";
		} 
		else if (currentLevelNumber == 4) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "SURVIVE FOR 1 MINUTES WITH HEALTH 50+";
		} 
		else if (currentLevelNumber == 5) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "COLLECT 3 MEDIKITS";
		} 
		else if (currentLevelNumber == 6) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "COLLECT 3 GERNADE";
		} 
		else if (currentLevelNumber == 7) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "KILL A ENEMY WITH GERNADE";
		} 
		else if (currentLevelNumber == 8) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "KILL TWO ENEMIES WITH HEADSHOT";
		} 
		else if (currentLevelNumber == 9) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "SURVIVE FOR 3 MINUTES";
		} 
		else if (currentLevelNumber == 10) 
		{
			GAMEPLAYMANAGER.ObjectiveTextString = "REACH THE DESTINATION";
		}
		else 
		{
			// Levels 11 to 30, and any other value, get an empty objective.
			GAMEPLAYMANAGER.ObjectiveTextString = string.Empty;
		}
	}
	/// <summary>
	/// Opens the settings panel over whichever screen is current, hiding both object groups and any
	/// gun preview. SettingsbackHelper is left unchanged so settingsback knows where to return. The
	/// fixed indices mean guns must hold at least three entries.
	/// </summary>
	public void settings()
	{
		for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
		{
			ObjectsToHideWhenMainScreen [i].SetActive (false);	
		}
		for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
		{
			ObjectsToHideWhenFirstScreen [i].SetActive (false);	
		}
		Settings.SetActive (true);
		ShopMenu.SetActive (false);
		guns[0].SetActive (false);
		guns[1].SetActive (false);
		guns[2].SetActive (false);
		shopcloseButton.SetActive (false);
		notEnoughCoins.text = string.Empty;
		settingbuttonanim.MoveIn ();
	}
	/// <summary>
	/// Only sends LoadNextLevel to HowToPlayLoading; unlike StartMission it leaves wholeCanvas
	/// enabled and sets no objective.
	/// </summary>
	public void HowToPlayGame()
	{
		HowToPlayLoading.SendMessage ("LoadNextLevel");
	}
	/// <summary>
	/// Closes settings and rebuilds the screen chosen by SettingsbackHelper. Any value other than
	/// 0, 1 or 2 does nothing and leaves the settings panel open.
	/// </summary>
	public void settingsback()
	{
		if (SettingsbackHelper == 0) 
		{
			for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
			{
				ObjectsToHideWhenMainScreen [i].SetActive (true);	
			}
			for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
			{
				ObjectsToHideWhenFirstScreen [i].SetActive (false);	
			}	
			Settings.SetActive (false);
			FirstCamera.enabled = true;
			MainCamera.enabled = false;
		} 
		else if (SettingsbackHelper == 1) 
		{
			for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
			{
				ObjectsToHideWhenMainScreen [i].SetActive (false);	
			}
			for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
			{
				ObjectsToHideWhenFirstScreen [i].SetActive (true);	
			}	
			FirstCamera.enabled = false;
			MainCamera.enabled = true;
			Settings.SetActive (false);
		} 
		else if (SettingsbackHelper == 2) 
		{
			// Back to the shop: shopOpentemp shows guns[0] with its stats. Because settings
			// already hid guns[1] and guns[2], the shop reopens on the first gun whichever gun was
			// previewed before.
			shopcloseButton.SetActive (true);
			ShopMenu.SetActive (true);
			shopOpentemp ();
			FirstCamera.enabled = true;
			MainCamera.enabled = false;
			Settings.SetActive (false);
			lockimage.SetActive (false);
			BuyButton4Shop.SetActive (false);
			Eqipedbutton4Shop.SetActive (true);
		}

	}
	/// <summary>
	/// Opens the shop on the first gun. The activeSelf guard makes a call while the shop is already
	/// open do nothing, so the previewed gun and the container animation are not reset.
	/// </summary>
	public void shopOpen()
	{
		if (!ShopMenu.activeSelf) 
		{
			for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
			{
				ObjectsToHideWhenMainScreen [i].SetActive (false);	
			}
			for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
			{
				ObjectsToHideWhenFirstScreen [i].SetActive (false);	
			}
			// PlayerPrefs.GetInt returns 0 for a missing key, so 0 counts as never set: the
			// default is saved and shown. A stored 0 is replaced the same way. First-gun defaults
			// are damage 40, range 80, clip 60 and reload 30.
			if (PlayerPrefs.GetInt ("gun1damage") == 0) 
			{
				PlayerPrefs.SetInt ("gun1damage", 40);
				bars [0].GetComponent<EnergyBar> ().power (40);
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (40);
			} 
			else 
			{
				bars [0].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1damage"));
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1damage"));
			}
			if (PlayerPrefs.GetInt ("gun1range") == 0) 
			{
				PlayerPrefs.SetInt ("gun1range", 80);
				bars [1].GetComponent<EnergyBar> ().power (80);
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (80);
			} 
			else 
			{
				bars [1].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1range"));
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1range"));
			}
			if (PlayerPrefs.GetInt ("gun1clip") == 0) 
			{
				PlayerPrefs.SetInt ("gun1clip", 60);
				bars [2].GetComponent<EnergyBar> ().power (60);
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (60);
			} 
			else 
			{
				bars [2].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1clip"));
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1clip"));
			}
			if (PlayerPrefs.GetInt ("gun1reload") == 0) 
			{
				PlayerPrefs.SetInt ("gun1reload", 30);
				bars [3].GetComponent<EnergyBar> ().power (30);
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (30);
			} 
			else 
			{
				bars [3].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1reload"));
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1reload"));
			}
			GunName.text = "M5";
			// Reads "Equiped" only when the saved gunnumber is 0, the first gun.
			Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = PlayerPrefs.GetInt ("gunnumber") == 0 ? "Equiped" : "Equip Weapon";
			notEnoughCoins.text = string.Empty;
			Eqipedbutton4Shop.SetActive (true);
			BuyButton4Shop.SetActive (false);
			guns [0].SetActive (true);
			MainCamera.enabled = false;
			FirstCamera.enabled = true;
			shopcloseButton.SetActive (true);
			ShopMenu.SetActive (true);
			Settings.SetActive (false);
			lockimage.SetActive (false);
			// Set to 2 so that settings opened from the shop returns to it; shopclose later puts
			// back the value matching shopMenuHelper.
			SettingsbackHelper = 2;



			shopcontainer.MoveIn ();
		}

	}
	/// <summary>
	/// Same shop setup as shopOpen, but without the activeSelf guard and without
	/// shopcontainer.MoveIn; settingsback calls it to return to the shop.
	/// </summary>
	public void shopOpentemp()
	{
		for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
		{
			ObjectsToHideWhenMainScreen [i].SetActive (false);	
		}
		for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
		{
			ObjectsToHideWhenFirstScreen [i].SetActive (false);	
		}
		if (PlayerPrefs.GetInt ("gun1damage") == 0) 
		{
			
			PlayerPrefs.SetInt ("gun1damage", 40);
			bars [0].GetComponent<EnergyBar> ().power (40);
			GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (40);
		} 
		else 
		{
			bars [0].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1damage"));
			GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1damage"));
		}
		if (PlayerPrefs.GetInt ("gun1range") == 0) 
		{
			PlayerPrefs.SetInt ("gun1range", 80);
			bars [1].GetComponent<EnergyBar> ().power (80);
			GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (80);
		} 
		else 
		{
			bars [1].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1range"));
			GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1range"));
		}
		if (PlayerPrefs.GetInt ("gun1clip") == 0) 
		{
			PlayerPrefs.SetInt ("gun1clip", 60);
			bars [2].GetComponent<EnergyBar> ().power (60);
			GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (60);
		} 
		else 
		{
			bars [2].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1clip"));
			GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1clip"));
		}
		if (PlayerPrefs.GetInt ("gun1reload") == 0) 
		{
			PlayerPrefs.SetInt ("gun1reload", 30);
			bars [3].GetComponent<EnergyBar> ().power (30);
			GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (30);
		} 
		else 
		{
			bars [3].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1reload"));
			GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1reload"));
		}
		GunName.text = "M5";
		Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = PlayerPrefs.GetInt ("gunnumber") == 0 ? "Equiped" : "Equip Weapon";
		notEnoughCoins.text = string.Empty;
		Eqipedbutton4Shop.SetActive (true);
		BuyButton4Shop.SetActive (false);
		guns [0].SetActive (true);
		MainCamera.enabled = false;
		FirstCamera.enabled = true;
		shopcloseButton.SetActive (true);
		ShopMenu.SetActive (true);
		Settings.SetActive (false);
		lockimage.SetActive (false);
		SettingsbackHelper = 2;
	}
	/// <summary>
	/// Returns to the screen recorded in shopMenuHelper and puts SettingsbackHelper back to the
	/// matching 0 or 1, undoing the 2 set when the shop opened.
	/// </summary>
	public void shopclose()
	{
		if (shopMenuHelper == 0) 
		{
			for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
			{
				ObjectsToHideWhenMainScreen [i].SetActive (true);	
			}
			for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
			{
				ObjectsToHideWhenFirstScreen [i].SetActive (false);	
			}	
			ShopMenu.SetActive (false);
			FirstCamera.enabled = true;
			MainCamera.enabled = false;
			SettingsbackHelper = 0;
		} 
		else if (shopMenuHelper == 1) 
		{
			for (int i = 0; i < ObjectsToHideWhenMainScreen.Length; i++) 
			{
				ObjectsToHideWhenMainScreen [i].SetActive (false);	
			}
			for (int i = 0; i < ObjectsToHideWhenFirstScreen.Length; i++) 
			{
				ObjectsToHideWhenFirstScreen [i].SetActive (true);	
			}	
			FirstCamera.enabled = false;
			MainCamera.enabled = true;
			ShopMenu.SetActive (false);
			SettingsbackHelper = 1;
		}
		// Common to both branches: hide the close button and all three gun previews, and clear the
		// coin message.
		shopcloseButton.SetActive (false);
		guns[0].SetActive (false);
		guns[1].SetActive (false);
		guns[2].SetActive (false);
		notEnoughCoins.text = string.Empty;
	}
	/// <summary>
	/// Cycles the preview forward: guns[0] to guns[1], guns[1] to guns[2], and guns[2] back to
	/// guns[0]. Only the first active gun found is moved, and if none is active nothing happens.
	/// Each step sets the name, the equip label and the lock and buy state, then loads or defaults
	/// that gun's four stats.
	/// </summary>
	public void nextgun()
	{
		if (guns [0].activeSelf) 
		{
			// The label compares the saved gunnumber with the index of the gun about to be shown,
			// here 1.
			if (PlayerPrefs.GetInt ("gunnumber") == 1) 	
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equiped";
			} 
			else 
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equip Weapon";
			}
			GunName.text = "M4";
			guns [0].SetActive (false);
			guns [1].SetActive (true);
			notEnoughCoins.text = string.Empty;
			// gun2own stays 0 until buygun sets it to 1; an unowned gun shows the lock and the buy
			// button with its price of 5000.
			if (PlayerPrefs.GetInt ("gun2own") == 0) 
			{
				lockimage.SetActive (true);
				Eqipedbutton4Shop.SetActive (false);
				BuyButton4Shop.SetActive (true);
				GunPricetext.text = "5000";
			} 
			else 
			{
				lockimage.SetActive (false);
				Eqipedbutton4Shop.SetActive (true);
				BuyButton4Shop.SetActive (false);

			}
			// Second-gun defaults are damage 95, range 55, clip 10 and reload 15, written on first
			// view in the same way as for the first gun.
			if (PlayerPrefs.GetInt ("gun2damage") == 0) 
			{
				PlayerPrefs.SetInt ("gun2damage", 95);
				bars [0].GetComponent<EnergyBar> ().power (95);
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (95);
			} 
			else 
			{
				bars [0].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun2damage"));
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun2damage"));
			}
			if (PlayerPrefs.GetInt ("gun2range") == 0) 
			{
				PlayerPrefs.SetInt ("gun2range", 55);
				bars [1].GetComponent<EnergyBar> ().power (55);
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (55);
			} 
			else 
			{
				bars [1].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun2range"));
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun2range"));
			}
			if (PlayerPrefs.GetInt ("gun2clip") == 0) 
			{
				PlayerPrefs.SetInt ("gun2clip", 10);
				bars [2].GetComponent<EnergyBar> ().power (10);
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (10);
			} 
			else 
			{
				bars [2].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun2clip"));
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun2clip"));
			}
			if (PlayerPrefs.GetInt ("gun2reload") == 0) 
			{
				PlayerPrefs.SetInt ("gun2reload", 15);
				bars [3].GetComponent<EnergyBar> ().power (15);
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (15);
			} 
			else 
			{
				bars [3].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun2reload"));
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun2reload"));
			}
		}
		else if (guns [1].activeSelf) 
		{
			// Moving to guns[2], so the label is checked against gunnumber 2.
			if (PlayerPrefs.GetInt ("gunnumber") == 2) 	
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equiped";
			} 
			else 
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equip Weapon";
			}
			GunName.text = "Shot Gun";
			guns [1].SetActive (false);
			guns [2].SetActive (true);
			notEnoughCoins.text = string.Empty;
			// The third gun is priced at 7500.
			if (PlayerPrefs.GetInt ("gun3own") == 0) 
			{
				lockimage.SetActive (true);
				Eqipedbutton4Shop.SetActive (false);
				BuyButton4Shop.SetActive (true);
				GunPricetext.text = "7500";
			} 
			else 
			{
				lockimage.SetActive (false);
				Eqipedbutton4Shop.SetActive (true);
				BuyButton4Shop.SetActive (false);

			}
			// Third-gun defaults are damage 60, range 70, clip 80 and reload 50.
			if (PlayerPrefs.GetInt ("gun3damage") == 0) 
			{
				PlayerPrefs.SetInt ("gun3damage", 60);
				bars [0].GetComponent<EnergyBar> ().power (60);
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (60);
			} 
			else 
			{
				bars [0].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun3damage"));
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun3damage"));
			}
			if (PlayerPrefs.GetInt ("gun3range") == 0) 
			{
				PlayerPrefs.SetInt ("gun3range", 70);
				bars [1].GetComponent<EnergyBar> ().power (70);
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (70);
			} 
			else 
			{
				bars [1].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun3range"));
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun3range"));
			}
			if (PlayerPrefs.GetInt ("gun3clip") == 0) 
			{
				PlayerPrefs.SetInt ("gun3clip", 80);
				bars [2].GetComponent<EnergyBar> ().power (80);
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (80);
			} 
			else 
			{
				bars [2].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun3clip"));
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun3clip"));
			}
			if (PlayerPrefs.GetInt ("gun3reload") == 0) 
			{
				PlayerPrefs.SetInt ("gun3reload", 50);
				bars [3].GetComponent<EnergyBar> ().power (50);
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (50);
			} 
			else 
			{
				bars [3].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun3reload"));
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun3reload"));
			}



		}
		else if (guns [2].activeSelf) 
		{
			// Wrapping back to guns[0], so the label is checked against gunnumber 0.
			if (PlayerPrefs.GetInt ("gunnumber") == 0) 	
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equiped";
			} 
			else 
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equip Weapon";
			}
			GunName.text = "M5";
			notEnoughCoins.text = string.Empty;
			guns [2].SetActive (false);
			guns [0].SetActive (true);
			// The first gun has no ownership key, so it is always shown as owned.
			lockimage.SetActive (false);
			Eqipedbutton4Shop.SetActive (true);
			BuyButton4Shop.SetActive (false);

			if (PlayerPrefs.GetInt ("gun1damage") == 0) 
			{
				PlayerPrefs.SetInt ("gun1damage", 40);
				bars [0].GetComponent<EnergyBar> ().power (40);
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (40);
			} 
			else 
			{
				bars [0].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1damage"));
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1damage"));
			}
			if (PlayerPrefs.GetInt ("gun1range") == 0) 
			{
				PlayerPrefs.SetInt ("gun1range", 80);
				bars [1].GetComponent<EnergyBar> ().power (80);
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (80);
			} 
			else 
			{
				bars [1].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1range"));
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1range"));
			}
			if (PlayerPrefs.GetInt ("gun1clip") == 0) 
			{
				PlayerPrefs.SetInt ("gun1clip", 60);
				bars [2].GetComponent<EnergyBar> ().power (60);
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (60);
			} 
			else 
			{
				bars [2].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1clip"));
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1clip"));
			}
			if (PlayerPrefs.GetInt ("gun1reload") == 0) 
			{
				PlayerPrefs.SetInt ("gun1reload", 30);
				bars [3].GetComponent<EnergyBar> ().power (30);
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (30);
			} 
			else 
			{
				bars [3].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1reload"));
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1reload"));
			}
		}
	}
	/// <summary>
	/// Mirror of nextgun in the other direction: guns[0] to guns[2], guns[2] to guns[1], and
	/// guns[1] to guns[0]. Each gun gets the same labels, price and stat defaults as in nextgun.
	/// </summary>
	public void previousgun()
	{
		if (guns [0].activeSelf) 
		{
			if (PlayerPrefs.GetInt ("gunnumber") == 2) 	
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equiped";
			} 
			else 
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equip Weapon";
			}
			GunName.text = "Shot Gun";
			notEnoughCoins.text = string.Empty;
			guns [0].SetActive (false);
			guns [2].SetActive (true);
			if (PlayerPrefs.GetInt ("gun3own") == 0) 
			{
				lockimage.SetActive (true);
				Eqipedbutton4Shop.SetActive (false);
				BuyButton4Shop.SetActive (true);
				GunPricetext.text = "7500";
			} 
			else 
			{
				lockimage.SetActive (false);
				Eqipedbutton4Shop.SetActive (true);
				BuyButton4Shop.SetActive (false);

			}
			if (PlayerPrefs.GetInt ("gun3damage") == 0) 
			{
				PlayerPrefs.SetInt ("gun3damage", 60);
				bars [0].GetComponent<EnergyBar> ().power (60);
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (60);
			} 
			else 
			{
				bars [0].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun3damage"));
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun3damage"));
			}
			if (PlayerPrefs.GetInt ("gun3range") == 0) 
			{
				PlayerPrefs.SetInt ("gun3range", 70);
				bars [1].GetComponent<EnergyBar> ().power (70);
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (70);
			} 
			else 
			{
				bars [1].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun3range"));
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun3range"));
			}
			if (PlayerPrefs.GetInt ("gun3clip") == 0) 
			{
				PlayerPrefs.SetInt ("gun3clip", 80);
				bars [2].GetComponent<EnergyBar> ().power (80);
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (80);
			} 
			else 
			{
				bars [2].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun3clip"));
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun3clip"));
			}
			if (PlayerPrefs.GetInt ("gun3reload") == 0) 
			{
				PlayerPrefs.SetInt ("gun3reload", 50);
				bars [3].GetComponent<EnergyBar> ().power (50);
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (50);
			} 
			else 
			{
				bars [3].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun3reload"));
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun3reload"));
			}
		}
		else if (guns [1].activeSelf) 
		{
			if (PlayerPrefs.GetInt ("gunnumber") == 0) 	
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equiped";
			} 
			else 
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equip Weapon";
			}
			GunName.text = "M5";
			notEnoughCoins.text = string.Empty;
			guns [1].SetActive (false);
			guns [0].SetActive (true);
			lockimage.SetActive (false);
			Eqipedbutton4Shop.SetActive (true);
			BuyButton4Shop.SetActive (false);
			if (PlayerPrefs.GetInt ("gun1damage") == 0) 
			{
				PlayerPrefs.SetInt ("gun1damage", 40);
				bars [0].GetComponent<EnergyBar> ().power (40);
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (40);
			} 
			else 
			{
				bars [0].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1damage"));
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1damage"));
			}
			if (PlayerPrefs.GetInt ("gun1range") == 0) 
			{
				PlayerPrefs.SetInt ("gun1range", 80);
				bars [1].GetComponent<EnergyBar> ().power (80);
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (80);
			} 
			else 
			{
				bars [1].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1range"));
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1range"));
			}
			if (PlayerPrefs.GetInt ("gun1clip") == 0) 
			{
				PlayerPrefs.SetInt ("gun1clip", 60);
				bars [2].GetComponent<EnergyBar> ().power (60);
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (60);
			} 
			else 
			{
				bars [2].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1clip"));
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1clip"));
			}
			if (PlayerPrefs.GetInt ("gun1reload") == 0) 
			{
				PlayerPrefs.SetInt ("gun1reload", 30);
				bars [3].GetComponent<EnergyBar> ().power (30);
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (30);
			} 
			else 
			{
				bars [3].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun1reload"));
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun1reload"));
			}
		}
		else if (guns [2].activeSelf) 
		{
			if (PlayerPrefs.GetInt ("gunnumber") == 1) 	
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equiped";
			} 
			else 
			{
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equip Weapon";
			}
			GunName.text = "M4";
			notEnoughCoins.text = string.Empty;
			guns [2].SetActive (false);
			guns [1].SetActive (true);
			if (PlayerPrefs.GetInt ("gun2own") == 0) 
			{
				lockimage.SetActive (true);
				Eqipedbutton4Shop.SetActive (false);
				BuyButton4Shop.SetActive (true);
				GunPricetext.text = "5000";
			} 
			else 
			{
				lockimage.SetActive (false);
				Eqipedbutton4Shop.SetActive (true);
				BuyButton4Shop.SetActive (false);

			}
			if (PlayerPrefs.GetInt ("gun2damage") == 0) 
			{
				PlayerPrefs.SetInt ("gun2damage", 95);
				bars [0].GetComponent<EnergyBar> ().power (95);
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (95);
			} 
			else 
			{
				bars [0].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun2damage"));
				GunsStatsTexts [0].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun2damage"));
			}
			if (PlayerPrefs.GetInt ("gun2range") == 0) 
			{
				PlayerPrefs.SetInt ("gun2range", 55);
				bars [1].GetComponent<EnergyBar> ().power (55);
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (55);
			} 
			else 
			{
				bars [1].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun2range"));
				GunsStatsTexts [1].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun2range"));
			}
			if (PlayerPrefs.GetInt ("gun2clip") == 0) 
			{
				PlayerPrefs.SetInt ("gun2clip", 10);
				bars [2].GetComponent<EnergyBar> ().power (10);
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (10);
			} 
			else 
			{
				bars [2].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun2clip"));
				GunsStatsTexts [2].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun2clip"));
			}
			if (PlayerPrefs.GetInt ("gun2reload") == 0) 
			{
				PlayerPrefs.SetInt ("gun2reload", 15);
				bars [3].GetComponent<EnergyBar> ().power (15);
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (15);
			} 
			else 
			{
				bars [3].GetComponent<EnergyBar> ().power (PlayerPrefs.GetInt ("gun2reload"));
				GunsStatsTexts [3].GetComponent<powerAddertext> ().textchanger (PlayerPrefs.GetInt ("gun2reload"));
			}
		}
	}
	/// <summary>
	/// Buys the previewed gun if enough coins are saved. guns[1] costs 5000 and guns[2] 7500, while
	/// the first gun has no price and nothing is bought. Example: 3200 coins on guns[1] shows "YOU
	/// NEED 1800 MORE COINS ", while 6000 coins sets gun2own to 1 and leaves 1000.
	/// </summary>
	public void buygun()
	{
		if (guns [1].activeSelf) 
		{
			if (PlayerPrefs.GetInt ("coins") < 5000) 
			{
				notEnoughCoins.text = "YOU NEED " + (5000 - PlayerPrefs.GetInt ("coins")) +" MORE COINS ";
			}
			else 
			{
				PlayerPrefs.SetInt ("gun2own", 1);
				// Coins are read again for the deduction; the check above ensures at least 5000,
				// so the result cannot go negative.
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt("coins")-5000);
				BuyButton4Shop.SetActive (false);
				Eqipedbutton4Shop.SetActive (true);
				lockimage.SetActive (false);
			}
		}
		else if (guns [2].activeSelf) 
		{
			if (PlayerPrefs.GetInt ("coins") < 7500) 
			{
				notEnoughCoins.text = "YOU NEED " + (7500 - PlayerPrefs.GetInt ("coins")) +" MORE COINS ";
			}
			else 
			{
				PlayerPrefs.SetInt ("gun3own", 1);
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt("coins")-7500);
				BuyButton4Shop.SetActive (false);
				Eqipedbutton4Shop.SetActive (true);
				lockimage.SetActive (false);
			}
		}
		// Refreshed on every call, including a failed purchase or the first gun, so the shown
		// total matches storage afterwards.
		TotalCoins.text = PlayerPrefs.GetInt ("coins").ToString ();
	}
	/// <summary>
	/// Saves the previewed gun's index as gunnumber: guns[1] and guns[2] only when their own flag
	/// is 1, the first gun always. An unowned gun changes nothing.
	/// </summary>
	public void equipButton()
	{
		if (guns [1].activeSelf) 
		{
		
			if (PlayerPrefs.GetInt ("gun2own") == 1) 
			{
				PlayerPrefs.SetInt ("gunnumber", 1);
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equiped";
			}
		}
		else if (guns [2].activeSelf)  
		{
			if (PlayerPrefs.GetInt ("gun3own") == 1) 
			{
				PlayerPrefs.SetInt ("gunnumber", 2);
				Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equiped";
			}
		

		}
		else if (guns [0].activeSelf) 
		{
			PlayerPrefs.SetInt ("gunnumber", 0);
			Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text>().text = "Equiped";
		}
	}
	#region Levels
	/// <summary>
	/// Steps the selected level up by one, wrapping 30 to 1, then shows its task, reward and lock
	/// state. Example: 9 becomes 10 and shows "10/30"; with TotalLevelOpens at 4, level 5 shows
	/// LOCKED and disables StartMissionButton.
	/// </summary>
	public void nextLevelButton()
	{
		if (currentLevelNumber < 30) 
		{
			currentLevelNumber++;
			if (currentLevelNumber < 10) 
			{
				levelnumberText.text = "0"+currentLevelNumber+"/30";
			} 
			else 
			{
				levelnumberText.text = currentLevelNumber+"/30";
			}
		} 
		else 
		{
			// Wrapping past 30 returns to level 1, which is always padded as "01/30".
			currentLevelNumber = 1;
			levelnumberText.text = "0"+currentLevelNumber+"/30";
		}
		if (currentLevelNumber == 1) 
		{
			levelTaskText.text = "Enter Operation Theathor Through Basement";
			RewardText.text = "1000";
		} 
		else if (currentLevelNumber == 2) 
		{
			levelTaskText.text = "SURVIVE FOR 2 MINUTES";
			RewardText.text = "1500";
		} 
		else if (currentLevelNumber == 3) 
		{
			levelTaskText.text = "KILL A ENEMY WITH A HEADSHOT";
			RewardText.text = "500";
		} 
		else if (currentLevelNumber == 4) 
		{
			levelTaskText.text = "SURVIVE FOR 1 MINUTES WITH HEALTH 50+";
			RewardText.text = "1000";
		} 
		else if (currentLevelNumber == 5) 
		{
			levelTaskText.text = "COLLECT 3 MEDIKITS";
			RewardText.text = "900";
		} 
		else if (currentLevelNumber == 6) 
		{
			levelTaskText.text = "COLLECT 3 GERNADE";
			RewardText.text = "900";
		} 
		else if (currentLevelNumber == 7) 
		{
			levelTaskText.text = "KILL A ENEMY WITH GERNADE";
			RewardText.text = "500";
		} 
		else if (currentLevelNumber == 8) 
		{
			levelTaskText.text = "KILL TWO ENEMIES WITH HEADSHOT";
			RewardText.text = "1000";
		} 
		else if (currentLevelNumber == 9) 
		{
			levelTaskText.text = "SURVIVE FOR 3 MINUTES";
			RewardText.text = "1500";
		} 
		else if (currentLevelNumber == 10) 
		{
			levelTaskText.text = "REACH THE DESTINATION";
			RewardText.text = "2000";
		}
		else 
		{
			// Levels 11 to 30 clear both fields, so no task or reward from a lower level stays on
			// screen.
			levelTaskText.text = string.Empty;
			RewardText.text = string.Empty;
		}
		// A level can be started when it is at or below TotalLevelOpens.
		if (currentLevelNumber <= TotalLevelOpens) 
		{
			StartMissionText.text = "START MISSION";
			StartMissionButton.interactable = true;
		} 
		else 
		{
			StartMissionText.text = "LOCKED";
			StartMissionButton.interactable = false;
		}
	}
	/// <summary>
	/// Steps the selected level down by one, wrapping 1 to 30. Level 30 needs no padding, so that
	/// branch writes "30/30" directly. The task, reward and lock logic match nextLevelButton.
	/// </summary>
	public void PreviousLevelButton()
	{
		if (currentLevelNumber > 1) 
		{
			currentLevelNumber--;
			if (currentLevelNumber < 10) 
			{
				levelnumberText.text = "0"+currentLevelNumber+"/30";
			} 
			else 
			{
				levelnumberText.text = currentLevelNumber+"/30";
			}
		} 
		else 
		{
			currentLevelNumber = 30;
			levelnumberText.text = currentLevelNumber+"/30";
		}
		if (currentLevelNumber == 1) 
		{
			levelTaskText.text = "Enter Operation Theathor Through Basement";
			RewardText.text = "1000";
		} 
		else if (currentLevelNumber == 2) 
		{
			levelTaskText.text = "SURVIVE FOR 2 MINUTES";
			RewardText.text = "1500";

		} 
		else if (currentLevelNumber == 3) 
		{
			levelTaskText.text = "KILL A ENEMY WITH A HEADSHOT";
			RewardText.text = "500";
		} 
		else if (currentLevelNumber == 4) 
		{
			levelTaskText.text = "SURVIVE FOR 1 MINUTES WITH HEALTH 50+";
			RewardText.text = "1000";
		} 
		else if (currentLevelNumber == 5) 
		{
			levelTaskText.text = "COLLECT 3 MEDIKITS";
			RewardText.text = "900";
		} 
		else if (currentLevelNumber == 6) 
		{
			levelTaskText.text = "COLLECT 3 GERNADE";
			RewardText.text = "900";
		} 
		else if (currentLevelNumber == 7) 
		{
			levelTaskText.text = "KILL A ENEMY WITH GERNADE";
			RewardText.text = "500";
		} 
		else if (currentLevelNumber == 8) 
		{
			levelTaskText.text = "KILL TWO ENEMIES WITH HEADSHOT";
			RewardText.text = "1000";
		} 
		else if (currentLevelNumber == 9) 
		{
			levelTaskText.text = "SURVIVE FOR 3 MINUTES";
			RewardText.text = "1500";
		} 
		else if (currentLevelNumber == 10) 
		{
			levelTaskText.text = "REACH THE DESTINATION";
			RewardText.text = "2000";
		}
		else 
		{
			levelTaskText.text = string.Empty;
			RewardText.text = string.Empty;
		}
		// Same lock rule as nextLevelButton: levels above TotalLevelOpens show LOCKED with the
		// start button disabled.
		if (currentLevelNumber <= TotalLevelOpens) 
		{
			StartMissionText.text = "START MISSION";
			StartMissionButton.interactable = true;
		} 
		else 
		{
			StartMissionText.text = "LOCKED";
			StartMissionButton.interactable = false;
		}
	}
	#endregion Levels
}
