/*
 * Shows fuelamount as one of seven fixed bar heights and mirrors the level into the FuelAmount
 * PlayerPrefs key. Update clamps the amount to 6, then runs a cascade of threshold checks in which
 * every lower level that still matches overwrites the one before. The last match sets the bar's
 * local y scale, its local y position and the stored value.
 */
using UnityEngine;

[System.Serializable]
public class Fuelbar : MonoBehaviour {
	public UnityEngine.GameObject fuelbar;
	public float fuelamount;
	public virtual void Start () {
		// Starts full. The stored key is set to match so readers of FuelAmount see 6 before the
		// first Update.
		fuelamount = 6;
		PlayerPrefs.SetInt("FuelAmount",6);
	}
	public virtual void Update () {
		if (fuelamount>6) {
			fuelamount = 6;
			PlayerPrefs.SetInt("FuelAmount",6);
		}
		Vector3 scale;
		Vector3 position;
		// After the clamp this check always passes for a number, so the full-bar state is written
		// every frame and lower levels overwrite it.
		if (!(fuelamount>6)) {
			scale = fuelbar.transform.localScale;
			scale.y = 0.448875f;
			fuelbar.transform.localScale = scale;
			position = fuelbar.transform.localPosition;
			position.y = 0.2874577f;
			fuelbar.transform.localPosition = position;
			PlayerPrefs.SetInt("FuelAmount",6);
		}
		// A level applies when fuelamount is at or below its threshold, so fractions round up.
		// Example: 3.5 matches 6, 5 and 4 but not 3, leaving the level-4 bar and FuelAmount 4.
		if (!(fuelamount>5)) {
			scale = fuelbar.transform.localScale;
			scale.y = 0.3785014f;
			fuelbar.transform.localScale = scale;
			position = fuelbar.transform.localPosition;
			position.y = 0.2302113f;
			fuelbar.transform.localPosition = position;
			PlayerPrefs.SetInt("FuelAmount",5);
		}
		if (!(fuelamount>4)) {
			scale = fuelbar.transform.localScale;
			scale.y = 0.3056399f;
			fuelbar.transform.localScale = scale;
			position = fuelbar.transform.localPosition;
			position.y = 0.1443418f;
			fuelbar.transform.localPosition = position;
			PlayerPrefs.SetInt("FuelAmount",4);
		}
		if (!(fuelamount>3)) {
			scale = fuelbar.transform.localScale;
			scale.y = 0.2426972f;
			fuelbar.transform.localScale = scale;
			position = fuelbar.transform.localPosition;
			position.y = 0.08709545f;
			fuelbar.transform.localPosition = position;
			PlayerPrefs.SetInt("FuelAmount",3);
		}
		if (!(fuelamount>2)) {
			scale = fuelbar.transform.localScale;
			scale.y = 0.1626475f;
			fuelbar.transform.localScale = scale;
			position = fuelbar.transform.localPosition;
			position.y = 0.02269333f;
			fuelbar.transform.localPosition = position;
			PlayerPrefs.SetInt("FuelAmount",2);
		}
		if (!(fuelamount>1)) {
			scale = fuelbar.transform.localScale;
			scale.y = 0.08978864f;
			fuelbar.transform.localScale = scale;
			position = fuelbar.transform.localPosition;
			position.y = -0.06206203f;
			fuelbar.transform.localPosition = position;
			PlayerPrefs.SetInt("FuelAmount",1);
		}
		// Zero or any negative amount ends here with the smallest bar and FuelAmount 0.
		if (!(fuelamount>0)) {
			scale = fuelbar.transform.localScale;
			scale.y = 0.01892107f;
			fuelbar.transform.localScale = scale;
			position = fuelbar.transform.localPosition;
			position.y = -0.1219949f;
			fuelbar.transform.localPosition = position;
			PlayerPrefs.SetInt("FuelAmount",0);
		}
	}
}
