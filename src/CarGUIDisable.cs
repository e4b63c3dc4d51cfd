using UnityEngine;

/// <summary>
/// The car HUD, on the MainCamera object: gauges and gear lever read by EnterExit, the nitro bar,
/// the arrow steering buttons and the two brake pedal layouts.
/// </summary>
[System.Serializable]
public class CarGUIDisable : MonoBehaviour {

	public GameObject velocimetro;
	public GameObject velocimetroDigital;
	public GameObject cambioDigital;
	public GameObject cambioCima;
	public GameObject cambioBaixo;
	public GameObject indicadorCambio;
	public GameObject agulha;
	public GameObject agulhaTaco;
	public GameObject tacometro;
	public GameObject nitroBar;
	public GameObject botaoNitro;
	public GameObject setaEsquerda;
	public GameObject setaDireita;
	/// <summary>
	/// The brake pedal as laid out beside the arrows, and as laid out for tilt steering.
	/// </summary>
	public GameObject pedalFreioSetas;
	public GameObject pedalFreioTilt;

	/// <summary>
	/// On foot at start: EnterExit shows the HUD while driving.
	/// </summary>
	void Start () {
		foreach (GameObject g in new GameObject[] { velocimetro, velocimetroDigital, cambioDigital, cambioCima, cambioBaixo, indicadorCambio, agulha, agulhaTaco, tacometro, nitroBar, botaoNitro })
			g.SetActive(false);
		DesabilitarSteer();
	}

	public void EnableNitroUI () {
		nitroBar.SetActive(true);
		botaoNitro.SetActive(true);
	}

	public void HabilitarSteer () {
		setaEsquerda.SetActive(true);
		setaDireita.SetActive(true);
	}

	public void DesabilitarSteer () {
		setaEsquerda.SetActive(false);
		setaDireita.SetActive(false);
	}

	public void PedalFreioSteer () {
		pedalFreioSetas.SetActive(true);
		pedalFreioTilt.SetActive(false);
	}

	public void PedalFreioTilt () {
		pedalFreioSetas.SetActive(false);
		pedalFreioTilt.SetActive(true);
	}
}
