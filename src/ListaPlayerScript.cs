/*
 * Shows or hides a list of connected players when the ListaPlayers button is pressed. Opening the
 * panel asks the ScriptServidor on the Servidor object for data. A client sends the
 * PedidoListaCompleta RPC to the server. Otherwise the list is rebuilt locally, and
 * PrintarInformacoes makes one row per string in stringsDaLista. Closing the panel destroys the
 * rows tracked in listaDeBotoes.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ListaPlayerScript : MonoBehaviour {
	public GameObject listaPlayerUI;
	
	public GameObject gridLista;
	public GameObject playerLista;
    public GameObject servidor;
	public GameObject textoPlayersOnline;
    public int totalPlayers;
    public List<GameObject> listaDeBotoes = new List<GameObject>();
	
    public virtual void Start() {
		
    }
	
	
	
    public virtual void Update() {
		if(CrossPlatformInput.GetButtonDown("ListaPlayers")){
			if(!(listaPlayerUI.activeInHierarchy)){
				listaPlayerUI.SetActive(true);
				AtualizarLista();
			}else{
				// The rows are destroyed before the panel hides, so reopening it does not add to
				// old entries.
				for(var i = 0; i < listaDeBotoes.Count; i++){
					Destroy(listaDeBotoes[i]);
				}
				listaDeBotoes.Clear();
				listaPlayerUI.SetActive(false);
			}
		}
    }
    public virtual void AtualizarLista() {
		servidor = GameObject.Find("Servidor");
		
		if(Network.isClient){
			servidor.networkView.RPC("PedidoListaCompleta", RPCMode.Server);
		}else{
			(servidor.GetComponent(typeof(ScriptServidor)) as ScriptServidor).AtualizarPlayers();
            PrintarInformacoes();
		}
	}

    public virtual void PrintarInformacoes(){
        servidor = GameObject.Find("Servidor");
        totalPlayers = (servidor.GetComponent(typeof(ScriptServidor)) as ScriptServidor).totalPlayers;
        var i = 0;
        var length = (servidor.GetComponent(typeof(ScriptServidor)) as ScriptServidor).stringsDaLista.Count;
        // The header is written inside the loop, so when stringsDaLista is empty it keeps its
        // previous text.
        while (i < length){
            (textoPlayersOnline.GetComponent(typeof(Text)) as Text).text = string.Format("Players Online: {0}", totalPlayers);
            GameObject instantiateObj = null;
            instantiateObj = Instantiate(playerLista) as GameObject;
            instantiateObj.transform.SetParent(gridLista.transform);
            (instantiateObj.GetComponentInChildren(typeof(Text)) as Text).text = (servidor.GetComponent(typeof(ScriptServidor)) as ScriptServidor).stringsDaLista[i];
            listaDeBotoes.Add(instantiateObj);
            i += 1;
        }
        // A client clears the received strings after showing them, so the next request starts from
        // an empty list.
        if (Network.isClient){ (servidor.GetComponent(typeof(ScriptServidor)) as ScriptServidor).stringsDaLista.Clear();
        }
    }
}
