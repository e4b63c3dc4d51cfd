using UnityEngine;

/// <summary>
/// The car's input: whether it takes the driver's controls, and the steering option.
/// </summary>
[System.Serializable]
public class CarInput : MonoBehaviour {

	public bool controlsEnabled1;
	public bool tiltSteer;

	void Start () {
		ReloadOpcoes();
	}

	/// <summary>
	/// Takes the steering option (tilt or arrows) from the options object again.
	/// </summary>
	public void ReloadOpcoes () {
		GameObject gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
		tiltSteer = ((Opcoes)gerenciadorDeOpcoes.GetComponent(typeof(Opcoes))).tiltSteer;
	}
}
