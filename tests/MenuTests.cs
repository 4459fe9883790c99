using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs and the scene's statics are shared: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests {
	public MenuTests ()
	{
		// xUnit makes a new instance for each test, so this runs before each one. DeleteAll also
		// rewrites PlayerPrefs.txt empty, so no saved value carries over from an earlier run.
		PlayerPrefs.DeleteAll ();
		// The StartMission and continuegame tests expect this static to be set, so it starts each
		// test empty.
		GAMEPLAYMANAGER.ObjectiveTextString = null;
	}

	/// <summary>
	/// Swaps Console.Out for a StringWriter while the handler runs and returns everything written,
	/// such as the stubs' scene-loading and URL lines. The finally block puts the console back even
	/// when the handler throws, so later output is not lost.
	/// </summary>
	static string Printed (Action press)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		try
		{
			press ();
		}
		finally
		{
			Console.SetOut (console);
		}
		return printed.ToString ();
	}

	static string Label (UIManager ui)
	{
		// The button's first child is the Label text that MenuScene makes for it.
		return ui.Eqipedbutton4Shop.transform.GetChild (0).GetComponent<Text> ().text;
	}

	static string[] Stats (UIManager ui)
	{
		return ui.GunsStatsTexts.Select (stat => stat.GetComponent<Text> ().text).ToArray ();
	}

	static bool OnFirstScreen (UIManager ui)
	{
		// Both cameras and both hide lists must agree; OnMainScreen checks the exact opposite.
		return ui.FirstCamera.enabled && !ui.MainCamera.enabled && ui.ObjectsToHideWhenMainScreen [0].activeSelf && !ui.ObjectsToHideWhenFirstScreen [0].activeSelf;
	}

	static bool OnMainScreen (UIManager ui)
	{
		return !ui.FirstCamera.enabled && ui.MainCamera.enabled && !ui.ObjectsToHideWhenMainScreen [0].activeSelf && ui.ObjectsToHideWhenFirstScreen [0].activeSelf;
	}

	[Fact]
	public void OpeningShowsTheSavedLevelCoinsAndGun ()
	{
		PlayerPrefs.SetInt ("level", 3);
		PlayerPrefs.SetInt ("coins", 1200);
		PlayerPrefs.SetInt ("gunnumber", 2);
		UIManager ui = MenuScene.Open ();
		// Open is expected to turn off automatic animation on the shared GUIAnimSystem.Instance,
		// which the stub starts as true.
		Assert.False (GUIAnimSystem.Instance.m_AutoAnimation);
		Assert.True (OnFirstScreen (ui));
		Assert.True (ui.continuebutton.gameObject.activeSelf);
		Assert.False (ui.ShopMenu.activeSelf);
		// The saved level 3 is expected to show as 04/30, one past the saved number.
		Assert.Equal ("04/30", ui.levelnumberText.text);
		Assert.Equal ("SURVIVE FOR 1 MINUTES WITH HEALTH 50+", ui.levelTaskText.text);
		Assert.Equal ("1000", ui.RewardText.text);
		Assert.Equal ("1200", ui.TotalCoins.text);
		// With gunnumber 2 saved, the label of the first gun shown offers to equip it.
		Assert.Equal ("Equip Weapon", Label (ui));
	}

	[Fact]
	public void ResetPrefencesWipesWhatWasSaved ()
	{
		PlayerPrefs.SetInt ("level", 5);
		PlayerPrefs.SetInt ("coins", 500);
		UIManager ui = MenuScene.Build ();
		// Build skips Awake and Start, so the flag is set before Start runs. Start is then
		// expected to wipe the coins and level saved above.
		ui.resetPrefences = true;
		ui.gameObject.SendMessage ("Start");
		Assert.Equal (0, PlayerPrefs.GetInt ("coins"));
		Assert.Equal ("0", ui.TotalCoins.text);
		Assert.Equal ("01/30", ui.levelnumberText.text);
	}

	[Fact]
	public void LevelNumberHasNoLeadingZeroFromLevelTen ()
	{
		PlayerPrefs.SetInt ("level", 9);
		UIManager ui = MenuScene.Open ();
		// A saved 9 shows as 10/30: two digits need no padding, while 09 below it gets a leading
		// zero.
		Assert.Equal ("10/30", ui.levelnumberText.text);
		Assert.Equal ("REACH THE DESTINATION", ui.levelTaskText.text);
		ui.PreviousLevelButton ();
		Assert.Equal ("09/30", ui.levelnumberText.text);
		ui.nextLevelButton ();
		Assert.Equal ("10/30", ui.levelnumberText.text);
		Assert.Equal ("2000", ui.RewardText.text);
	}

	[Fact]
	public void RateusOpensTheStorePage ()
	{
		UIManager ui = MenuScene.Open ();
		// The Rateus handler is passed as an Action, and the test checks the URL that the OpenURL
		// stub prints.
		Assert.Contains ("https://play.google.com/store/apps/details?id=", Printed (ui.Rateus));
	}

	[Fact]
	public void PanelAnimationsMoveTheNamedPanelsInAndOut ()
	{
		UIManager ui = MenuScene.Open ();
		ui.moveshop ();
		ui.movelevel ();
		ui.movesetting ();
		ui.coinsanim ();
		ui.missoioncontainerback ();
		GAui[] movedIn = { ui.Shop, ui.Levelbutton, ui.settingbutton, ui.coinsbutton, ui.missioncontainer };
		Assert.All (movedIn, panel => Assert.True (panel.gameObject.activeSelf));
		ui.settings ();
		ui.settingbackanim ();
		Assert.False (ui.settingbuttonanim.gameObject.activeSelf);
		ui.shopOpen ();
		ui.shopcontainerback ();
		Assert.False (ui.shopcontainer.gameObject.activeSelf);
		ui.gettopreviouspositionsAnimations ();
		GAui[] movedOut = { ui.Shop, ui.Levelbutton, ui.settingbutton, ui.coinsbutton, ui.howtoplaybutton, ui.continuebutton, ui.startbutton, ui.rateusbutton };
		Assert.All (movedOut, panel => Assert.False (panel.gameObject.activeSelf));
	}

	[Fact]
	public void StartAndBackSwapTheScreens ()
	{
		UIManager ui = MenuScene.Open ();
		ui.missoioncontainerback ();
		ui.startgame ();
		Assert.True (OnMainScreen (ui));
		Assert.True (ui.blackimage.enabled);
		Assert.True (ui.MainCameraPathGameobject.activeSelf);
		Assert.False (ui.missioncontainer.gameObject.activeSelf);
		ui.backFrommainScreen ();
		Assert.True (OnFirstScreen (ui));
		Assert.False (ui.blackimage.enabled);
		Assert.False (ui.startbutton.gameObject.activeSelf);
	}

	[Fact]
	public void BrowsingLevelsLocksThoseNotOpened ()
	{
		UIManager ui = MenuScene.Open ();
		ui.nextLevelButton ();
		Assert.Equal ("02/30", ui.levelnumberText.text);
		Assert.Equal ("SURVIVE FOR 2 MINUTES", ui.levelTaskText.text);
		Assert.Equal ("1500", ui.RewardText.text);
		// With nothing saved, only level 01 is open, so level 02 is locked and its button is not
		// interactable.
		Assert.Equal ("LOCKED", ui.StartMissionText.text);
		Assert.False (ui.StartMissionButton.interactable);
		ui.PreviousLevelButton ();
		Assert.Equal ("01/30", ui.levelnumberText.text);
		Assert.Equal ("START MISSION", ui.StartMissionText.text);
		Assert.True (ui.StartMissionButton.interactable);
	}

	[Fact]
	public void LevelsWrapFromOneToThirtyAndBack ()
	{
		UIManager ui = MenuScene.Open ();
		ui.PreviousLevelButton ();
		// Going back from 01 wraps to 30, and going forward from 30 wraps to 01.
		Assert.Equal ("30/30", ui.levelnumberText.text);
		ui.nextLevelButton ();
		Assert.Equal ("01/30", ui.levelnumberText.text);
		Assert.Equal ("Enter Operation Theathor Through Basement", ui.levelTaskText.text);
	}

	[Fact]
	public void StartMissionLoadsTheGameplayWithTheLevelsTask ()
	{
		UIManager ui = MenuScene.Open ();
		ui.startgame ();
		// startgame comes first, as in the menu. The scene load is seen only through the stub's
		// printed line, and the canvas is expected to be off.
		Assert.Contains ("Loading scene Gameplay", Printed (ui.StartMission));
		Assert.False (ui.wholeCanvas.enabled);
		Assert.Equal ("Enter Operation Theathor Through Basement", GAMEPLAYMANAGER.ObjectiveTextString);
	}

	[Fact]
	public void ContinueStartsTheFurthestLevelOpened ()
	{
		PlayerPrefs.SetInt ("level", 2);
		UIManager ui = MenuScene.Open ();
		// Browsing back one level first shows that continuegame is expected to use the saved
		// level, not the one on screen.
		ui.PreviousLevelButton ();
		Assert.Contains ("Loading scene Gameplay", Printed (ui.continuegame));
		Assert.Equal ("KILL A ENEMY WITH A HEADSHOT", GAMEPLAYMANAGER.ObjectiveTextString);
	}

	[Fact]
	public void HowToPlayLoadsTheTutorial ()
	{
		UIManager ui = MenuScene.Open ();
		Assert.Contains ("Loading scene HowToPlay", Printed (ui.HowToPlayGame));
	}

	[Fact]
	public void SettingsOpenAndGoBackToTheFirstScreen ()
	{
		UIManager ui = MenuScene.Open ();
		ui.settings ();
		Assert.True (ui.Settings.activeSelf);
		Assert.True (ui.settingbuttonanim.gameObject.activeSelf);
		Assert.False (ui.ObjectsToHideWhenMainScreen [0].activeSelf);
		ui.settingsback ();
		Assert.False (ui.Settings.activeSelf);
		Assert.True (OnFirstScreen (ui));
	}

	[Fact]
	public void SettingsGoBackToTheMainScreenOrShopTheyWereOpenedFrom ()
	{
		UIManager ui = MenuScene.Open ();
		ui.startgame ();
		ui.settings ();
		ui.settingsback ();
		Assert.True (OnMainScreen (ui));
		ui.shopOpen ();
		ui.settings ();
		ui.settingsback ();
		Assert.False (ui.Settings.activeSelf);
		Assert.True (ui.ShopMenu.activeSelf);
		Assert.True (ui.guns [0].activeSelf);
		Assert.Equal ("M5", ui.GunName.text);
	}

	[Fact]
	public void ShopShowsTheM5StatsAndSavesTheDefaults ()
	{
		// A saved damage of 70 replaces the M5's default of 40, which the browsing test shows.
		// Opening the shop is expected to save the other three defaults.
		PlayerPrefs.SetInt ("gun1damage", 70);
		UIManager ui = MenuScene.Open ();
		ui.shopOpen ();
		Assert.True (ui.ShopMenu.activeSelf);
		Assert.True (ui.guns [0].activeSelf);
		Assert.Equal ("M5", ui.GunName.text);
		Assert.Equal (new[] { "70", "80", "60", "30" }, Stats (ui));
		// EnergyBar.power divides each stat by 100, so 70 fills 0.7.
		Assert.Equal (new[] { 0.7f, 0.8f, 0.6f, 0.3f }, ui.bars.Select (bar => bar.GetComponent<Image> ().fillAmount));
		Assert.Equal (80, PlayerPrefs.GetInt ("gun1range"));
		Assert.Equal (60, PlayerPrefs.GetInt ("gun1clip"));
		Assert.Equal (30, PlayerPrefs.GetInt ("gun1reload"));
		ui.shopclose ();
		Assert.False (ui.ShopMenu.activeSelf);
		Assert.False (ui.guns [0].activeSelf);
		Assert.True (OnFirstScreen (ui));
	}

	[Fact]
	public void ShopClosesBackToTheMainScreen ()
	{
		UIManager ui = MenuScene.Open ();
		ui.startgame ();
		ui.shopOpen ();
		ui.shopclose ();
		Assert.False (ui.ShopMenu.activeSelf);
		Assert.True (OnMainScreen (ui));
	}

	[Fact]
	public void BrowsingGunsShowsEachInTurnLockedUntilOwned ()
	{
		UIManager ui = MenuScene.Open ();
		ui.shopOpen ();
		ui.nextgun ();
		Assert.Equal ("M4", ui.GunName.text);
		Assert.True (ui.lockimage.activeSelf);
		Assert.True (ui.BuyButton4Shop.activeSelf);
		Assert.False (ui.Eqipedbutton4Shop.activeSelf);
		Assert.Equal ("5000", ui.GunPricetext.text);
		Assert.Equal (new[] { "95", "55", "10", "15" }, Stats (ui));
		ui.nextgun ();
		Assert.Equal ("Shot Gun", ui.GunName.text);
		Assert.Equal ("7500", ui.GunPricetext.text);
		Assert.Equal (new[] { "60", "70", "80", "50" }, Stats (ui));
		ui.nextgun ();
		Assert.Equal ("M5", ui.GunName.text);
		Assert.False (ui.lockimage.activeSelf);
		Assert.Equal ("Equiped", Label (ui));
		ui.previousgun ();
		Assert.Equal ("Shot Gun", ui.GunName.text);
		ui.previousgun ();
		Assert.Equal ("M4", ui.GunName.text);
		Assert.True (ui.guns [1].activeSelf);
		ui.previousgun ();
		Assert.Equal ("M5", ui.GunName.text);
		Assert.Equal (new[] { "40", "80", "60", "30" }, Stats (ui));
	}

	[Fact]
	public void BuyingAGunTakesItsPriceOrSaysWhatIsMissing ()
	{
		PlayerPrefs.SetInt ("coins", 4000);
		UIManager ui = MenuScene.Open ();
		ui.shopOpen ();
		ui.nextgun ();
		ui.buygun ();
		// The M4 costs 5000 and 4000 coins are saved, so 1000 more are needed; the expected text
		// keeps its trailing space.
		Assert.Equal ("YOU NEED 1000 MORE COINS ", ui.notEnoughCoins.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("gun2own"));
		// The coins are raised only in PlayerPrefs, with no reopen, so buygun is expected to read
		// them from there on each press.
		PlayerPrefs.SetInt ("coins", 6000);
		ui.buygun ();
		Assert.Equal (1, PlayerPrefs.GetInt ("gun2own"));
		// 6000 less the 5000 price leaves 1000, both saved and shown.
		Assert.Equal (1000, PlayerPrefs.GetInt ("coins"));
		Assert.Equal ("1000", ui.TotalCoins.text);
		Assert.False (ui.lockimage.activeSelf);
		Assert.True (ui.Eqipedbutton4Shop.activeSelf);
	}

	[Fact]
	public void EquippingSavesAnOwnedGunOnly ()
	{
		PlayerPrefs.SetInt ("gun2own", 1);
		UIManager ui = MenuScene.Open ();
		ui.shopOpen ();
		ui.nextgun ();
		Assert.False (ui.lockimage.activeSelf);
		Assert.Equal ("Equip Weapon", Label (ui));
		ui.equipButton ();
		// The M4 is the second gun, index 1, and is saved as gunnumber 1 although its ownership
		// key is gun2own.
		Assert.Equal (1, PlayerPrefs.GetInt ("gunnumber"));
		Assert.Equal ("Equiped", Label (ui));
		ui.nextgun ();
		ui.equipButton ();
		// The Shot Gun is not owned, so equipping is expected to change nothing saved and to leave
		// the label at Equip Weapon.
		Assert.Equal (1, PlayerPrefs.GetInt ("gunnumber"));
		Assert.Equal ("Equip Weapon", Label (ui));
	}
}
