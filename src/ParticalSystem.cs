/*
 * Copies the target's position onto this object every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticalSystem : MonoBehaviour {
	public Transform target;

	public void Update () {
		transform.position = target.position;
	}
}
