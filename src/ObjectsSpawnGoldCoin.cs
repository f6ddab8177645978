/*
 * Spawns one clone of the shard object once the run distance reaches spawn, then keeps recycling
 * that single clone: whenever the player climbs deleteoffset past it, it moves back above the
 * player at a random x and 50 to 129 units higher.
 */
using UnityEngine;

public class ObjectsSpawnGoldCoin : MonoBehaviour {
	
	public Transform playerPos;
	private Transform firstPos;
	private Transform objectPos;
	
	public int rand;
	public GameObject startObj;

	
	public int numberOfObjects = 0;
	public int spawn;

	public int zoffset;
	public int xoffset;
	public float yoffset;
	public int deleteoffset;
	public float xmarginl;
	public float xmarginr;
	
	public GameObject shard;
	public Transform newshard;
	
	public move moverunning;

	void Start(){
	newshard = shard.transform;
	}

	void Update () {

		// The int cast truncates toward zero, so with startObj at x 0 and both margins 1.7 the
		// object only lands at x -1, 0 or 1.
		xoffset = (int)Random.Range(startObj.transform.position.x-xmarginl, startObj.transform.position.x+(xmarginr));
		yoffset = Random.Range(50,130);
			
		if(playerPos.position.y > shard.transform.position.y - 10){
			Updatescene();
			
			if(playerPos.position.y > newshard.position.y + deleteoffset){
				newshard.position = (new Vector3 (newshard.position.x, playerPos.transform.position.y + shard.transform.localScale.y + yoffset, newshard.position.z)); 
				
				newshard.position = new Vector3(xoffset, newshard.position.y, newshard.position.z);}}}

		
		
	
	public void Updatescene () {
	        if(moverunning.distance >= spawn){
			if(numberOfObjects < 1){
				
				numberOfObjects ++;
				//Instantiate shard
				newshard = (Transform)Instantiate(shard.transform,new Vector3(xoffset, playerPos.transform.position.y + shard.transform.localScale.y + yoffset, playerPos.position.z),new Quaternion (0,0,0,0));}}}		
}
