/*
 * Spins the object about its y axis at one degree per second by adding deltaTime to the Euler y
 * angle every frame.
 */
using UnityEngine;

[System.Serializable]
public class RotateY : MonoBehaviour {
	public virtual void Start () {
	}
	public virtual void Update () {
		Quaternion rotation = transform.rotation;
		Vector3 angles = rotation.eulerAngles;
		angles.y += 1 * Time.deltaTime;
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
	}
}
