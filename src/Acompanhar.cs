/*
 * Copies the position of the root's high-polyMesh child onto this object every physics step.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Acompanhar : MonoBehaviour {
	    public Transform PolyMesh;
	    void  Start (){
	        PolyMesh = transform.root.Find("high-polyMesh");
	    }

	    void  FixedUpdate (){
	        transform.position = PolyMesh.transform.position;
	    }
	}
