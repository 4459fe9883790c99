// A small working replacement for the GUI animation package's GAui and GUIAnimSystem, not the package itself:
// an element moves into view by becoming active and out of view by becoming inactive, without the animation.
using UnityEngine;

public class GAui : MonoBehaviour {
	public void MoveIn ()
	{
		gameObject.SetActive (true);
	}

	public void MoveOut ()
	{
		gameObject.SetActive (false);
	}
}

public class GUIAnimSystem : MonoBehaviour {
	public static GUIAnimSystem Instance = new GUIAnimSystem ();
	public bool m_AutoAnimation = true;
}
