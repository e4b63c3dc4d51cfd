using UnityEngine;

[System.Serializable]
public class CameraControl : MonoBehaviour
{
	
	//**INICIO do cast Ray ***************/
	
		public float maxRayDistance = 2.0f;
 		public LayerMask layerMask;

		public GUISkin mySkin;
		public bool showGui = false;
		public GameObject vehicle;
		public GameObject veiculoOcupado;
		
		public GameObject Player;
		public GameObject target;
		public GameObject targeto;
		public Transform teste;
		public NetworkViewID ID;
		public NetworkViewID TargetID;
		public NetworkViewID CarTargetID;
		public NetworkView view;
		public NetworkView Carview;
//***********TRIGGERS pertencentes ao objeto COM SCRIPT EnterExit*************
		public GameObject objetoTrigger;
		public NetworkView Triggerview;
		public NetworkViewID EnterTriggerTargetID;
		
		public GameObject objetoTagName;
		public NetworkView Tagnameview;
		public NetworkViewID tagNameID;
//***********TRIGGERS pertencentes ao objeto COM SCRIPT EnterExit!*************

		public GameObject BotaoEntrar;
		public GameObject EntrarText;
		public GameObject gerenciadorDeViews;

	/// <summary>
	/// On the owner's camera only, on foot: a car's enter trigger within maxRayDistance ahead shows
	/// the enter button, and pressing it sends TargetPass to every peer; a car already driven shows
	/// veiculoOcupado instead.
	/// </summary>
	void Update ()
	{
		if (!Player.networkView.isMine)
			return;
		RaycastHit hit;
		vehicle = null;
		if (!((UserInterface)Player.GetComponent(typeof(UserInterface))).EmVeiculo
			&& Physics.Raycast(transform.position, transform.forward, out hit, maxRayDistance, layerMask.value)
			&& hit.collider.GetComponent<EnterExit>())
			vehicle = hit.collider.gameObject;
		BotaoEntrar.guiTexture.enabled = vehicle != null;
		EntrarText.guiText.enabled = vehicle != null;
		if (vehicle && CrossPlatformInput.GetButtonDown("BotaoEntrar"))
		{
			if (((CarDrivetrain)vehicle.transform.root.GetComponent(typeof(CarDrivetrain))).controlsEnabled)
			{
				veiculoOcupado.guiText.enabled = true;
				Invoke("SumirMensagem", 2);
			}
			else
				networkView.RPC("TargetPass", RPCMode.All, vehicle.networkView.viewID, Player.networkView.viewID);
		}
	}
		
	/// <summary>
	/// Runs on each receiver; TargetID picks the object, ID is the player id stored on its
	/// EnterExit.
	/// </summary>
	[RPC]
	public void TargetPass(NetworkViewID TargetID, NetworkViewID ID)
	{
		view = NetworkView.Find(TargetID);
		if (view)
		{
			target = view.gameObject;
			
			// NetworkView.Find returned a view for this id, so this check passes whenever the
			// block is reached.
			if(target.networkView.viewID == TargetID) 
			{
				target.GetComponent<EnterExit>().NetID = ID;
				
				target.GetComponent<EnterExit>().TriggerSET = true;
				
				// Only the copy owned by this machine triggers Action, so the action runs once
				// rather than on every peer.
				if (transform.root.networkView.isMine)
						target.BroadcastMessage ("Action");
			}

		}
	
	}
	
     /// <summary>
     /// Hides the occupied-vehicle text; veiculoOcupado must hold a GUIText.
     /// </summary>
     public void SumirMensagem () {
     	this.veiculoOcupado.guiText.enabled = false;
     }
	
}
