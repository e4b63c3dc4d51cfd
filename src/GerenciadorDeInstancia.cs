using UnityEngine;

public class GerenciadorDeInstancia : MonoBehaviour {
	public GameObject scriptServidor;
	public int playerIDAQualPertence;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnNetworkInstantiate(NetworkMessageInfo info) {
		// Unity names the clone "Pajero(Clone)" on every machine; GerenciadorDeAjustes compares the
		// model's name.
		name = name.Replace("(Clone)", "");
		if(Network.isServer == true) {
			// The sender's player number, taken from its string form, identifies the owner when
			// the car is sent to the server script.
			playerIDAQualPertence = int.Parse(info.sender.ToString ());
			scriptServidor = GameObject.Find("Servidor");
			((ScriptServidor) scriptServidor.GetComponent(typeof(ScriptServidor))).PlayerInstanciouCarro(playerIDAQualPertence,info.sender);

		}
	}
	/// <summary>
	/// However the car goes, the server frees its slot under the owner's limit; a client's car
	/// frees it on the owner's own machine too.
	/// </summary>
	void OnDestroy() {
		if(Network.isServer && scriptServidor)
			scriptServidor.SendMessage("OnVeiculoDestruido", playerIDAQualPertence);
		else if(Network.isClient && networkView.isMine)
			((UserInterface)((CarSpawner)GameObject.Find("CarSpawnerIcon").GetComponent(typeof(CarSpawner))).MeuPlayer.GetComponent(typeof(UserInterface))).CarrosSpawnados -= 1;
	}

	[RPC]
	public void DestruaEsseCarro () {
		// Destroying the car here runs OnDestroy, which frees the owner's car slot.
		Destroy(gameObject);
	}
}
