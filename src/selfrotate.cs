using UnityEngine;

public class selfrotate : MonoBehaviour {
	public float speed;
	// Use this for initialization
		
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	// Spins only at normal time scale, at 0.8 times speed per frame.
	if(Time.timeScale == 1)
		gameObject.transform.Rotate(0,speed*0.8f, 0);
		}
}
