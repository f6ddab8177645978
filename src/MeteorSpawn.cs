/*
 * Each frame, draws randomtime from 0 up to maxRand - 1 and steps the counter randomRange through
 * 1..maxRand. Example with maxRand 3: 1, 2, 3, then reset to 0 and incremented to 1.
 */
using UnityEngine;

[System.Serializable]
public class MeteorSpawn : MonoBehaviour {
	public UnityEngine.Transform playerpos;
	public UnityEngine.GameObject meteor;
	public bool canspawn = true;
	public int randomtime;
	public int maxRand;
	public int randomRange;
	public virtual void Start () {
		this.randomRange = 0;
		canspawn = true;
	}
	public virtual void Update () {
		randomtime = Random.Range(0,this.maxRand);
		if (randomRange>=maxRand) {
			randomRange = 0;
		}
		if (randomRange<maxRand) {
			randomRange++;
		}
	}
}
