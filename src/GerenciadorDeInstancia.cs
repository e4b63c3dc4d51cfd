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
	[RPC]
	public void DestruaEsseCarro () {
		Destroy(gameObject);
	}
}
