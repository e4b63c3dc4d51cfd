/*
 * Opens one door of a vehicle when the local player presses the action key. It finds the player's
 * own character, picks the first door, in a fixed order, whose distance is within its range, and
 * sends a remote call to all clients so each one runs that door's OperarPorta. While the player is
 * inside a vehicle, only the driver door can be worked.
 */
using System;
using UnityEngine;

[Serializable]
public class GerenciadorDePortas : MonoBehaviour
{
    public GameObject portaMotorista;
    public GameObject portaLatEsquerda;
    public GameObject portaCarona;
    public GameObject portaMalas;
    public GameObject portaLatDireita;

    public GameObject[] players;
    public GameObject player;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("e") || CrossPlatformInput.GetButtonDown("Action"))
        {
            if (player == null)
            {
                // This local array hides the players field, which stays unset; the search runs
                // only until a local player is cached.
                GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
                for (int i = 0; i < players.Length; i++)
                    if (players[i].networkView.isMine == true) player = players[i];
            }
            if (player)
            {
                float distMotorista = Vector3.Distance(portaMotorista.transform.position, player.transform.position);
                // The driver door is checked first, so a player 3 units from it and 2 units from
                // the passenger door opens the driver door.
                if (distMotorista < 4)
                {
                    // RPCMode.All also runs the call on this client, so the door moves the same
                    // way everywhere.
                    GetComponent<NetworkView>().RPC("OperarPortaMotorista", RPCMode.All);
                    return;
                }

                if (((UserInterface)(player.GetComponent(typeof(UserInterface)))).VeiculoQueEntrei != null)
                    return;

                float distEsq = Vector3.Distance(portaLatEsquerda.transform.position, player.transform.position);
                if (distEsq < 3.5f)
                {
                    GetComponent<NetworkView>().RPC("OperarPortaCaronaEsq", RPCMode.All);
                    return;
                }

                float distCarona = Vector3.Distance(portaCarona.transform.position, player.transform.position);
                if (distCarona < 3.5f)
                {
                    GetComponent<NetworkView>().RPC("OperarPortaCarona", RPCMode.All);
                    return;
                }

                float distDir = Vector3.Distance(portaLatDireita.transform.position, player.transform.position);
                if (distDir < 3.5f)
                {
                    GetComponent<NetworkView>().RPC("OperarPortaCaronaDir", RPCMode.All);
                    return;
                }

                float distMalas = Vector3.Distance(portaMalas.transform.position, player.transform.position);
                // The trunk is checked last and, unlike the side doors, includes its limit: at 4.5
                // units it still opens.
                if (distMalas <= 4.5f)
                {
                    GetComponent<NetworkView>().RPC("OperarPortaMalas", RPCMode.All);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Left-side doors use PortaVeiculoEsq and right-side doors use PortaVeiculoDir; each handler
    /// fetches the component when it is called.
    /// </summary>
    [RPC]
    public virtual void OperarPortaMalas()
    {
        ((PortaMalas)portaMalas.GetComponent(typeof(PortaMalas))).OperarPorta();
    }

    [RPC]
    public virtual void OperarPortaCaronaEsq()
    {
        ((PortaVeiculoEsq)portaLatEsquerda.GetComponent(typeof(PortaVeiculoEsq))).OperarPorta();
    }

    [RPC]
    public virtual void OperarPortaMotorista()
    {
        ((PortaVeiculoEsq)portaMotorista.GetComponent(typeof(PortaVeiculoEsq))).OperarPorta();
    }

    [RPC]
    public virtual void OperarPortaCaronaDir()
    {
        ((PortaVeiculoDir)portaLatDireita.GetComponent(typeof(PortaVeiculoDir))).OperarPorta();
    }

    [RPC]
    public virtual void OperarPortaCarona()
    {
        ((PortaVeiculoDir)portaCarona.GetComponent(typeof(PortaVeiculoDir))).OperarPorta();
    }
}
