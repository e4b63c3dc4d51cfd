/*
 * On a collision with relative speed above 20, breaks the door or trunk on portaPivo through its
 * QuebrarPorta.
 */
using UnityEngine;

public class DetectaColisao : MonoBehaviour 
{
	public GameObject portaPivo;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{		
	}


	void OnCollisionEnter(Collision other)
	{
		if(other != null)
		if(other.relativeVelocity.magnitude > 20)
		{
			Debug.Log (other.relativeVelocity.magnitude);
				// Tried in order right door, left door, trunk; only the first found is broken, and
				// nothing happens if none is present.
				if(portaPivo.GetComponent("PortaVeiculoDir"))
				portaPivo.GetComponent<PortaVeiculoDir> ().QuebrarPorta ();
				else if(portaPivo.GetComponent("PortaVeiculoEsq"))
				portaPivo.GetComponent<PortaVeiculoEsq> ().QuebrarPorta ();
				else if(portaPivo.GetComponent("PortaMalas"))
				portaPivo.GetComponent<PortaMalas> ().QuebrarPorta ();
		}
	}
}
