/*
 * Once at start, tints this renderer's third material blue.
 */
using UnityEngine;

public class ColorTest : MonoBehaviour 
{
	public Material[] mats;
	// Use this for initialization
	void Start () 
	{
		mats = gameObject.renderer.materials;
		mats [2].color = Color.blue;
	
	}

	void Update () {
	}
}
