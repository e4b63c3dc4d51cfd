/*
 * A Unity component whose Start and Update callbacks have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class DrawDistance : MonoBehaviour
{
	public void Start() {
	}

	public void Update() {
	}
}
