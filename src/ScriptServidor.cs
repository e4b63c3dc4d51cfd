/*
 * Keeps server-side records of connected players, their avatars and their vehicle counts, and
 * handles admin kicks, IP bans and player-list syncing. listaDono, playerPrefabs, listaNicks and
 * stringsDaLista are read as parallel lists, where one index stands for one player.
 * listaCarroPlayerID and playerCarQuantidade pair an owner ID with its vehicle count. The player
 * ID is the connection's ToString text parsed as an int. ReceberIDInput stores the typed ID that
 * BotaoKick and BotaoBan then use. Banned IPs are kicked again in OnPlayerConnected.
 */
using UnityEngine;

[System.Serializable]
public class ScriptServidor : MonoBehaviour
{
    /// <summary>
    /// Set while a list send is in progress and cleared one second later by CoolDown, so repeated
    /// requests in that second are ignored.
    /// </summary>
    public bool cooldown;
    public int maxVeiculos;
    /// <summary>
    /// playerPrefabs[i] is the avatar of the player whose ID is listaDono[i].
    /// </summary>
    public System.Collections.Generic.List<GameObject> playerPrefabs;
    public System.Collections.Generic.List<int>        listaDono;

    public System.Collections.Generic.List<string>     listaNicks;
    public System.Collections.Generic.List<string>     banList;

    /// <summary>
    /// listaCarroPlayerID[i] and playerCarQuantidade[i] form one entry: an owner ID and its count
    /// of live vehicles.
    /// </summary>
    public System.Collections.Generic.List<int>        listaCarroPlayerID;
    public System.Collections.Generic.List<int>        playerCarQuantidade;
    public System.Collections.Generic.List<string>     stringsDaLista;


    /// <summary>
    /// Last ID typed into the kick field. A failed parse leaves 0, which kick and ban ignore, as
    /// they do -1.
    /// </summary>
    public int playeridInputed = 0;

    /// <summary>
    /// Connections plus one for the server. Clients receive this value through
    /// ColetarInformacaoPlayers.
    /// </summary>
    public int totalPlayers = 0;

    /// <summary>
    /// Each list starts empty, so Count and Add work before anything fills them.
    /// </summary>
    public ScriptServidor ()
    {
        playerPrefabs = new System.Collections.Generic.List<GameObject>();
        listaDono = new System.Collections.Generic.List<int>();

        listaNicks = new System.Collections.Generic.List<string>();
        banList = new System.Collections.Generic.List<string>();

        listaCarroPlayerID = new System.Collections.Generic.List<int>();
        playerCarQuantidade = new System.Collections.Generic.List<int>();

        stringsDaLista = new System.Collections.Generic.List<string>();
    }

    public virtual void  Start ()
    {
        // Kept across scene loads so the ban list and the player records persist.
        DontDestroyOnLoad(gameObject);
    }

    public virtual void  Update (){}

    public virtual void  ReceberIDInput ()
    {
        GameObject pegarInput = null;
        pegarInput = GameObject.Find("InputIDAKickar");
        // TryParse sets playeridInputed to 0 when the text is not an integer, e.g. "abc" gives 0.
        int.TryParse(((UnityEngine.UI.InputField)pegarInput.GetComponent(typeof(UnityEngine.UI.InputField))).text, out playeridInputed);
    }

    public virtual void  BotaoKick ()
    {
        if(playeridInputed != -1 && playeridInputed != 0)
        {
            ServerKickPlayer(playeridInputed);
        }
    }

    public virtual void  BotaoBan ()
    {
        if(playeridInputed != -1 && playeridInputed != 0)
        {
            ServerBanPlayer(playeridInputed);
        }
    }

