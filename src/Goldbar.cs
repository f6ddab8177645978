/*
 * Holds a goldamount that Start resets to zero. Nothing happens per frame.
 */
using UnityEngine;

[System.Serializable]
public class Goldbar : MonoBehaviour {
	public UnityEngine.GameObject goldbar;
	public float goldamount;
	public virtual void Start () {
		goldamount = 0;
	}
	public virtual void Update () {
	}
}
