using UnityEngine;

/// <summary>
/// The car spawner icon: while the player stands near it, each handler network-instantiates one
/// model beside it, up to the server's per-player limit.
/// </summary>
[System.Serializable]
public class CarSpawner : MonoBehaviour {

	/// <summary>
	/// Set by MP_Menu.spawnPlayer.
	/// </summary>
	public GameObject MeuPlayer;
	/// <summary>
	/// Set by ScriptServidor.AvisarMaxVeiculos.
	/// </summary>
	public int limiteVeiculosServidor;
	public GameObject Gg1;
	public GameObject Palio;
	public GameObject Opala;
	public GameObject Gg4;
	public GameObject Uno;
	public GameObject Fusca;
	public GameObject Pajero;

	public void SpawnGg1 () { Spawnar(Gg1); }
	public void SpawnPalio () { Spawnar(Palio); }
	public void SpawnOpala () { Spawnar(Opala); }
	public void SpawnGg4 () { Spawnar(Gg4); }
	public void SpawnUno () { Spawnar(Uno); }
	public void SpawnFusca () { Spawnar(Fusca); }
	public void SpawnPajero () { Spawnar(Pajero); }

	/// <summary>
	/// Within 10 units of the icon, like the shop icons. The server counts the car as well, in
	/// GerenciadorDeInstancia.OnNetworkInstantiate.
	/// </summary>
	void Spawnar (GameObject modelo) {
		if (MeuPlayer == null)
			return;
		if (Vector3.Distance(MeuPlayer.transform.position, transform.position) >= 10)
			return;
		UserInterface ui = (UserInterface)MeuPlayer.GetComponent(typeof(UserInterface));
		if (ui.CarrosSpawnados >= limiteVeiculosServidor)
			return;
		// Five units beside the icon, so the car does not land on the player.
		Network.Instantiate(modelo, transform.position + Vector3.right * 5, Quaternion.identity, 0);
		ui.CarrosSpawnados += 1;
	}
}
