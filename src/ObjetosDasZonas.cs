/*
 * Holds scene references that are set in the inspector, both single objects and arrays, grouped by
 * zone. Its Start and Update are empty, so this class never reads, shows or hides any of these
 * objects itself; it only keeps them together on one component.
 */
using UnityEngine;

/// <summary>
/// Unity saves the public fields of a MonoBehaviour whether or not this attribute is present; the
/// attribute matters only for plain classes.
/// </summary>
[System.Serializable]
public class ObjetosDasZonas : MonoBehaviour
{

    public GameObject chaoReserva;
    public GameObject zonaRampa1;
    public GameObject zonaRampa2;
    public GameObject zonaRampa3;
    public GameObject zonaRampa4;
    public GameObject zonaRampa5;
    public GameObject oficinaLdDentro;
    public GameObject conceLdDentro;
    public GameObject zonaOficina;
    public GameObject zonaConce;
    public GameObject zonaCasaPosto;
    public GameObject moveisCasaPosto;
    public GameObject objetoQuadra1;
    public GameObject objetoQuadra2;
    public GameObject objetoQuadra3;
    public GameObject objetoFabrica;
    public GameObject objetoPostoDistancia;
    public GameObject casaPosto;
    public GameObject chaoQuadra1e2;
    public GameObject mercado;
    public GameObject quadra1;
    public GameObject quadra2;
    public GameObject quadra3;
    public GameObject zonaPosto;
    public GameObject zonaMercado;
    public GameObject zonaFabrica;
    public GameObject zonaAtivar;
    public GameObject zonaAtivar2;
    public GameObject zonaDesativar;
    public GameObject zonaCones1;
    public GameObject zonaCones2;
    /// <summary>
    /// These arrays can be left empty or hold unassigned slots in the inspector; nothing in this
    /// class loops over them.
    /// </summary>
    public GameObject [] cones1;
    public GameObject [] cones2;
    public GameObject [] objetosZona1;
    public GameObject predioZona1;
    public GameObject [] objetosZona2;
    public GameObject [] prediosZona2;
    public GameObject [] objetosZona3;
    public GameObject [] prediosZona3;
    public GameObject [] moveisZona3;
    public GameObject [] objetosZona4;
    public GameObject [] prediosZona4;
    /// <summary>
    /// This is a single object, while the other objetosZona fields are arrays.
    /// </summary>
    public GameObject objetosZona5;
    public GameObject [] prediosZona5;
    public GameObject [] objetosZona6;
    public GameObject [] prediosZona6;
    public GameObject [] telhadoZona6;
    public GameObject cidade;
    public GameObject pista;
	
    // Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
    }
}
