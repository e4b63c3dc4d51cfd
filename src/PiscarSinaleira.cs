/*
 * Blinks every child Light: Start gathers them and schedules AcendeApaga, which toggles them all
 * and reschedules itself every 0.8 seconds.
 */
using UnityEngine;


public class PiscarSinaleira : MonoBehaviour {
	

public Component[] luzes;

	public bool Acende;
	public bool Apaga;
	
	// Use this for initialization
	void Start () 
	{
		luzes = gameObject.GetComponentsInChildren(typeof(Light));
		Acende = true;
		Invoke("AcendeApaga", 0.8f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void AcendeApaga()
	{
		if(Acende == true)
		{
			// The flags flip inside the loop, so with no child lights they never change.
			foreach(Light luz in luzes)
			{
				luz.enabled = true;
				Acende = false;
				Apaga = true;
			}
		}
		else if(Apaga == true)
		{
			foreach(Light luz in luzes)
			{
				luz.enabled = false;
				Acende = true;
				Apaga = false;
			}
		}
		
		Invoke("AcendeApaga", 0.8f);
	}
}
