/*
 * Every half second, measures how far MeuPlayer is from this object. Within 10 units, if the
 * player is in a vehicle that has a GerenciadorDeAjustes, it gives that manager the player and
 * shows the adjustments button. At 10 units or more, it hides the button again. BotaoMostrado
 * stops the show and hide calls from repeating on every check.
 */
using UnityEngine;

[System.Serializable]
public class OficinaAjustes : MonoBehaviour {
	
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
					if(((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).EmVeiculo && ((GerenciadorDeAjustes)((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei.GetComponent(typeof(GerenciadorDeAjustes))) != null)
					{
						((GerenciadorDeAjustes)((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei.GetComponent(typeof(GerenciadorDeAjustes))).player = MeuPlayer;
						((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).ShowBotaoAjusteMenu();
                        BotaoMostrado = true;
					}
				}
				else if(distancia >= 10 && BotaoMostrado)
				{
					BotaoMostrado = false;
					((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).HideBotaoAjusteMenu();
				}
				
			}
		// The next check is scheduled even when MeuPlayer is null, so polling keeps going and
		// picks up a player assigned later.
		Invoke ("PlayerToPoint", 0.5f);
		
	}
}
