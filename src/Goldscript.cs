/*
 * Displays the stored Goldcoin count on a TextMesh at every physics step.
 */
using UnityEngine;

[System.Serializable]
public class Goldscript : MonoBehaviour {
	public UnityEngine.TextMesh goldmesh;
	public virtual void Start () {
	}
	public virtual void FixedUpdate () {
		// GetInt yields 0 for a missing key, so this writes 0 the first time and otherwise
		// rewrites the same value.
		PlayerPrefs.SetInt("Goldcoin",PlayerPrefs.GetInt("Goldcoin"));
		goldmesh.text = PlayerPrefs.GetInt("Goldcoin").ToString();
	}
}
