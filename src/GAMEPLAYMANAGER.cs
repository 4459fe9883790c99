using UnityEngine;

public class GAMEPLAYMANAGER : MonoBehaviour {
	// The task of the mission that the menu starts, read by the gameplay scene.
	public static string ObjectiveTextString;
}
