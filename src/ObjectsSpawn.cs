using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ObjectsSpawn : MonoBehaviour {
	public UnityEngine.Transform playerPos;
	/// <summary>
	/// Until Updatescene spawns a copy, newshard is the shard template's own transform, so a
	/// relocation moves the template itself.
	/// </summary>
	Transform firstPos;
	Transform objectPos;
	public UnityEngine.GameObject startObj;
	public System.Collections.Generic.Queue<Transform> myQs;
	public int numberOfObjects;
	public UnityEngine.GameObject[] objArray;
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
	public int startdistance;
	public UnityEngine.GameObject shard;
	public UnityEngine.GameObject shardspace;
	public UnityEngine.Transform newshard;
	public move moverunning;
	public virtual void Start () {
		newshard = this.shard.transform;
	}
	public virtual void Update () {
		// The float overload of Random.Range includes both ends, and the cast truncates. The later
		// relocation only happens on frames where these two draws are equal.
		randtime = (int)Random.Range(1,this.randtimeMax);
		randrange = (int)Random.Range(1,this.randrangeMax);
		// A whole-number x between startObj's x minus xmarginl and plus xmarginr.
		xoffset = (int)Random.Range(this.startObj.transform.position.x - this.xmarginl,this.startObj.transform.position.x + this.xmarginr);
		yoffset = Random.Range(10,50);
		// Offsets are drawn before this call, so a copy spawned now uses this frame's x and y
		// offsets.
		Updatescene();
		// The shard moves only once the player is more than deleteoffset above it.
		if (this.playerPos.position.y>(this.newshard.position.y + this.deleteoffset) && this.randtime==this.randrange) {
			Vector3 shardPosition = newshard.position;
			// The new y is the player's y plus the shard's y scale plus the random 10..49 yoffset.
			// The integer overload of Random.Range excludes 50.
			shardPosition.y = (playerPos.transform.position.y + this.shard.transform.localScale.y + this.yoffset);
			newshard.position = shardPosition;
			shardPosition = newshard.position;
			shardPosition.x = xoffset;
			newshard.position = shardPosition;
		}
	}
	public virtual void Updatescene () {
		// numberOfObjects caps the spawned copies at one, and that copy is reused for every later
		// relocation.
		if (this.moverunning.distance>this.startdistance && this.numberOfObjects<1) {
			numberOfObjects++;
			newshard = (Transform)Instantiate(this.shard.transform,new Vector3(this.xoffset,this.playerPos.transform.position.y + this.shard.transform.localScale.y + this.yoffset,playerPos.position.z),new Quaternion(0,0,0,0));
		}
	}
}
