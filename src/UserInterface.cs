using UnityEngine;

/// <summary>
/// The player's own script: the car it is in, its money, the cars it has spawned and the HUD
/// buttons of the shops. On the server it also lists the player for ScriptServidor.
/// </summary>
[System.Serializable]
public class UserInterface : MonoBehaviour {

	/// <summary>
	/// The car the player is in; null on foot.
	/// </summary>
	public GameObject VeiculoQueEntrei;
	public bool EmVeiculo;
	public int grana;
	/// <summary>
	/// Raised by CarSpawner, lowered by ScriptServidor.OnVeiculoDestruido (on a client, by
	/// GerenciadorDeInstancia.OnDestroy).
	/// </summary>
	public int CarrosSpawnados;

	void Start () {
		// Only the local player's copy owns the HUD.
		if (networkView.isMine) {
			HideBotaoTuning();
			HideBotaoAjusteMenu();
			AtualizarGranaUI();
		}
	}

	/// <summary>
	/// Runs before PlayerNames sends the nick, so playerPrefabs and listaDono get this player at
	/// the same index that listaNicks and stringsDaLista will.
	/// </summary>
	void OnNetworkInstantiate (NetworkMessageInfo info) {
		if (Network.isServer) {
			ScriptServidor serv = (ScriptServidor)GameObject.Find("Servidor").GetComponent(typeof(ScriptServidor));
			serv.playerPrefabs.Add(gameObject);
			serv.listaDono.Add(int.Parse(info.sender.ToString()));
		}
	}

	public void AtualizarGranaUI () {
		// Other players' copies get paid too, but only the local one shows it.
		if (networkView.isMine)
			GameObject.Find("Grana").guiText.text = "R$" + grana;
	}

	public void ShowBotaoTuning () {
		GameObject.Find("BotaoTuning").guiTexture.enabled = true;
	}

	public void HideBotaoTuning () {
		GameObject.Find("BotaoTuning").guiTexture.enabled = false;
	}

	public void ShowBotaoAjusteMenu () {
		GameObject.Find("BotaoAjusteMenu").guiTexture.enabled = true;
	}

	public void HideBotaoAjusteMenu () {
		GameObject.Find("BotaoAjusteMenu").guiTexture.enabled = false;
	}

	/// <summary>
	/// Sent by ScriptServidor.LimparPlayer when this player has left.
	/// </summary>
	[RPC]
	public void MeDestrua () {
		Destroy(gameObject);
	}
}
