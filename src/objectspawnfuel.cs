/*
 * Spawns one fuel object, a copy of shard, above the player once distance passes 10. After the
 * player has climbed deleteoffset past it, it is recycled to a random x and 10 to 69 units above
 * the player.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class objectspawnfuel : MonoBehaviour {
	
	public Transform playerPos;
	private Transform firstPos;
	private Transform objectPos;
	
	public GameObject startObj;

	public Queue<Transform> myQs;
	public int numberOfObjects = 0;

	public int zoffset;
	public int xoffset;
	public float yoffset;
	public int deleteoffset;
	public float xmarginl;
	public float xmarginr;

	public float randtimeMax;
	public float randrangeMax;
	public int randtime;
	public int randrange;

	 public GameObject shard;
	 
	public move moverunning;
	
	 public Transform newshard;
	
	void Start(){
	newshard = shard.transform;
	}

	void Update () {
	
	// The float overload includes its maximum and the cast truncates, so with randtimeMax and
	// randrangeMax both 3 each value is almost always 1 or 2. The recycle in the condition below
	// then fires on roughly half the frames where the player is past the object.
	randtime = (int)Random.Range(1,randtimeMax);
	randrange = (int)Random.Range(1,randrangeMax);

		xoffset = (int)Random.Range(startObj.transform.position.x-xmarginl, startObj.transform.position.x+(xmarginr));
		yoffset = Random.Range(10,70);
			
			Updatescene();
			
			if(playerPos.position.y > newshard.position.y + deleteoffset && randtime == randrange){
				newshard.position = (new Vector3 (newshard.position.x, playerPos.transform.position.y + shard.transform.localScale.y + yoffset, newshard.position.z)); 
				
				newshard.position = new Vector3(xoffset, newshard.position.y, newshard.position.z);}}
		
	
	public void Updatescene () {
	      if(moverunning.distance > 10){
			if(numberOfObjects < 1){
				
				numberOfObjects ++;
				//Instantiate shard
				newshard = (Transform)Instantiate(shard.transform,new Vector3(xoffset, playerPos.transform.position.y + shard.transform.localScale.y + yoffset, playerPos.position.z),new Quaternion (0,0,0,0));}}}}