    public virtual void  ServerKickPlayer ( int playerid )
    {
        int i;
        for (i = 0; i < Network.connections.Length; i++)
        {
            // The connection's ToString text, parsed as an int, is compared with the requested ID.
            // There is no break, so every matching connection is closed.
            if(int.Parse(Network.connections[i].ToString()) == playerid)
            {
                // Passing true sends the player a disconnect notice.
                Network.CloseConnection(Network.connections[i], true);
            }
        }
    }

    public virtual void  ServerBanPlayer ( int playerid )
    {
        int i;
        for (i = 0; i < Network.connections.Length; i++)
        {
            if(int.Parse(Network.connections[i].ToString()) == playerid)
            {
                // The IP is stored before the connection closes, and OnPlayerConnected kicks any
                // later connection from it.
                banList.Add(Network.connections[i].ipAddress);
                Network.CloseConnection(Network.connections[i], true);
            }
        }
    }

    public virtual void  KickPlayer ( NetworkPlayer networkPlayer )
    {
        Network.CloseConnection(networkPlayer, true);
    }

    public virtual void  OnPlayerDisconnected ( NetworkPlayer player )
    {
        if(Network.isServer)
        {
            // Only the server clears the player's entries.
            LimparPlayer(int.Parse(player.ToString()));
        }
    }

    public virtual void  OnPlayerConnected ( NetworkPlayer player )
    {
        int i;
        // Every ban entry is compared, and a match closes the new connection.
        for (i = 0; i < banList.Count; i++)
        {
            if(banList[i] == player.ipAddress)
                KickPlayer(player);
        }
    }

    public virtual void  OnServerInitialized ()
    {
        GameObject networkManager = GameObject.Find("NetworkManager");
        maxVeiculos = ((MP_Menu)networkManager.GetComponent(typeof(MP_Menu))).maxVehicles;
        // The buffered RPC also reaches clients that join later, so each of them gets the server's
        // vehicle limit.
        networkView.RPC("AvisarMaxVeiculos",RPCMode.AllBuffered, maxVeiculos);
    }

    [RPC]
    public virtual void AvisarMaxVeiculos ( int maxVehicles )
    {
        // Runs on each peer and sets the limit on the local CarSpawner.
        GameObject carSpawnerIcon = GameObject.Find("CarSpawnerIcon");
        ((CarSpawner)carSpawnerIcon.GetComponent(typeof(CarSpawner))).limiteVeiculosServidor = maxVehicles;
    }

    /// <summary>
    /// Counts one more vehicle for playerid. Example with maxVeiculos 3: the first car adds an
    /// entry with count 1, and the fourth call raises the count to 4, which is over 3, so the
    /// player is kicked unless the ID is -1. The count is raised before the check, so it stays
    /// raised.
    /// </summary>
    public virtual void PlayerInstanciouCarro ( int playerid, NetworkPlayer networkPlayer )
    {
        int i;

        bool playerExist = false;

        for(i = 0; i < listaCarroPlayerID.Count ; i++)
        {
            if(listaCarroPlayerID[i] == playerid)
            {
                playerCarQuantidade[i] += 1;
                playerExist = true;

                    if(playerCarQuantidade[i] > maxVeiculos)
                    {
                        if(playerid != -1)
                            KickPlayer(networkPlayer);
                    }
                // An ID is added only when no entry has it, so the first match is the only one.
                break;


            }
        }
        if(!playerExist)
        {
            listaCarroPlayerID.Add(playerid);

            // A count is added only while the count list is shorter, which keeps both lists the
            // same length.
            if(playerCarQuantidade.Count < listaCarroPlayerID.Count)
                playerCarQuantidade.Add(1);
        }
    }

