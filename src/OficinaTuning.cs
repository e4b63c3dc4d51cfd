/*
 * Every half second, measures how far MeuPlayer is from this object. Within 10 units, if the
 * player is in a vehicle that has a GerenciadorDeTuning, it gives that manager the player and
 * shows the tuning button. At 10 units or more, it hides the button again. BotaoMostrado stops the
 * show and hide calls from repeating.
 */
using UnityEngine;

[System.Serializable]
public class OficinaTuning : MonoBehaviour {
	
	public GameObject MeuPlayer;
	public bool BotaoMostrado;

    // Use this for initialization
	void Start () {
		
		Invoke ("PlayerToPoint", 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void PlayerToPoint(){
		
			if(MeuPlayer!= null){
				float distancia = Vector3.Distance(MeuPlayer.transform.position, transform.position);
				if(distancia < 10 && BotaoMostrado == false)
				{
					if(((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).EmVeiculo && ((GerenciadorDeTuning)((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei.GetComponent(typeof(GerenciadorDeTuning))) != null)
					{
						((GerenciadorDeTuning)((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei.GetComponent(typeof(GerenciadorDeTuning))).player = MeuPlayer;
						((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).ShowBotaoTuning();
                        BotaoMostrado = true;
					}
				}
				else if(distancia >= 10 && BotaoMostrado)
				{
					BotaoMostrado = false;
					((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).HideBotaoTuning();
				}
				
			}
		// The check is scheduled again whether or not MeuPlayer is set, so a player who enters a
		// vehicle while in range is still picked up later.
		Invoke ("PlayerToPoint", 0.5f);
		
	}
}
