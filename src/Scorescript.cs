/*
 * Shows the Highscore value kept in PlayerPrefs on the text mesh, refreshed every physics step.
 */
using UnityEngine;

public class Scorescript : MonoBehaviour {
	
	public TextMesh scoremesh;
	public move moves;

void Start () {
	
	}
	
void FixedUpdate (){	
	PlayerPrefs.SetInt ("Highscore", PlayerPrefs.GetInt ("Highscore"));
	scoremesh.text = PlayerPrefs.GetInt ("Highscore").ToString();
	}
}
