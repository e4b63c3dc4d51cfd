/*
 * An attachable component whose empty Start and Update methods add no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class Entrada : MonoBehaviour {

	public void Start () {
		
	}
	
	public void Update () {
		
	}
}
