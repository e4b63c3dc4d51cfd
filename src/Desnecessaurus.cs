/*
 * Each frame, switches three groups of detail objects on or off from the three hide flags, which
 * CheckViews sets from the camera's distance to COM. When interiors are disabled, the low and
 * medium groups are switched off and stay off, while the high group still follows its flag.
 */
using UnityEngine;

// Script para ativar e desativar detalhes diversos
// dependendo da distância da camera.
// Ex: interior do carro, acessórios desnecessários, etc.

public class Desnecessaurus : MonoBehaviour {

	public bool interioresHabilitado;
	/// <summary>
	/// Set once the low and medium groups have been switched off for disabled interiors, so that
	/// switch-off runs only once per disabling.
	/// </summary>
	public bool escondeuInteriores = false;

	public GameObject[] LowDist;
	public GameObject[] MedDist;
	public GameObject[] HighDist;

	public int i;

	//Public private variables
	public GameObject COM;
	public bool escondaLow = false;
	public bool escondaMed = false;
	public bool escondaHigh = false;

	public bool reloadTag = false;

	public GameObject gerenciadorDeOpcoes;

	// Use this for initialization
	void Start () {

		gerenciadorDeOpcoes =	GameObject.Find("GerenciadorDeOpcoes");

		// Copied once here, so later changes on the options object are not picked up; needs an
		// object named GerenciadorDeOpcoes carrying Opcoes.
		interioresHabilitado = gerenciadorDeOpcoes.GetComponent<Opcoes> ().interioresHabilitado;
	}
	
	// Update is called once per frame
	void Update () {

		if ((interioresHabilitado == true) && (escondeuInteriores == true)) 
		{
			escondeuInteriores = false;
		}
		if ((interioresHabilitado == false) && (escondeuInteriores == false)) 
		{
			escondeuInteriores = true;
		
		for (i = 0; i < LowDist.Length; i++) 
		{
			LowDist[i].SetActive(false);
		}
		for (i = 0; i < MedDist.Length; i++) 
		{
			MedDist[i].SetActive(false);
		}
				
		}
		// With interiors disabled this block is skipped, so the low and medium groups stay off
		// whatever escondaLow and escondaMed say.
		if (interioresHabilitado == true) 
		{
		if (escondaLow == true) 
		{
			for (i = 0; i < LowDist.Length; i++) 
			{
				LowDist [i].SetActive (false);
			}
		} 
		else 
		{
			for (i = 0; i < LowDist.Length; i++) 
			{
				LowDist [i].SetActive (true);
			}
		}	
		
		
		// Médio
		if (escondaMed == true) 
		{
			for (i = 0; i < MedDist.Length; i++) 
			{
				MedDist [i].SetActive (false);
			}
		} 
		else 
		{
			for (i = 0; i < MedDist.Length; i++) 
			{
				MedDist [i].SetActive (true);
			}
		}	
		}
		
		// Alto
		if (escondaHigh == true) 
		{
			// Outside the interior check, so the high group follows escondaHigh even when
			// interiors are off.
			for (i = 0; i < HighDist.Length; i++) 
			{
				HighDist [i].SetActive (false);
			}
		} 
		else 
		{
			for (i = 0; i < HighDist.Length; i++) 
			{
				HighDist [i].SetActive (true);
			}
		}	
	}
}
