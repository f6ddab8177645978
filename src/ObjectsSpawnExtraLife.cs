/*
 * Places one extra-life pickup ahead of the player and keeps moving it upward. It starts checking
 * only once the player is near the template shard's height. One copy is spawned as soon as the
 * move script reports a distance of at least 1, and on frames where two random draws match, the
 * shard jumps above the player to a random x.
 */
using UnityEngine;

[System.Serializable]
public class ObjectsSpawnExtraLife : MonoBehaviour {
	public UnityEngine.Transform playerPos;
	Transform firstPos;
	Transform objectPos;
	public int rand;
	public UnityEngine.GameObject startObj;
	public int numberOfObjects;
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
	public UnityEngine.GameObject shard;
	public UnityEngine.Transform newshard;
	public move moverunning;
	public virtual void Start () {
		// Before a copy exists, relocations move the template itself.
		newshard = this.shard.transform;
	}
	public virtual void Update () {
		// The integer overload excludes the upper bound, so randtime is 0..randtimemax-1. With
		// both maxima at 10, the draws match on about one frame in ten.
		randtime = Random.Range(0,this.randtimemax);
		randrange = Random.Range(0,this.randrangemax);
		xoffset = (int)Random.Range(this.startObj.transform.position.x - this.xmarginl,this.startObj.transform.position.x + this.xmarginr);
		// Places the shard 50..149 units above the player, further out than the shards in
		// ObjectsSpawn.
		yoffset = Random.Range(50,150);
		// This check uses the template's position, not newshard's. If the template has been moved,
		// it can start or stop updates independently of where the copy is.
		if (this.playerPos.position.y>(this.shard.transform.position.y - 10)) {
			Updatescene();
			if (this.playerPos.position.y>(this.newshard.position.y + this.deleteoffset) && this.randtime==this.randrange) {
				Vector3 shardPosition = newshard.position;
				shardPosition.y = (playerPos.transform.position.y + this.shard.transform.localScale.y + this.yoffset);
				newshard.position = shardPosition;
				shardPosition = newshard.position;
				shardPosition.x = xoffset;
				newshard.position = shardPosition;
			}
		}
	}
	public virtual void Updatescene () {
		// Spawns at most one copy. The copy then becomes newshard for the relocation step.
		if (this.moverunning.distance>=1 && this.numberOfObjects<1) {
			numberOfObjects++;
			newshard = (Transform)Instantiate(this.shard.transform,new Vector3(this.xoffset,this.playerPos.transform.position.y + this.shard.transform.localScale.y + this.yoffset,playerPos.position.z),new Quaternion(0,0,0,0));
		}
	}
}
