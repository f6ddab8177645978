/*
 * Shows the integer healthamount as one of seven fixed bar heights and mirrors it into the
 * HealthAmount PlayerPrefs key. Update clamps the value to 6, then runs cascading threshold checks
 * from 6 down to 0. Each matching lower level overwrites the local y scale, the local y position
 * and the stored value, so the lowest matching level decides the result.
 */
using UnityEngine;

[System.Serializable]
public class Healthbar : MonoBehaviour {
	public UnityEngine.GameObject healthbar;
	public int healthamount;
	public virtual void Start () {
		// Starts at full health. The stored key is written at once so it agrees before the first
		// Update.
		healthamount = 6;
		PlayerPrefs.SetInt("HealthAmount",6);
	}
	public virtual void Update () {
		// Values above 6 are pulled back to 6 here and again in the stored key.
		if (healthamount>=6) {
			healthamount = 6;
			PlayerPrefs.SetInt("HealthAmount",6);
		}
		Vector3 scale;
		Vector3 position;
		// After the clamp this is always true, so the full bar is set every frame before any lower
		// level replaces it.
		if (healthamount<=6) {
			scale = healthbar.transform.localScale;
			scale.y = 0.448875f;
			healthbar.transform.localScale = scale;
			position = healthbar.transform.localPosition;
			position.y = 0.2874577f;
			healthbar.transform.localPosition = position;
			PlayerPrefs.SetInt("HealthAmount",6);
		}
		// Example: healthamount 2 passes the checks for 6, 5, 4, 3 and 2 but not 1. The bar ends
		// at level 2 and HealthAmount becomes 2, after being rewritten five times this frame.
		if (healthamount<=5) {
			scale = healthbar.transform.localScale;
			scale.y = 0.3785014f;
			healthbar.transform.localScale = scale;
			position = healthbar.transform.localPosition;
			position.y = 0.2302113f;
			healthbar.transform.localPosition = position;
			PlayerPrefs.SetInt("HealthAmount",5);
		}
		if (healthamount<=4) {
			scale = healthbar.transform.localScale;
			scale.y = 0.3056399f;
			healthbar.transform.localScale = scale;
			position = healthbar.transform.localPosition;
			position.y = 0.1443418f;
			healthbar.transform.localPosition = position;
			PlayerPrefs.SetInt("HealthAmount",4);
		}
		if (healthamount<=3) {
			scale = healthbar.transform.localScale;
			scale.y = 0.2426972f;
			healthbar.transform.localScale = scale;
			position = healthbar.transform.localPosition;
			position.y = 0.08709545f;
			healthbar.transform.localPosition = position;
			PlayerPrefs.SetInt("HealthAmount",3);
		}
		if (healthamount<=2) {
			scale = healthbar.transform.localScale;
			scale.y = 0.1626475f;
			healthbar.transform.localScale = scale;
			position = healthbar.transform.localPosition;
			position.y = 0.02269333f;
			healthbar.transform.localPosition = position;
			PlayerPrefs.SetInt("HealthAmount",2);
		}
		if (healthamount<=1) {
			scale = healthbar.transform.localScale;
			scale.y = 0.08978864f;
			healthbar.transform.localScale = scale;
			position = healthbar.transform.localPosition;
			position.y = -0.06206203f;
			healthbar.transform.localPosition = position;
			PlayerPrefs.SetInt("HealthAmount",1);
		}
		// Any value of 0 or below ends here. This bottom state uses its own scale and position,
		// which differ from the fuel bar's bottom state.
		if (healthamount<=0) {
			scale = healthbar.transform.localScale;
			scale.y = 0.02833536f;
			healthbar.transform.localScale = scale;
			position = healthbar.transform.localPosition;
			position.y = -0.1229273f;
			healthbar.transform.localPosition = position;
			PlayerPrefs.SetInt("HealthAmount",0);
		}
	}
}
