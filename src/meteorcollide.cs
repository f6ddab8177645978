/*
 * Handles what the player's collisions do and ends the run. Picking up gold or life objects and
 * hitting meteors change points or health, and each touched object is lifted and re-centred
 * instead of destroyed. Every frame it checks the saved health, and at zero it halts movement,
 * loads the Loading scene and shows a video ad.
 */
using UnityEngine;

public class meteorcollide : MonoBehaviour {

	public GameObject crasheffect;
	public GameObject healtheffect;
	public GameObject coineffect;
	public GameObject shooteffect;
	
	public move moveScript;
	
	public Healthbar health;
	
	public AudioSource explosionSound;
	public AudioSource coinSound;
	public AudioSource healthSound;
	public AudioSource shootSound;
	
	public float countdown;
	public bool countdowntrue;
	
	public Camera cam;
	
	public LayerMask restartLayer;
	
	
	public bool adwasshown;
	
	public int baloondeleteoffset;
	public int coindeleteoffset;
	public int healthdeleteoffset;

// Use this for initialization
void Start () {
	PlayerPrefs.SetInt ("Points", 0);
  	AdColony.OnVideoFinished = OnVideoFinished;
    	AdColony.Configure("version:1.0,store:google", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID");
}

// Update is called once per frame
void Update () {
	playerdead ();
		}


void playerdead(){
	// Reads HealthAmount from PlayerPrefs, not the healthbar field that collisions change.
	if (PlayerPrefs.GetInt ("HealthAmount") == 0) {
		moveScript.activate = false;
		Application.LoadLevel ("Loading");
		AdColony.ShowVideoAd ("YOUR_ADCOLONY_ZONE_ID");
	}
}

/// <summary>
/// The ad callback loads the Loading scene only when it reports true.
/// </summary>
void OnVideoFinished(bool adwasshown){
		if(adwasshown == true) Application.LoadLevel ("Loading"); 
}

void OnCollisionEnter(Collision col){
	
		
		// Collisions while the game is paused or running at any other time scale are ignored.
		if(Time.timeScale == 1){
		if (col.gameObject.tag == "gold") {
		// Adding the offset twice moves the coin up by 2 × coindeleteoffset, so y 100 with offset
		// 20 goes to 140. Its x is then picked from -1.5 to 1.5, so the same coin is met again
		// further up.
		col.transform.position = (new Vector3 (col.transform.position.x, (col.transform.position.y + coindeleteoffset + coindeleteoffset), col.transform.position.z)); 
		col.transform.position = new Vector3(Random.Range(-1.5f, 1.5f), col.transform.position.y, col.transform.position.z);
			
		PlayerPrefs.SetInt ("Goldcoin", PlayerPrefs.GetInt("Goldcoin") + 1);
		PlayerPrefs.SetInt ("Points", PlayerPrefs.GetInt("Points") + 1);	
		
		coinSound.Play();
		coineffect.particleSystem.Play();
		
		
		}
		
		if (col.gameObject.tag == "life") {
		col.transform.position = (new Vector3 (col.transform.position.x,   (col.transform.position.y + healthdeleteoffset + healthdeleteoffset), col.transform.position.z)); 
		col.transform.position = new Vector3(Random.Range(-1.5f, 1.5f), col.transform.position.y, col.transform.position.z);
		
			
		health.healthamount = health.healthamount + 1;
		healthSound.Play();
		healtheffect.particleSystem.Play();
		
		
		}
		if(col.gameObject.tag == "meteor"){
		
		health.healthamount = health.healthamount - 1;
		
		col.transform.position = (new Vector3 (col.transform.position.x,   (col.transform.position.y + baloondeleteoffset + baloondeleteoffset), col.transform.position.z)); 
		col.transform.position = new Vector3(Random.Range(-1.5f, 1.5f), col.transform.position.y, col.transform.position.z);
		
		crasheffect.particleSystem.Play();
		explosionSound.Play();
		Handheld.Vibrate();
				
		
		}}
	
}
}
