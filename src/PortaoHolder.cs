/*
 * Holds references to scene doors, gates and lifts set in the inspector; its Start and Update are
 * empty, so it stores these fields and runs no logic of its own.
 */
using UnityEngine;

public class PortaoHolder : MonoBehaviour {

	public GameObject portaConce;
	public GameObject macanetaPortaConce;
	public GameObject portaoConce;

	
	public GameObject portaoCasa2;
	public GameObject elevadorTuning;
	public GameObject elevadorAjustes;

	public GameObject portaoCasa5;
	public GameObject portaoCasa6;
	public GameObject portao3;
	
	public GameObject portaoPredio;
	public GameObject portaoFundo;

	
	public GameObject portaoCF;
	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
