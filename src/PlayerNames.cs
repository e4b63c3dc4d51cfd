/*
 * Puts a player's nickname on its networked name label. The owning instance reads the nickname
 * from the menu, stores it in the name holder and sends it to every peer through a buffered
 * NamePerson call. On the server that call records the name once and passes it with both view IDs
 * to the server script. RenameComID later writes the label on copies not owned locally.
 */
using UnityEngine;

public class PlayerNames : MonoBehaviour {
	
	public string namePers;
	public Transform		target; 
	public GameObject		Find;
	public GameObject       ThisObject;
	public string seguraNome; 
	public bool enviouNome = false;
	
	public void	Start()
	{
		ThisObject = this.gameObject;
		if (gameObject.networkView.isMine)
		{
			GameObject mpmenu = GameObject.Find("NetworkManager");
			MP_Menu menu  =(MP_Menu)mpmenu.GetComponent(typeof(MP_Menu));
			namePers = menu.nickname;
			gameObject.networkView.RPC ("NamePerson",RPCMode.AllBuffered,namePers );
			Find = GameObject.Find("MyNameHolder");
			NameHolder nh = (NameHolder)Find.GetComponent(typeof(NameHolder));
			nh.myName = namePers;
			seguraNome = namePers;
			 // namePers is cleared before the label is written, so the owner's own label shows an
			 // empty string.
			 namePers = string.Empty;
			
			TextMesh text = (TextMesh)this.gameObject.GetComponent(typeof(TextMesh));  
			text.text = namePers;
		}


	}
	
	
	[RPC]
	public void NamePerson(string nameP)
	{
		
		// enviouNome is only set on the server, so clients overwrite seguraNome on each call.
		if (enviouNome == false)
		{
			seguraNome = nameP;
			
			if (Network.isServer)
			{
				GameObject servidor = GameObject.Find("Servidor");
				ScriptServidor serv = (ScriptServidor)servidor.GetComponent(typeof(ScriptServidor));
				serv.listaNicks.Add(seguraNome);
				serv.ReceberEnvioNome(this.networkView.viewID,gameObject.transform.root.networkView.viewID, nameP);
				enviouNome = true;
			}
			
			
		}


	}
	[RPC]
	public void RenameComID(string nomeComID)
	{
		if (this.networkView.isMine == false)
		{
			TextMesh text = (TextMesh)this.gameObject.GetComponent(typeof(TextMesh));  
			text.text = nomeComID;
		}



	}
}
