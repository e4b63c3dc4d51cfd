/*
 * Drives the main menu and the multiplayer session, and survives scene loads together with
 * clientspawn. UI callbacks switch panels and copy input fields into fields such as nickname,
 * gamename, maxPlayers and the passwords. Creating or joining a server first loads "Mapa 1 - Sol"
 * with a pending flag set. When level index 2 loads, OnLevelWasLoaded finishes the server start or
 * connection, and the network events that follow spawn the player. Failures and disconnects store
 * a message in the SeguraErro object and set loadMenu, so Update returns to "Cena Inicial", where
 * MostrarErro displays that message.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MP_Menu : MonoBehaviour {
	// Multiplayer Gameplay Script
	// This script manages game start up, connections, and out game menus.
	public string gamename = string.Empty;
	private bool disconnecting;
	/// <summary>
	/// refresh and refreshHostList set this flag. While it is true, Update polls the master server
	/// until the poll returns at least one host.
	/// </summary>
	private bool refreshing;
	/// <summary>
	/// Holds the last non-empty host list from the master server, and stays null until a poll
	/// succeeds. Its indices match the button numbers that ShowHosts assigns.
	/// </summary>
	private HostData[] hosts;
	private string nickname1 = string.Empty;
	/// <summary>
	/// Becomes true once level index 2 has loaded. joinIP, ConectarServidor and CriarServidor only
	/// load the map while it is false.
	/// </summary>
	public bool cenaCarregada;
	/// <summary>
	/// Decides whether FinalizarCriacaoServidor registers the server with the master server. Start
	/// sets it true, and ReceberOpcaoLista copies the toggle into it.
	/// </summary>
	public bool aparecerNaLista;
	/// <summary>
	/// Index into hosts of the server picked by CheckSeTemPass or ConectaPorNome.
	/// </summary>
	public int numeroServidor;
	/// <summary>
	/// senhaServidor is sent when joining a server, while password is the one a hosted server
	/// demands from others.
	/// </summary>
	public string senhaServidor = string.Empty;
	public string password = string.Empty;
    /// <summary>
    /// EntraMaxPlayers caps this at 2, and FinalizarCriacaoServidor copies it into
    /// Network.maxConnections.
    /// </summary>
    public int maxPlayers;
    /// <summary>
    /// ReceberMaxVehicles and PreencheAutomatico keep this at no more than 1.
    /// </summary>
    public int maxVehicles;
    public string nomeBuscaServidor = string.Empty;
	public GameObject SeguraErro;
	
	// gameloading options
	public bool aguardandoPraConectar;
	public bool aguardandoPraCriar;   
    /// <summary>
    /// Copy of numeroServidor taken when the map load starts, later passed to FinalizarConexao.
    /// </summary>
    public int servidorEscolhido;
	
	// Player Options
	public GameObject clientspawn; // waypoint to preposition the player
	public GameObject playerPref; // player prefab
	/// <summary>
	/// joinIP sets this when it loads the map for a direct IP connection, so that OnLevelWasLoaded
	/// calls joinIP a second time.
	/// </summary>
	public bool dirrectcon;
	public bool conectado;
	public string nickname = string.Empty; // nick name of the player that will be used while launching the player instance
	public string ip = string.Empty; // default ip, can be overwriten in the inspector
	/// <summary>
	/// Every Network call in this class uses 25001 directly, so this string is not read here.
	/// </summary>
	public string port = "25001"; // default port, can be overwriten in the inspector
	public bool enableGUI = true;
    public GameObject myChar; // refrence to the players character
	public string hostName = string.Empty; // This is the hostName of the master server
	
	// UI
    public GameObject botaoUI; // Botão Servidor listado.
	public GameObject canvas; // Canvas onde vão ser colocados os Botoes.
	public GameObject inputNome; // campo de texto pra digitar o nome de player.
	public GameObject inputNomeServidor;  // campo de texto pra digitar o nome de servidor.
	public GameObject inputBuscaNomeServidor;  // campo de texto pra digitar o nome de servidor.
	public GameObject inputMaxPlayers; // campo de texto pra digitar maximo de players.
	public GameObject inputIP; // campo de texto pra digitar o IP do servidor.
	public GameObject uiSobre; // Tela de título Sobre.
	public GameObject uiVELMETIX; // Tela de título From VELMETIX.
	public GameObject uiListaServidores; // Tela de Lista de Servidores.
	public GameObject uiMenu; // Tela do menu principal.
	public GameObject uiConectar; // Tela de escolher conexão.
	public GameObject uiCriarServidor; // Tela de criação de servidor.
	public GameObject uiConectarPorNome; // Tela de digitação do nome do servidor.
	public GameObject uiConectarPorIp; // Tela de digitação do IP do servidor.
	public GameObject digiteASenhaUI; // Tela de digitação da senha pra entrar no servidor.
	public GameObject textoCarregando; // Tela de carregando.
	public GameObject uiSaida; // Tela de confirmar saída do jogo.
	public GameObject opcaoLista; // Opção de aparecer na lista.
	public GameObject inputSenha; // Campo de texto pra digitar a senha pra entrar.
	public GameObject inputSenhaServidor; // Campo de texto pra digitar a senha do servidor.	
	public GameObject erroServidor; // Erro genérico.
    public GameObject gerenciadorDeOpcoes; // Pega referência pro gerenciador de opções.
    public bool menuLoading; // variavel que evita que carregue o menu mais de uma vez.
    public bool loadMenu; // Gatilho que dispara o carregamento do menu.
    public GameObject instance;
    /// <summary>
    /// Loop counter shared by ConectarServidor, ShowHosts and ConectaPorNome; it holds no meaning
    /// between calls.
    /// </summary>
    public int i;
	
	public virtual void  Start() {
		// Both the menu and the spawn waypoint must survive loading the map scene, because
		// spawnPlayer reads clientspawn's position there.
		DontDestroyOnLoad(gameObject);
		DontDestroyOnLoad(clientspawn);
		// Overrides any inspector value. refresh and FinalizarCriacaoServidor both use this name,
		// so servers hosted here show up in the lists this menu requests.
		hostName = "CLDemob1";
        aparecerNaLista = true;
        // GameObject.Find returns only active objects, so both of these must be active when Start
        // runs.
        gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes2");
		erroServidor = GameObject.Find("ErroServidor");
	}
	
	public virtual void  Update() {
		if(loadMenu){
			// LoadMenu checks loadMenu itself, so the flag is cleared only after the call.
			LoadMenu();
			loadMenu = false;
		}
		if (refreshing) {
			// An empty poll keeps refreshing true and retries on the next frame, so with no
			// registered servers it polls every frame.
			if (MasterServer.PollHostList().Length > 0) {
				refreshing = false;
				hosts = MasterServer.PollHostList();
			}
		}		
	}
	
	public virtual void  joinIP ()  {
		// Both nickname and ip must be filled in, through EntraNick and ReceberIP; otherwise the
		// call does nothing.
		if (nickname!=string.Empty && ip!=string.Empty) {
			// The map is loaded first; OnLevelWasLoaded comes back here to connect.
			if(!cenaCarregada){ HideTodasUI(); dirrectcon = true; Application.LoadLevel("Mapa 1 - Sol"); return; }
			// This is the second pass, reached from OnLevelWasLoaded once cenaCarregada is true.
			// The port is fixed at 25001 and senhaServidor is sent as the password.
			Network.Connect (ip , 25001, senhaServidor);
		}
	}
	
	/// <summary>
	/// Only starts the request, and Update fills hosts later. Code that reads hosts right after
	/// this call therefore sees the previous result.
	/// </summary>
	public virtual void  refresh () {	
		MasterServer.RequestHostList (hostName);
		refreshing = true;	
	}

    /// <summary>
    /// The host, once InitializeServer succeeds, and each joining client spawn their own player
    /// through the same path.
    /// </summary>
    public virtual void OnServerInitialized() {
        spawnPlayer();
    }

    public virtual void OnConnectedToServer() {
        spawnPlayer();
    }
	
	/// <summary>
	/// Either branch stores a message in SeguraErroServidor and sets loadMenu. The message survives
	/// the return to the menu because LoadMenu spares the object named SeguraErro.
	/// </summary>
	public virtual void  OnDisconnectedFromServer ( NetworkDisconnection info )  {
		if (info == NetworkDisconnection.LostConnection) {
			SeguraErro = GameObject.Find("SeguraErro");
			(SeguraErro.GetComponent(typeof(SeguraErroServidor)) as SeguraErroServidor).mensagemErro = "Conexão com o servidor perdida.";
			loadMenu = true;
		} else {
			SeguraErro = GameObject.Find("SeguraErro");
			(SeguraErro.GetComponent(typeof(SeguraErroServidor)) as SeguraErroServidor).mensagemErro = "Conexão com o servidor encerrada.";
			loadMenu = true;
		}
	}
	
    public virtual void OnFailedToConnect(NetworkConnectionError error)
    {
        Debug.Log(error.ToString());
        // Compares the enum value's name, so only NetworkConnectionError.InvalidPassword gets the
        // password message; every other error gets the generic one.
        if (error.ToString() == "InvalidPassword")
        {
            SeguraErro = GameObject.Find("SeguraErro");
            (SeguraErro.GetComponent(typeof(SeguraErroServidor)) as SeguraErroServidor).mensagemErro = "Senha inválida.";
            loadMenu = true;
        }
        else
        {
            SeguraErro = GameObject.Find("SeguraErro");
            (SeguraErro.GetComponent(typeof(SeguraErroServidor)) as SeguraErroServidor).mensagemErro = "Conexão não aceita pelo servidor.";
            loadMenu = true;
        }
    }

    /// <summary>
    /// Destroys every GameObject except those named SeguraErro, this menu included, then loads Cena
    /// Inicial. menuLoading stops this instance from running the teardown twice.
    /// </summary>
    public virtual void LoadMenu(){
        if(loadMenu && !menuLoading){
            menuLoading = true;
            GameObject[] objetos = FindObjectsOfType(typeof(GameObject)) as GameObject[];
            for (int i = 0; i < objetos.Length; i++) {
                if(objetos[i].name != "SeguraErro") Destroy(objetos[i]);
            }
            Application.LoadLevel("Cena Inicial");
        }
    }

    /// <summary>
    /// Runs when level index 1 loads. Each SeguraErro that holds a message has it shown in
    /// ErroServidor, and LimparMensagemErro clears it 5 seconds later. A holder with an empty
    /// message is destroyed.
    /// </summary>
    public virtual void MostrarErro()
    {
        GameObject[] objetos = FindObjectsOfType(typeof(GameObject)) as GameObject[];
        for (int i = 0; i < objetos.Length; i++)
        {
            if (objetos[i].name == "SeguraErro")
            {
                if ((objetos[i].GetComponent(typeof(SeguraErroServidor)) as SeguraErroServidor).mensagemErro != string.Empty)
                {
                    erroServidor = GameObject.Find("ErroServidor");
                    (erroServidor.GetComponent(typeof(Text)) as Text).text = (objetos[i].GetComponent(typeof(SeguraErroServidor)) as SeguraErroServidor).mensagemErro;
                    Invoke("LimparMensagemErro", 5.0f);
                } 
                else
                {
                    Destroy(objetos[i]);
                }
            }
        }
    }

    /// <summary>
    /// When hosting, it removes the master-server listing first. It then destroys every object,
    /// SeguraErro and this one included, before loading Cena Inicial, so no error message carries
    /// over.
    /// </summary>
    public virtual void Desconectar(){
        if (Network.isServer) MasterServer.UnregisterHost();
        Network.Disconnect();
        GameObject[] objetos = FindObjectsOfType(typeof(GameObject)) as GameObject[];
        for (int i = 0; i < objetos.Length; i++) {
            Destroy(objetos[i]);
        }
        Application.LoadLevel("Cena Inicial");
    }

    public virtual void OnPlayerDisconnected(NetworkPlayer player){
        Debug.Log("Clean up after player " + player);
    }

    /// <summary>
    /// Does the same as refresh: it starts a host request, and Update stores the result in hosts.
    /// </summary>
    public virtual void refreshHostList(){
        MasterServer.RequestHostList (hostName);
        refreshing = true;
    }

    public virtual void spawnPlayer(){
        // Network.Instantiate in group 0 creates the car on every connected peer, and this
        // instance keeps its own reference in myChar.
        myChar = Network.Instantiate(playerPref, clientspawn.transform.position, Quaternion.identity, 0) as GameObject; // spawns the instance of the player     
        (GameObject.Find("CarSpawnerIcon").GetComponent(typeof(CarSpawner)) as CarSpawner).MeuPlayer = myChar;
        (GameObject.Find("CarAjustesIcon").GetComponent(typeof(OficinaAjustes)) as OficinaAjustes).MeuPlayer = myChar;
        (GameObject.Find("CarTuningIcon").GetComponent(typeof(OficinaTuning)) as OficinaTuning).MeuPlayer = myChar;
        (GameObject.Find("RaceIcon").GetComponent(typeof(GerenciadorDeCorridas)) as GerenciadorDeCorridas).MeuPlayer = myChar;
        (GameObject.Find("OponentIcon").GetComponent(typeof(GerenciadorDeOponente)) as GerenciadorDeOponente).MeuPlayer = myChar;
        (GameObject.Find("GerenciadorDeOpcoes").GetComponent(typeof(Opcoes)) as Opcoes).MeuPlayer = myChar;
        (GameObject.Find("GerenciadorDeOpcoes2").GetComponent(typeof(Opcoes)) as Opcoes).MeuPlayer = myChar;
        (GameObject.Find("IconeCorridaDeRua").GetComponent(typeof(GerenciadorDeTimeAttack)) as GerenciadorDeTimeAttack).MeuPlayer = myChar;
        // Deactivation comes last because GameObject.Find skips inactive objects. The MeuPlayer
        // assignment above must find OponentIcon while it is still active.
        GameObject.Find("OponentIcon").SetActive(false);
    }

    public virtual void OnMasterServerEvent(MasterServerEvent mse){
        if (mse == MasterServerEvent.RegistrationSucceeded){
        }
    }

    /// <summary>
    /// numero is an index into hosts, the same value ShowHosts stores as meuNumero. The call needs
    /// a nickname and a completed host poll; a protected server opens the password panel instead of
    /// connecting.
    /// </summary>
    public virtual void CheckSeTemPass(int numero){
        if (nickname != string.Empty){
            numeroServidor = numero;             
            if (hosts[numero].passwordProtected) {
		        MostraUIDigiteASenha();
             }else ConectarServidor();
        };
	}
	
	public virtual void ConectarServidor(){
        int length;
        // Removes the server-list buttons before the menu is left.
        GameObject[] items = GameObject.FindGameObjectsWithTag("BotaoLista");
        length = items.Length;
        for (i = 0; i < length; i++) {
            Destroy(items[i]);
        }
		// The actual Network.Connect waits until the map has loaded. OnLevelWasLoaded then passes
		// servidorEscolhido to FinalizarConexao.
		if(!cenaCarregada){
			HideTodasUI();
			aguardandoPraConectar = true;
            servidorEscolhido = numeroServidor;
			Application.LoadLevel("Mapa 1 - Sol");
		}
	}

	/// <summary>
	/// Connects to the host's first listed IP on port 25001, using the password taken by
	/// RecebeSenhaParaEntrar.
	/// </summary>
	public virtual void FinalizarConexao(int numero){
        Network.Connect(hosts[numero].ip[0], 25001, senhaServidor);
	}

	/// <summary>
	/// Removes old BotaoLista buttons and builds one button per entry in hosts. Because refresh
	/// only starts a new request, hosts still holds the last finished poll, and nothing is built
	/// before the first poll completes.
	/// </summary>
	public virtual void ShowHosts () {
		uiMenu.SetActive(false);
		uiListaServidores.SetActive(true);
		int length;
        refresh();
        GameObject[] items = GameObject.FindGameObjectsWithTag("BotaoLista");
        length = items.Length;
        for (i = 0; i < length; i++) {
            Destroy(items[i]);
        }
		if (hosts != null){
			for (i = 0; i < hosts.Length; i++) {
				// Cria a imagem dos servidores.
                GameObject instantiateObj = null;
                // Each button's RespostaBotao gets meuNumero equal to its index in hosts, which is
                // how a click finds its server.
                instantiateObj = Instantiate(botaoUI) as GameObject;
				instantiateObj.transform.SetParent(canvas.transform, false);
				(instantiateObj.GetComponent(typeof(RespostaBotao)) as RespostaBotao).meuNumero = i;
				string temSenha = null;
				if(hosts[i].passwordProtected){
					temSenha = "Sim";
				}
				else{
					temSenha = "Não";
				};
			
				Component[] textos = null;
				textos = instantiateObj.GetComponentsInChildren(typeof(Text));
                // Child Text objects are matched by name: Text takes the server name, Text2 the
                // player count and Text3 whether it has a password.
                for (var j = 0; j < textos.Length; j++)
				{
					if (textos[j].gameObject.name == "Text") (textos[j] as Text).text = " " + hosts[i].gameName;
					// The shown limit is playerLimit minus one. For example, 1 player connected
					// with playerLimit 3 reads "1/2".
					if (textos[j].gameObject.name == "Text2") (textos[j] as Text).text = hosts[i].connectedPlayers + "/" + (hosts[i].playerLimit -1);
					if (textos[j].gameObject.name == "Text3") (textos[j] as Text).text = temSenha;
				}
			}
		}
	}

	/// <summary>
	/// Fills empty inputs with defaults and writes each default back into its field. The nickname
	/// becomes Jogador, the server name Servidor, and maxPlayers becomes 2 when it is zero.
	/// </summary>
	public virtual void PreencheAutomatico(){
		inputNome = GameObject.Find("InputNome");
		if((inputNome.GetComponent(typeof(InputField)) as InputField).text == string.Empty){
			nickname = "Jogador";
			(inputNome.GetComponent(typeof(InputField)) as InputField).text = "Jogador";
		}
		// Preenche automaticamente o Nome do Servidor, Max Players e Vel Máx com Default.
		inputNomeServidor = GameObject.Find("InputNomeServidor");
		if((inputNomeServidor.GetComponent(typeof(InputField)) as InputField).text == string.Empty){
			gamename = "Servidor";
			(inputNomeServidor.GetComponent(typeof(InputField)) as InputField).text = "Servidor";
		}
		inputMaxPlayers = GameObject.Find("InputMaxPlayers");
        if(maxPlayers == 0){
			maxPlayers = 2;
			(inputMaxPlayers.GetComponent(typeof(InputField)) as InputField).text = maxPlayers.ToString();
		}

        GameObject inputMaxVehicles = null;
        inputMaxVehicles = GameObject.Find("InputMaxVehicles");
        // Zero, or anything above 1, becomes 1; for example, 3 is rewritten as 1.
        if (maxVehicles == 0 || maxVehicles > 1) {
            maxVehicles = 1;
            (inputMaxVehicles.GetComponent(typeof(InputField)) as InputField).text = maxVehicles.ToString();
        }
	}
	
	public virtual void EntraNick(){
		inputNome = GameObject.Find("InputNome");
		nickname = (inputNome.GetComponent(typeof(InputField)) as InputField).text;
	}
	
	public virtual void EntraNomeServidor(){
		inputNomeServidor = GameObject.Find("InputNomeServidor");
		gamename = (inputNomeServidor.GetComponent(typeof(InputField)) as InputField).text;
	}

	/// <summary>
	/// For non-numeric text, TryParse leaves maxPlayers at 0, which CriarServidor then rejects.
	/// Values above 2 are cut to 2 and written back, so 5 becomes 2.
	/// </summary>
	public virtual void EntraMaxPlayers(){
		inputMaxPlayers = GameObject.Find("InputMaxPlayers");
		int.TryParse((inputMaxPlayers.GetComponent(typeof(InputField)) as InputField).text, out maxPlayers);
		if(maxPlayers > 2){
			maxPlayers = 2;
			(inputMaxPlayers.GetComponent(typeof(InputField)) as InputField).text = 2.ToString();
		}
	}

	/// <summary>
	/// RecuperaNick runs before the panels switch and SetNick runs after. Since Find only sees
	/// active objects, the nickname reaches the InputNome field of both the old panel and the new
	/// one.
	/// </summary>
	public virtual void VoltaMenuPrincipal(){
		RecuperaNick();
		uiListaServidores.SetActive(false);
		uiConectar.SetActive(false);
		uiCriarServidor.SetActive(false);
		uiSaida.SetActive(false);
        uiSobre.SetActive(false);
        uiVELMETIX.SetActive(false);
		uiMenu.SetActive(true);
        (gerenciadorDeOpcoes.GetComponent(typeof(Opcoes)) as Opcoes).HideOpcoesUI();
        SetNick();
	}
	
	public virtual void VoltaMenuConectar(){
		RecuperaNick();
		uiConectarPorIp.SetActive(false);
		uiConectarPorNome.SetActive(false);
		uiConectar.SetActive(true);
		SetNick();
	}

	public virtual void MostraUIConectar(){
		RecuperaNick();
		uiMenu.SetActive(false);
		uiConectar.SetActive(true);
		SetNick();
	}	

	public virtual void MostrarCriacaoServidor(){
		uiListaServidores.SetActive(false);
		uiCriarServidor.SetActive(true);
		RecuperaNick();
		SetNick();
		PreencheAutomatico();
	}

    public virtual void MostraUIConectarPorNome(){
		RecuperaNick();
		uiConectar.SetActive(false);
		uiConectarPorNome.SetActive(true);
		SetNick();
	}

	public virtual void MostraUIConectarPorIP(){
		RecuperaNick();		
		uiConectar.SetActive(false);
		uiConectarPorIp.SetActive(true);
		SetNick();
	}
	
	public virtual void MostrarUISobre(){
		uiMenu.SetActive(false);
		uiSobre.SetActive(true);
	}

	public virtual void MostrarUILSBR(){
		uiMenu.SetActive(false);
		uiVELMETIX.SetActive(true);
	}

	public virtual void MostraUIDigiteASenha(){	
		uiListaServidores.SetActive(false);
		uiConectar.SetActive(false);
		uiCriarServidor.SetActive(false);
		uiMenu.SetActive(false);
		digiteASenhaUI.SetActive(true);
	}

	/// <summary>
	/// Shows the loading text; each caller sets a pending flag and loads the map right after.
	/// </summary>
	public virtual void HideTodasUI(){	
		uiListaServidores.SetActive(false);
		uiConectar.SetActive(false);
		uiCriarServidor.SetActive(false);
		uiMenu.SetActive(false);
		digiteASenhaUI.SetActive(false);
		textoCarregando.SetActive(true);
	}

	public virtual void ConfirmaSaida(){
		uiListaServidores.SetActive(false);
		uiConectar.SetActive(false);
		uiCriarServidor.SetActive(false);
		uiMenu.SetActive(false);
		digiteASenhaUI.SetActive(false);
		uiSaida.SetActive(true);
	}
	
	public virtual void SairAplicacao(){
		Application.Quit();
	}

	/// <summary>
	/// Needs nickname, gamename and a positive maxPlayers. The server itself starts in
	/// FinalizarCriacaoServidor, after the map has loaded.
	/// </summary>
	public virtual void CriarServidor(){
		if(nickname != string.Empty && gamename != string.Empty && maxPlayers > 0){
			if(!cenaCarregada){
				HideTodasUI();
				aguardandoPraCriar = true;
				Application.LoadLevel("Mapa 1 - Sol");
			}
		}
	}

	public virtual void FinalizarCriacaoServidor(){
        // Security and the incoming password are set before InitializeServer so that they apply to
        // the new server.
        Network.InitializeSecurity();
        Network.incomingPassword = password;
		// Opens the server on port 25001 with room for 32 connections and no NAT punchthrough.
		// maxConnections then lowers that limit to maxPlayers.
		Network.InitializeServer(32, 25001, false);
	    Network.maxConnections = maxPlayers;
		// Listed publicly only when the toggle is on, with no comment.
		if(aparecerNaLista){ MasterServer.RegisterHost(hostName, gamename); }
	}
	
	/// <summary>
	/// Writes the stored nickname into the active InputNome field when both exist; SetNick does
	/// exactly the same.
	/// </summary>
	public virtual void RecuperaNick(){
		inputNome = GameObject.Find("InputNome");
		if (inputNome && nickname != string.Empty) (inputNome.GetComponent(typeof(InputField)) as InputField).text = nickname;
	}

    public virtual void SetNick(){
		inputNome = GameObject.Find("InputNome");
		if (inputNome && nickname != string.Empty) (inputNome.GetComponent(typeof(InputField)) as InputField).text = nickname;
	}

	public virtual void ReceberIP(){
		inputIP = GameObject.Find("InputIPServidor");
		ip = (inputIP.GetComponent(typeof(InputField)) as InputField).text;

	}

	public virtual void ReceberNomeBusca(){
		inputBuscaNomeServidor = GameObject.Find("InputBuscaNomeServidor");
		nomeBuscaServidor = (inputBuscaNomeServidor.GetComponent(typeof(InputField)) as InputField).text;
	}

	public virtual void ReceberOpcaoLista(){
		opcaoLista = GameObject.Find("OpcaoLista");
		aparecerNaLista = (opcaoLista.GetComponent(typeof(Toggle)) as Toggle).isOn;
	}

	public virtual void RecebeSenhaParaEntrar(){
		inputSenha = GameObject.Find("InputSenha");
		senhaServidor = (inputSenha.GetComponent(typeof(InputField)) as InputField).text;
	}

	public virtual void ReceberSenhaServidor(){
		inputSenhaServidor = GameObject.Find("InputSenhaServidor");
		password = (inputSenhaServidor.GetComponent(typeof(InputField)) as InputField).text;
	}

	/// <summary>
	/// Follows the same rule as EntraMaxPlayers but with a cap of 1. Non-numeric text leaves
	/// maxVehicles at 0.
	/// </summary>
	public virtual void ReceberMaxVehicles(){
        GameObject inputMaxVehicles = null;
		inputMaxVehicles = GameObject.Find("InputMaxVehicles");
		int.TryParse((inputMaxVehicles.GetComponent(typeof(InputField)) as InputField).text, out maxVehicles);
		if(maxVehicles > 1){
			maxVehicles = 1;
			(inputMaxVehicles.GetComponent(typeof(InputField)) as InputField).text = "1";
		}
	}

	/// <summary>
	/// Searches the last polled hosts for a gameName exactly equal to nomeBuscaServidor. Only the
	/// first match is used, and finding none does nothing.
	/// </summary>
	public virtual void ConectaPorNome(){
		if(nickname != string.Empty){
			refresh();
			if (hosts != null){
				for (i = 0; i < hosts.Length; i++) {
					if(hosts[i].gameName == nomeBuscaServidor){
						if(!hosts[i].passwordProtected){
							numeroServidor = i; ConectarServidor();
						}
						else{
							numeroServidor = i;
							MostraUIDigiteASenha();
						};
						break;
					}	
				}
			}
		}
	}

	/// <summary>
	/// Level index 2 finishes whichever action is pending. aguardandoPraCriar is cleared here so
	/// that a later load does not start a second server. Level index 1 shows any stored error.
	/// </summary>
	public virtual void  OnLevelWasLoaded ( int level  )  {
		if(level == 2){
			cenaCarregada = true;
			if(aguardandoPraConectar){ FinalizarConexao(servidorEscolhido); }
			if(dirrectcon){ joinIP(); }
			if(aguardandoPraCriar){
				FinalizarCriacaoServidor();
				aguardandoPraCriar = false;
			}
		}
		if(level == 1){
			MostrarErro();
		}
	}

    /// <summary>
    /// Hides the menu panels, then asks the Opcoes component on the object that Start found as
    /// GerenciadorDeOpcoes2 to show its own panel.
    /// </summary>
    public virtual void ShowOpcoes()
    {       
        uiListaServidores.SetActive(false);
        uiConectar.SetActive(false);
        uiCriarServidor.SetActive(false);
        uiMenu.SetActive(false);
		(gerenciadorDeOpcoes.GetComponent(typeof(Opcoes)) as Opcoes).ShowOpcoesUI();
    }

    public virtual void HideOpcoes()
    {   
        uiListaServidores.SetActive(false);
        uiConectar.SetActive(false);
        uiCriarServidor.SetActive(false);
        uiMenu.SetActive(true);
        (gerenciadorDeOpcoes.GetComponent(typeof(Opcoes)) as Opcoes).HideOpcoesUI();
    }

    /// <summary>
    /// MostrarErro schedules this call five seconds after it shows a message.
    /// </summary>
    public virtual void LimparMensagemErro()
    {
		(erroServidor.GetComponent(typeof(Text)) as Text).text = string.Empty;
    }
}
