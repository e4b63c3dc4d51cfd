using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class NitroBarScript : MonoBehaviour
{
    /// <summary>
    /// The scrollbar size is used as the fill, from 0 to 1.
    /// </summary>
    public Scrollbar scroll;
    public GameObject carroAMonitorar;
    public float charge;

    // Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        // With no car assigned the bar keeps its last size.
        if(carroAMonitorar)
        {
            // define o charge (carga do nitro) de acordo com o parametro
            //nitroCharge da CarDrivetrain do objeto selecionado
            charge = ((CarDrivetrain)carroAMonitorar.GetComponent(typeof(CarDrivetrain))).nitroCharge;
            // a barra de nitro deve ser preenchida de acordo com o
            // percentual atual da CarDrivetrain/CarroAMonitorar
            scroll.size = charge / 100;
        }
	}
}
