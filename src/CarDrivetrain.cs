using UnityEngine;

/// <summary>
/// The car's drivetrain as the rest of the game sees it: whether it may be driven, its torque, its
/// nitro and drag-wheel state, and its speed.
/// </summary>
[System.Serializable]
public class CarDrivetrain : MonoBehaviour {

	public bool controlsEnabled;
	public float EngineTorque;
	/// <summary>
	/// The torque before the rim-size penalties; GerenciadorDeTuning moves it by 15 with
	/// EngineTorque.
	/// </summary>
	public float potenciaOriginal;
	public GameObject nitroBottle;
	public bool temNitro;
	public bool temRodasDrag;
	/// <summary>
	/// From 0 (empty) to 100 (full); NitroBarScript shows it.
	/// </summary>
	public float nitroCharge;
	/// <summary>
	/// In km/h.
	/// </summary>
	public float Speed;

	void FixedUpdate () {
		// Metres per second times 3.6 gives km/h.
		if (rigidbody)
			Speed = rigidbody.velocity.magnitude * 3.6f;
	}

	/// <summary>
	/// A door of this car hit that player hard: the player falls until its ragdoll rests again.
	/// </summary>
	[RPC]
	public void PortaChamaDerrubaPlayer (NetworkViewID playerID) {
		NetworkView view = NetworkView.Find(playerID);
		if (view) {
			Ragdolly rag = (Ragdolly)view.gameObject.GetComponent(typeof(Ragdolly));
			if (rag) {
				rag.caiuNoChao = true;
				rag.ragdollParada = false;
			}
		}
	}
}
