/*
 * Writes an int into the object's Text as decimal digits.
 */
using UnityEngine;
using UnityEngine.UI;

public class powerAddertext : MonoBehaviour {
	public void textchanger (int value)
	{
		GetComponent<Text> ().text = value.ToString ();
	}
}
