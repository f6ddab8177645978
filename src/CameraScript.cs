/*
 * Each frame, moves the camera's y to a fixed yoffset above one of four rocket objects, leaving x
 * and z as they are. It first follows defaultrocket. It then checks defaultrocket, bigbobpos,
 * mach2pos and omegapos in that order, and each one that is active and whose move script has
 * activate set overwrites the y, so the last match wins.
 */
using UnityEngine;

[System.Serializable]
public class CameraScript : MonoBehaviour {
	public UnityEngine.GameObject defaultrocket;
	public UnityEngine.GameObject bigbobpos;
	public UnityEngine.GameObject mach2pos;
	public UnityEngine.GameObject omegapos;
	public move movescriptrocket;
	public move movescriptbigbob;
	public move movescriptmach2;
	public move movescriptomega;
	public float yoffset;
	public virtual void Start () {
	}
	public virtual void Update () {
		Vector3 position = transform.position;
		// This runs even when defaultrocket is inactive, so it is the fallback when none of the
		// checks below match.
		position.y = defaultrocket.transform.position.y + this.yoffset;
		transform.position = position;
		if (this.defaultrocket.activeSelf && this.movescriptrocket.activate) {
			position = transform.position;
			position.y = defaultrocket.transform.position.y + this.yoffset;
			transform.position = position;
		}
		if (this.bigbobpos.activeSelf && this.movescriptbigbob.activate) {
			position = transform.position;
			position.y = bigbobpos.transform.position.y + this.yoffset;
			transform.position = position;
		}
		if (this.mach2pos.activeSelf && this.movescriptmach2.activate) {
			position = transform.position;
			position.y = mach2pos.transform.position.y + this.yoffset;
			transform.position = position;
		}
		if (this.omegapos.activeSelf && this.movescriptomega.activate) {
			position = transform.position;
			position.y = omegapos.transform.position.y + this.yoffset;
			transform.position = position;
		}
	}
}
