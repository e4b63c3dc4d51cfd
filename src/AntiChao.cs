/*
 * Each frame, while this object's camera is enabled, turns tagged objects owned by other network
 * peers to face it, and keeps this object at least 0.3 units up.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AntiChao : MonoBehaviour {

		 void  Start () {
		 
		}
		 void  Update () {
		 
			if (gameObject.camera.enabled)
			{
				GameObject[] marcados = GameObject.FindGameObjectsWithTag("TagName");
				for (int i=0,j=marcados.Length; i<j; i++)
					if(!marcados[i].networkView.isMine)
							marcados[i].transform.LookAt(gameObject.transform);
			} 
	
			if (transform.position.y < 0.3f)
			{
				Vector3 dest = transform.position;
				dest.y = 0.3f;
				transform.position  = dest;		
			}
			
			RaycastHit hit;
			var distance = 0.0f;
			if (Physics.Raycast (transform.position, Vector3.down, out hit, 50.0f))
			{
				distance = hit.distance;
			}
			// Distance stays 0 when the 50-unit ray hits nothing, so the > 0 test skips the lift;
			// ground 0.8 below moves it up one unit.
			if(distance < 1.1f && distance > 0)
			  {
				Vector3 destin = transform.position;
				destin.y = transform.position.y + 1;
				transform.position = destin;		
			}
		}
	}
