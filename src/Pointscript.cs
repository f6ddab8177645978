/*
 * Shows the Points value kept in PlayerPrefs on the text mesh, refreshed every physics step.
 */
using UnityEngine;

public class Pointscript : MonoBehaviour {
public	TextMesh pointmesh;

	// Use this for initialization
	void Start () {
	
	}
	
void FixedUpdate () {
	PlayerPrefs.SetInt ("Points", PlayerPrefs.GetInt ("Points"));
	pointmesh.text = PlayerPrefs.GetInt ("Points").ToString();
	}
}
