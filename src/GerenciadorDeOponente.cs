/*
 * Offers the local player a race against a waiting challenger. A check that repeats every second
 * shows an accept button when the player is near and the race manager has a creator. Pressing the
 * button while in a vehicle broadcasts the player's view ID, and every client stores that object
 * as the opponent and flags the race to start.
 */
using System;
using UnityEngine;

[Serializable]
public class GerenciadorDeOponente : MonoBehaviour
{

    public GameObject gerenciadorDeCorridas;
    public GameObject Oponente;
    public GameObject MeuPlayer;
    public GameObject botaoAceitar;
    public bool botaoMostrado;

    public virtual void Start()
    {
        // CheckForOponent reschedules itself at its end, so this starts a one-second poll that
        // keeps running even while MeuPlayer is still null.
        Invoke("CheckForOponent", 1);
        gerenciadorDeCorridas = GameObject.Find("RaceIcon");
        botaoAceitar = GameObject.Find("BotaoAceitar");
        botaoAceitar.SetActive(false);
    }

    public virtual void Update()
    {
        if (MeuPlayer && botaoMostrado == true && CrossPlatformInput.GetButtonDown("AceitarCorrida"))
        {
            Debug.Log("BOTAO FOI APERTADO");
            if (MeuPlayer.networkView.isMine && ((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei != null)
            {
                botaoAceitar.SetActive(false);
                AceitarCorrida();
            }
        }
    }

    public virtual void AceitarCorrida()
    {
        if (MeuPlayer.networkView.isMine)
        {
            GetComponent<NetworkView>().RPC("MandarOponente", RPCMode.All, MeuPlayer.networkView.viewID);
        }
    }

    public virtual void CheckForOponent()
    {
        if (MeuPlayer)
        {
            float dist = Vector3.Distance(MeuPlayer.transform.position, transform.position);
            // At exactly 7 units the button shows, and it hides only beyond 7; within 7 with no
            // race creator, nothing changes.
            if (dist <= 7 && botaoMostrado == false && ((GerenciadorDeCorridas)gerenciadorDeCorridas.GetComponent(typeof(GerenciadorDeCorridas))).criadorCorrida != null)
            {
                botaoAceitar.SetActive(true);
                botaoAceitar.guiTexture.enabled = true;
                botaoMostrado = true;
            }
            else if (dist > 7 && botaoMostrado == true)
            {
                botaoAceitar.SetActive(false);
                botaoAceitar.guiTexture.enabled = false;
                botaoMostrado = false;
            }
        }
        Invoke("CheckForOponent",1);
    }

    [RPC]
    public virtual void MandarOponente(NetworkViewID OponenteID)
    {
        NetworkView OponenteView = NetworkView.Find(OponenteID);
        ((GerenciadorDeCorridas)gerenciadorDeCorridas.GetComponent(typeof(GerenciadorDeCorridas))).oponente = OponenteView.gameObject;
        ((GerenciadorDeCorridas)gerenciadorDeCorridas.GetComponent(typeof(GerenciadorDeCorridas))).corridaPraIniciar = true;
        ((GerenciadorDeCorridas)gerenciadorDeCorridas.GetComponent(typeof(GerenciadorDeCorridas))).allset = true;
        // Deactivating this object stops its Update, so the accept input is no longer read here.
        gameObject.SetActive(false);
    }
}
