/*
 * Drops the fruit by fruitSpeed units every frame, not scaled by frame time. Once it falls
 * deleteOffset below the player, it is put back at startObj's height plus a random yoffset and a
 * random x between xoffsetmin and xoffsetmax.
 */
using UnityEngine;

public class gravity : MonoBehaviour {

	public Transform fruitPos;
	public float fruitSpeed;
	
	public Transform playerPos;
	
	public Transform startObj;
	public float yoffset;
	public float xoffset;
	
	public float yoffsetmin;
	public float yoffsetmax;
	public float xoffsetmin;
	public float xoffsetmax;
	
	public float deleteOffset;

	void Start () {
	
	}
	
	void Update () {
	
	yoffset = Random.RandomRange (yoffsetmin, yoffsetmax);
	xoffset = Random.RandomRange (xoffsetmin,xoffsetmax);
	
	fruitPos.position += new Vector3(0, -fruitSpeed, 0);
	
	if(fruitPos.position.y < playerPos.position.y - deleteOffset){
	
	fruitPos.position = (new Vector3 (fruitPos.position.x,  startObj.position.y + yoffset , fruitPos.position.z)); 
	fruitPos.position = new Vector3(xoffset, fruitPos.position.y, fruitPos.position.z);}}
}