    /// <summary>
    /// Lowers the owner's vehicle count by one. It then lowers CarrosSpawnados on that owner's
    /// avatar UI if the avatar still exists.
    /// </summary>
    public virtual void OnVeiculoDestruido ( int donoCarro )
    {
        int i;
        for(i = 0; i < listaCarroPlayerID.Count ; i++)
        {
            if(listaCarroPlayerID[i] == donoCarro)
            {
                playerCarQuantidade[i] -= 1;
                break;
            }
        }

        // There is no break, so every listaDono entry that matches the owner is handled.
        for(i = 0; i < listaDono.Count ; i++)
        {
            if(listaDono[i] == donoCarro)
            {
                if(playerPrefabs[i])
                    ((UserInterface)playerPrefabs[i].GetComponent(typeof(UserInterface))).CarrosSpawnados -= 1;

            }
        }

    }



    /// <summary>
    /// Removes a leaving player from the lists and pulls their avatar out of any vehicle. It clears
    /// the buffered RPCs of the avatar, its name tag and its first-person camera, destroys the
    /// avatar on the network, and drops the vehicle-count entry.
    /// </summary>
    public virtual void LimparPlayer ( int player )
    {
        int i;
        int index = -1;
        for(i = 0; i < listaDono.Count ; i++)
        {
            if(listaDono[i] == player)
            {
                index = i;

                listaDono.Remove(player);
                listaNicks.RemoveAt(i);
                stringsDaLista.RemoveAt(i);
            }
        }

        // A player who was never listed (kicked at connect) leaves nothing to clean.
        if(index == -1) return;
        // If the avatar sits in a vehicle, that vehicle's EnterExit forces it out before the
        // avatar is destroyed.
        if(((UserInterface)playerPrefabs[index].GetComponent(typeof(UserInterface))).VeiculoQueEntrei != null)
        {
            ((EnterExit)((UserInterface)playerPrefabs[index].GetComponent(typeof(UserInterface))).VeiculoQueEntrei.GetComponentInChildren(typeof(EnterExit))).ForceOutCar();
        }
        // Dropping these views' buffered calls keeps later joiners from replaying them for a
        // player who has left.
        Network.RemoveRPCs(playerPrefabs[index].networkView.viewID);
        Network.RemoveRPCs(((Ragdolly)playerPrefabs[index].GetComponent(typeof(Ragdolly))).playerTagName.gameObject.networkView.viewID);
        Network.RemoveRPCs(((Ragdolly)playerPrefabs[index].GetComponent(typeof(Ragdolly))).FirstPersonCamera.gameObject.networkView.viewID);

        // MeDestrua is sent to the server before Network.Destroy removes the object from all
        // peers.
        playerPrefabs[index].networkView.RPC("MeDestrua", RPCMode.Server);
        Network.Destroy(playerPrefabs[index]);

        playerPrefabs.Remove(playerPrefabs[index]);

        // A player with no vehicle entry leaves these lists unchanged.
        for(i = 0; i < listaCarroPlayerID.Count ; i++)
        {
            if(listaCarroPlayerID[i] == player)
            {
                listaCarroPlayerID.RemoveAt(i);
                playerCarQuantidade.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Returns true if the owner ID is listed, but false when networkEntregadorCarro resolves to
    /// that owner's own avatar. Example: owner 5 is at index 2, so a view resolving to
    /// playerPrefabs[2] gives false and any other view gives true. An owner who is not listed gives
    /// false.
    /// </summary>
    public virtual bool CheckPlayerCarroOnline ( int idDonoCarro, NetworkViewID networkEntregadorCarro )
    {

        int i;
        bool existe = false;

        /*
        *
        *   Regarding to parameter networkEntregadorCarro
        *   When a player joins in a server we check if he have some vehicle out there
        *   9 times out of 10, he will, unfortunately. So this way we also check if it's not him. :) <3
        *
        */
        NetworkView entregador = null;
        GameObject playerPrefab = null;

        entregador = NetworkView.Find(networkEntregadorCarro);
        if(entregador)
        {
            playerPrefab = entregador.gameObject;
            if(playerPrefab)
            {
                for(i = 0; i < listaDono.Count; i++)
                {
                    if(listaDono[i] == idDonoCarro)
                    {
                        if(playerPrefabs[i] == playerPrefab)
                        {
                            return false;
                        }
                        break;
                    }
                }
            }

        }

        for(i = 0; i < listaDono.Count; i++)
        {
            if(listaDono[i] == idDonoCarro)
            {
                existe = true;
                break;
            }
        }

        return existe;
    }

    public virtual void ReceberEnvioNome ( NetworkViewID idTag, NetworkViewID idPlayer, string playername )
    {
         GameObject playerPrefab = null;
         GameObject titulo       = null;
         NetworkView entregador  = null;
         NetworkView entregador2 = null;

         int donoID = 0;

        /*
        *
        *   Let's find the Host/Server/Man behind this
        *
        */
        entregador = NetworkView.Find(idPlayer);

        if(entregador)
        {
            playerPrefab  = entregador.gameObject;

            if(playerPrefab)
            {
                int i2;
                for(i2 = 0; i2 < playerPrefabs.Count; i2++)
                {
                    // There is no break, so the last matching avatar sets the owner. An unmatched
                    // sender leaves donoID at 0.
                    if(playerPrefabs[i2] == playerPrefab)
                        donoID = listaDono[i2];
                }
            }

        }

        /*
        *
        *   Let's find the 3DText Title of this beautiful player
        *
        */
        entregador2 = NetworkView.Find(idTag);

        if(entregador2)
        {
            titulo 	  	  = entregador2.gameObject;

            if(titulo)
            {
                string nomeComID = null;

                // A negative ID is shown as 0.
                if(donoID < 0)
                    donoID = 0;

                // Example: owner 3 and name "p1" give "(3) p1" here and "ID: 3     Nick: p1" in
                // the list.
                nomeComID = "(" + donoID + ") " + playername;

                // The buffered RPC renames the tag on all peers, including peers that join later.
                titulo.networkView.RPC("RenameComID", RPCMode.AllBuffered, nomeComID);
                // The line is recorded only when the tag view is found.
                stringsDaLista.Add("ID: " + donoID + "     " + "Nick: " + playername);
            }
        }


    }

    public virtual void AtualizarPlayers ()
    {
        // The +1 counts the server, which Network.connections does not include.
        totalPlayers = (Network.connections.Length + 1);
        // Sent to all peers, but only clients store the value.
        networkView.RPC("ColetarInformacaoPlayers", RPCMode.All, totalPlayers);
    }

    [RPC]
    public virtual void ColetarInformacaoPlayers ( int totalRecebido )
    {
        if(Network.isClient)
        {
            totalPlayers = totalRecebido;
        }
    }

    [RPC]
    public virtual void PedidoListaCompleta ()
    {
        // Only the server answers, and the cooldown limits this to once per second.
        if(Network.isServer && !cooldown)
        {
            AtualizarPlayers();
            int total = stringsDaLista.Count;
            int i;
            for(i = 0; i < stringsDaLista.Count ; i++)
            {
                // Each line goes out as its own RPC carrying the total, so a client can tell when
                // the last one has arrived.
                networkView.RPC("SincronizarLista", RPCMode.Others, stringsDaLista[i], total);
            }
            cooldown = true;
            Invoke("CoolDown", 1F);
        }
    }

    [RPC]
    public virtual void SincronizarLista ( string stringCompleta, int tamanhoLista )
    {
        if(Network.isClient)
        {
            // The client appends each line and prints the player list once its count equals
            // tamanhoLista, e.g. after the third line when the total is 3.
            stringsDaLista.Add(stringCompleta);
            GameObject menuListaPlayers = null;
            menuListaPlayers = GameObject.Find("GerenciadorListaPlayer");
            if(tamanhoLista == stringsDaLista.Count)
                ((ListaPlayerScript)menuListaPlayers.GetComponent(typeof(ListaPlayerScript))).PrintarInformacoes();
        }
    }

    public virtual void CoolDown ()
    {
        cooldown = false;
    }
}
