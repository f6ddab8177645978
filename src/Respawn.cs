using UnityEngine;

public class Respawn : MonoBehaviour {

	public Camera cam;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// Once this object falls 30 units below the camera, it jumps 60 units up and gets a new random
	// x within ±1.7.
	if(transform.position.y < cam.transform.position.y - 30){
			 transform.position = (new Vector3 (transform.position.x,   (transform.position.y + 30 + 30), transform.position.z)); 
				
				transform.position = new Vector3(Random.Range(-1.7f, 1.7f), transform.position.y, transform.position.z);
		
		}
	}
}
