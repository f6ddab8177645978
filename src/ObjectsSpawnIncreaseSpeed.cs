/*
 * Places one copy of the shard object above the player once distance reaches 5, then reuses that
 * copy. Each time the player rises more than deleteoffset above it, it jumps to the player's
 * height plus the shard's y scale plus 10 to 29 units, at a random x near startObj.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ObjectsSpawnIncreaseSpeed : MonoBehaviour {
	
	public Transform playerPos;
	private Transform firstPos;
	private Transform objectPos;
	
	public int rand;
	public GameObject startObj;

	public Queue<Transform> myQs;
	public int numberOfObjects = 0;
	
	public int zoffset;
	public int xoffset;
	public float yoffset;
	public int deleteoffset;
	public float xmarginl;
	public float xmarginr;
	
	public int randtime;
	public int randtimemax;
	
	public int randrange;
	public int randrangemax;
	
	public GameObject shard;
	public Transform newshard;
	
	public move moverunning;

	void Start(){
	newshard = shard.transform;
	}

	void Update () {
	
	randtime = Random.Range(0,randtimemax);
	randrange = Random.Range(0,randrangemax);
	
		xoffset = (int)Random.Range(startObj.transform.position.x-xmarginl, startObj.transform.position.x+(xmarginr));
		yoffset = Random.Range(10,30);
			
		// The gate reads the template shard's position, not the clone's, so nothing happens until
		// the player nears where the template sits.
		if(playerPos.position.y > shard.transform.position.y - 10){
			Updatescene();
			
			if(playerPos.position.y > newshard.position.y + deleteoffset){
				newshard.position = (new Vector3 (newshard.position.x, playerPos.transform.position.y + shard.transform.localScale.y + yoffset, newshard.position.z)); 
				
				newshard.position = new Vector3(xoffset, newshard.position.y, newshard.position.z);}}}

		
		
	
	public void Updatescene () {
	        if(moverunning.distance >= 5){
			// The counter stops a second Instantiate once one copy exists.
			if(numberOfObjects < 1){
				
				numberOfObjects ++;
				//Instantiate shard
				newshard = (Transform)Instantiate(shard.transform,new Vector3(xoffset, playerPos.transform.position.y + shard.transform.localScale.y + yoffset, playerPos.position.z),new Quaternion (0,0,0,0));}}}		
}
