/*
 * Drives the rocket, which stays idle until space or a touch sets activate. Then each unpaused
 * frame it accelerates, climbs by speed per second, turns height into the on-screen distance and
 * Highscore, and steers by keys or touch drag, with x held between xoffsetleft and xoffsetright.
 */
using UnityEngine;

public class move : MonoBehaviour {
	
	
	public float speed;
	public int distance;
	public Transform playerpos;
	
	public TextMesh distancegui;
	

	public float xoffsetleft;
	public float xoffsetright;
	
	public bool activate;
	
	
	public GameObject ground;
	public Material spacesky;
	public GameObject earth;
	
	public Fuelbar fuel;
	
	public GameObject star;
	
	public	AudioSource rocketsound;
	
	public int rand;
	
// Use this for initialization
void Start () {
PlayerPrefs.SetFloat ("Speed", speed);
activate = false;
}

// Update is called once per frame
void Update () {

PlayerPrefs.SetFloat ("Speed", speed);
// Runs before the activate check, so Highscore is kept up to date even while the rocket is idle.
if (distance > PlayerPrefs.GetInt ("Highscore")) PlayerPrefs.SetInt ("Highscore", distance); 
// The player launches the rocket by holding space or touching the screen.
if (Input.GetKey ("space") || Input.touchCount > 0) activate = true;
	
		if (activate){	if(Time.timeScale > 0){
			
			star.active = true;
			
				// Speed grows by 0.1 per second, so from 5 it reaches 8.3 after about 33 seconds;
				// the pitch rises 0.007 per frame up to 5.
				if(speed < 8.3f){
					speed += 0.1f * Time.smoothDeltaTime;
				if(rocketsound.pitch < 5) rocketsound.pitch =	rocketsound.pitch + 0.007f;}
			
			// The int cast applies to y before the division, so y 25.9 becomes 25 and distance 12.
			distance = (int)playerpos.position.y / 2;
			distancegui.text = string.Empty + distance;
			
		playerpos.position = new Vector3 (playerpos.position.x,   playerpos.position.y + (speed * Time.smoothDeltaTime), playerpos.position.z); 
		
			if (Input.GetKey("left")){
				playerpos.position = new Vector3(playerpos.position.x -  (speed * Time.smoothDeltaTime), playerpos.position.y, playerpos.position.z);
				
				
				// Arrow keys only turn the ship while it is inside the bounds; a and d below turn
				// it regardless.
				if(this.transform.position.x > xoffsetleft){
				playerpos.Rotate(0, speed*0.8f, 0);}}
				
			if (Input.GetKey("right")){
			playerpos.position = new Vector3(playerpos.position.x +  (speed * Time.smoothDeltaTime), playerpos.position.y, playerpos.position.z);
			
				if(this.transform.position.x < xoffsetright){
				playerpos.Rotate(0, speed*-0.8f, 0);}}
				
			if (Input.GetKey("a")){
			playerpos.position = new Vector3(playerpos.position.x -  (speed * Time.smoothDeltaTime), playerpos.position.y, playerpos.position.z);
			playerpos.Rotate(0, speed*0.8f, 0);}
					
			if (Input.GetKey("d")){
			playerpos.position = new Vector3(playerpos.position.x +  (speed * Time.smoothDeltaTime), playerpos.position.y, playerpos.position.z);
			playerpos.Rotate(0, speed*-0.8f, 0);}
			
			 if (Input.touchCount > 0)
		    {        
							    Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
								    if (Input.GetTouch (0).phase == TouchPhase.Moved) {
								        // Dragging moves the ship 0.03 units per pixel of finger
								        // movement along its own x axis.
								        playerpos.Translate (touchDeltaPosition.x*0.03f, 0, 0);
								    }}
			
			
			if(this.transform.position.x <= xoffsetleft){
				this.transform.position = new Vector3 (xoffsetleft, this.transform.position.y, this.transform.position.z);
				playerpos.Rotate(0,0,0);}
			
			if(this.transform.position.x >= xoffsetright){
				this.transform.position = new Vector3 (xoffsetright, this.transform.position.y, this.transform.position.z);
				playerpos.Rotate(0,0,0);}
	
}
}
}
}
