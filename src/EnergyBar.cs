/*
 * Shows a 0 to 100 value as an Image fill, so 70 gives 0.7.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnergyBar : MonoBehaviour {
	public void power (int value)
	{
		GetComponent<Image> ().fillAmount = value / 100f;
	}
}
