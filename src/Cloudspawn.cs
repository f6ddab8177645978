/*
 * Reuses two cloud objects as the player climbs, so no new clouds are created. Whenever the player
 * passes above a cloud by more than that cloud's delete offset, the cloud jumps to the player's
 * height plus its own y offset.
 */
using UnityEngine;

[System.Serializable]
public class Cloudspawn : MonoBehaviour {
	public UnityEngine.Transform playerpos;
	public UnityEngine.GameObject cloud;
	public UnityEngine.GameObject cloud2;
	public float yoffset;
	public float yoffset2;
	public int deleteoffset;
	public int deleteoffset2;
	public UnityEngine.GameObject desertsystem;
	public UnityEngine.GameObject starsystem;
	public move moves;
	public virtual void Start () {
	}
	public virtual void Update () {
		// Example: cloud at y 100 with deleteoffset 20 and the player at 121 moves the cloud to
		// 121 + yoffset. Its x and z are kept.
		if (this.playerpos.position.y>(this.cloud.transform.position.y + this.deleteoffset)) {
			Vector3 cloudPosition = cloud.transform.position;
			cloudPosition.y = this.playerpos.position.y + yoffset;
			cloud.transform.position = cloudPosition;
		}
		if (this.playerpos.position.y>(this.cloud2.transform.position.y + this.deleteoffset2)) {
			Vector3 cloud2Position = cloud2.transform.position;
			cloud2Position.y = this.playerpos.position.y + yoffset2;
			cloud2.transform.position = cloud2Position;
		}
	}
}
