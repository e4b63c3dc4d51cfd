using UnityEngine;

public class GerenciadorDeInstancia : MonoBehaviour {
	public GameObject scriptServidor;
	public int playerIDAQualPertence;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnNetworkInstantiate(NetworkMessageInfo info) {
		if(Network.isServer == true) {
			playerIDAQualPertence = int.Parse(info.sender.ToString ());
			scriptServidor = GameObject.Find("Servidor");
			int teste;
			teste = int.Parse(info.sender.ToString());
			((ScriptServidor) scriptServidor.GetComponent(typeof(ScriptServidor))).PlayerInstanciouCarro(teste,info.sender);

		}
	}
	/// <summary>
	/// However the car goes, the server frees its slot under the owner's limit.
	/// </summary>
	void OnDestroy() {
		if(Network.isServer && scriptServidor)
			scriptServidor.SendMessage("OnVeiculoDestruido", playerIDAQualPertence);
	}

	[RPC]
	public void DestruaEsseCarro () {
		Destroy(gameObject);
	}
}
