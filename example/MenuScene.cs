// The start: does the engine's part for the menu scene. It builds the scene's objects, fills UIManager's fields
// as the editor does, sends Awake and Start, then presses the button of each handler name typed, one a line.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MenuScene {
	/// <summary>
	/// Holds root objects only, in creation order. PrintScreen walks each one's tree, and Build
	/// clears the list so that a new scene does not print the objects of the last one.
	/// </summary>
	static List<GameObject> objects = new List<GameObject> ();

	static GameObject Make (string name, GameObject parent = null)
	{
		GameObject made = new GameObject (name);
		// A new root is listed for printing. A child is appended to its parent's children instead,
		// so children print and are indexed in the order they were made.
		if (parent == null)
			objects.Add (made);
		else
			made.transform.SetParent (parent.transform);
		return made;
	}

	static T Make<T> (string name, GameObject parent = null) where T : Component, new()
	{
		return Make (name, parent).AddComponent<T> ();
	}

	// An animated panel starts out of view; GAui.MoveIn brings it in.
	static GAui Panel (string name)
	{
		GAui panel = Make<GAui> (name);
		panel.gameObject.SetActive (false);
		return panel;
	}

	public static UIManager Build ()
	{
		objects.Clear ();
		// The UIManager's own object is made without Make, so it is never a root and never
		// printed. Open and Main send their messages to it.
		UIManager ui = new GameObject ("UIManager").AddComponent<UIManager> ();
		ui.blackimage = Make<Image> ("blackimage");
		ui.blackimage.enabled = false;
		// These names are what LoadNextLevel passes to the scene loader, which prints them as
		// "Loading scene Gameplay" or "Loading scene HowToPlay".
		ui.loadingComponent = Make<LevelLoader> ("loadingComponent").gameObject;
		ui.loadingComponent.GetComponent<LevelLoader> ().levelName = "Gameplay";
		ui.HowToPlayLoading = Make<LevelLoader> ("HowToPlayLoading").gameObject;
		ui.HowToPlayLoading.GetComponent<LevelLoader> ().levelName = "HowToPlay";
		ui.MainCamera = Make<Camera> ("MainCamera");
		ui.FirstCamera = Make<Camera> ("FirstCamera");
		// One Canvas fills both fields, so turning either off turns off the same component.
		ui.wholeCanvas = ui.m_Canvas = Make<Canvas> ("wholeCanvas");
		ui.MainCameraPathGameobject = Make ("MainCameraPathGameobject");
		// Each array holds a single root object. The level texts below are children of the
		// first-screen one, so they print only while it is active.
		ui.ObjectsToHideWhenFirstScreen = new GameObject[] { Make ("ObjectsToHideWhenFirstScreen[0]") };
		ui.ObjectsToHideWhenMainScreen = new GameObject[] { Make ("ObjectsToHideWhenMainScreen[0]") };
		ui.Settings = Make ("Settings");
		ui.TotalCoins = Make<Text> ("TotalCoins");
		GameObject shop = ui.ShopMenu = Make ("ShopMenu");
		ui.guns = new GameObject[] { Make ("guns[0]", shop), Make ("guns[1]", shop), Make ("guns[2]", shop) };
		ui.bars = new GameObject[4];
		ui.GunsStatsTexts = new GameObject[4];
		for (int i = 0; i < ui.bars.Length; i++)
		{
			// The Image is added before the EnergyBar, so Print's GetComponent<Behaviour> finds
			// the Image and EnergyBar.power has an Image to fill. Likewise each stat object gets
			// its Text before powerAddertext.
			ui.bars [i] = Make<Image> ("bars[" + i + "]", shop).gameObject;
			ui.bars [i].AddComponent<EnergyBar> ();
			ui.GunsStatsTexts [i] = Make<Text> ("GunsStatsTexts[" + i + "]", shop).gameObject;
			ui.GunsStatsTexts [i].AddComponent<powerAddertext> ();
		}
		ui.GunName = Make<Text> ("GunName", shop);
		ui.lockimage = Make ("lockimage", shop);
		ui.GunPricetext = Make<Text> ("GunPricetext", shop);
		ui.BuyButton4Shop = Make ("BuyButton4Shop", shop);
		ui.Eqipedbutton4Shop = Make ("Eqipedbutton4Shop", shop);
		// This label is child 0 of the equipped button, which is where the tests read it.
		Make<Text> ("Label", ui.Eqipedbutton4Shop).text = "Equiped";
		ui.notEnoughCoins = Make<Text> ("notEnoughCoins", shop);
		ui.shopcloseButton = Make ("shopcloseButton");
		GameObject levels = ui.ObjectsToHideWhenFirstScreen [0];
		ui.levelnumberText = Make<Text> ("levelnumberText", levels);
		ui.levelTaskText = Make<Text> ("levelTaskText", levels);
		ui.RewardText = Make<Text> ("RewardText", levels);
		ui.StartMissionButton = Make<Button> ("StartMissionButton", levels);
		ui.StartMissionText = Make<Text> ("StartMissionText", levels);
		ui.StartMissionText.text = "START MISSION";
		ui.Shop = Panel ("Shop");
		ui.Levelbutton = Panel ("Levelbutton");
		ui.settingbutton = Panel ("settingbutton");
		ui.coinsbutton = Panel ("coinsbutton");
		ui.howtoplaybutton = Panel ("howtoplaybutton");
		ui.continuebutton = Panel ("continuebutton");
		ui.startbutton = Panel ("startbutton");
		ui.rateusbutton = Panel ("rateusbutton");
		ui.settingbuttonanim = Panel ("settingbuttonanim");
		ui.missioncontainer = Panel ("missioncontainer");
		ui.shopcontainer = Panel ("shopcontainer");
		// Build sends no messages, so a caller can set fields such as resetPrefences before
		// sending Start itself.
		return ui;
	}

	// Each active object by name, with its text, its bar's fill, and whether it is disabled or not interactable.
	static void Print (Transform shown, string indent)
	{
		GameObject item = shown.gameObject;
		// Returning here skips the object's whole subtree, so a hidden parent also hides its
		// children from the print.
		if (!item.activeSelf)
			return;
		string line = indent + item.name;
		if (item.GetComponent<Text> () != null)
			line += " \"" + item.GetComponent<Text> ().text + "\"";
		if (item.GetComponent<EnergyBar> () != null)
			line += " fill " + item.GetComponent<Image> ().fillAmount;
		// Only the object's first Behaviour is checked, for example the Image on bars[0] and not
		// its EnergyBar.
		if (item.GetComponent<Behaviour> () != null && !item.GetComponent<Behaviour> ().enabled)
			line += " (disabled)";
		if (item.GetComponent<Button> () != null && !item.GetComponent<Button> ().interactable)
			line += " (not interactable)";
		Console.WriteLine (line);
		for (int i = 0; i < shown.childCount; i++)
			Print (shown.GetChild (i), indent + "  ");
	}

	static void PrintScreen ()
	{
		foreach (GameObject shown in objects)
			Print (shown.transform, string.Empty);
		if (GAMEPLAYMANAGER.ObjectiveTextString != null)
			Console.WriteLine ("GAMEPLAYMANAGER.ObjectiveTextString \"" + GAMEPLAYMANAGER.ObjectiveTextString + "\"");
		Console.WriteLine ();
	}

	public static UIManager Open ()
	{
		UIManager ui = Build ();
		// Awake goes before Start, as in the engine. Each message reaches every component on the
		// UIManager's object that has a parameterless method of that name.
		ui.gameObject.SendMessage ("Awake");
		ui.gameObject.SendMessage ("Start");
		return ui;
	}

	public static void Main ()
	{
		UIManager ui = Open ();
		PrintScreen ();
		string line;
		while ((line = Console.ReadLine ()) != null)
		{
			Console.WriteLine ("> " + line);
			// The line is trimmed so that surrounding spaces still match a method name. A name
			// with no parameterless method, or an empty line, only logs that it has no receiver.
			ui.gameObject.SendMessage (line.Trim ());
			PrintScreen ();
		}
	}
}
