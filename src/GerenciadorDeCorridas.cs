/*
 * Runs a two-lane drag race start line for networked players, plus a solo timed run. A player
 * within 7 units calls a race, and RPCs give every machine the same creator, opponent and
 * vehicles. Once both lanes are filled, a three-second countdown and light sequence start the
 * race. Update times each lane up to 60 seconds, pays the first finisher and tells the other
 * player they lost. Polling Invoke loops watch how far the local player is from the start, and
 * anyone who leaves or quits their vehicle clears their lane everywhere.
 */
using UnityEngine;

public class GerenciadorDeCorridas : MonoBehaviour {

	/// <summary>
	/// Every child Light of this object turns on when a race is called. They all turn off when the
	/// light sequence starts or lane 1 is cleared.
	/// </summary>
	public GameObject amarelosInicial;
	/// <summary>
	/// A single Light that marks lane 1 (the creator) as staged. amareloAlinhado2 does the same for
	/// lane 2 (the opponent).
	/// </summary>
	public GameObject amareloAlinhado1;
	public GameObject amareloAlinhado2;
	/// <summary>
	/// amarelos3, amarelos4, amarelos5 and then verde light in turn, one second apart, through the
	/// Invoke chain started by IniciarSinaleira.
	/// </summary>
	public GameObject amarelos3;
	public GameObject amarelos4;
	public GameObject amarelos5;
	public GameObject verde;
	/// <summary>
	/// Records whether PlayerToPoint last showed the race menu button, so the button is only
	/// switched when its state changes.
	/// </summary>
	public bool botaoMostrado;
	public GameObject MeuPlayer;
	public GameObject botaoMenuCorrida;
	public GameObject oponentIcon;
	public GameObject vaiUI;
	public GameObject velocidadeTempoUI;
	public GameObject mensagemUI;
	public GameObject oponentPosRef;
	/// <summary>
	/// Keeps the 0.5 s CheckPertoIcone poll alive. When it is cleared, the chain stops at its next
	/// run.
	/// </summary>
	public bool checkAtivado;
	public GameObject marcadorVelocidade1;
	public GameObject marcadorVelocidade2;
	public GameObject marcadorTempo1;
	public GameObject marcadorTempo2;
	/// <summary>
	/// A one-shot start trigger. Update reads it together with corridaPraIniciar and sets it false
	/// once the sequence starts, so the countdown fires a single time.
	/// </summary>
	public bool allset;
	public bool veiculo1Set;
	public bool veiculo2Set;
	public bool emRaceLado1;
	public bool emRaceLado2;
	/// <summary>
	/// Seconds added from Time.deltaTime while a lane is running. Once a value passes 60, that run
	/// counts as not completed.
	/// </summary>
	public float tempoVeiculo1;
	public float tempoVeiculo2;
	public float velocidadeVeiculo1;
	public float velocidadeVeiculo2;
	public GameObject criadorCorrida;
	public GameObject oponente;
	public GameObject veiculo1;
	public GameObject veiculo2;
	/// <summary>
	/// Update reads and clears these flags, then writes that lane's time and speed to its TextMesh
	/// markers.
	/// </summary>
	public bool veiculo1Completou = false;
	public bool veiculo2Completou = false;

	/// <summary>
	/// corridaIniciada marks the two-car phase and is set by IniciarCorrida. While either flag is
	/// true, a new race call is refused.
	/// </summary>
	public bool corridaIniciada;
	public bool corridaPraIniciar;
	public bool veiculo1Correndo;
	public bool veiculo2Correndo;
	public GameObject sensores;
	public GameObject botaoCorrerSozinho;
	/// <summary>
	/// corridaSozinhoIniciada covers the countdown of a solo run. corridaSozinhoAcontecendo is
	/// copied from it in GO and covers the timed part.
	/// </summary>
	public bool corridaSozinhoIniciada;
	public bool corridaSozinhoAcontecendo;
	public float teste;
	
	void Start () {
		// Starts PlayerToPoint after one second. From then on it reschedules itself every second.
		Invoke("PlayerToPoint", 1);
		// Each UI object is looked up by name before it is deactivated, because GameObject.Find
		// does not return inactive objects.
		botaoMenuCorrida = GameObject.Find("BotaoCorrida");
		velocidadeTempoUI = GameObject.Find("VelocidadeTempo");
		botaoMenuCorrida.guiTexture.enabled = false;
		botaoMenuCorrida.SetActive(false);
		vaiUI = GameObject.Find("GO");
		vaiUI.guiText.enabled = false;
		vaiUI.SetActive(false);
		mensagemUI = GameObject.Find("MensagensCorrida");
		mensagemUI.guiText.enabled = false;
		mensagemUI.SetActive(false);
		oponentPosRef = GameObject.Find("OponentPosRef");
		sensores = GameObject.Find ("Sensores");
		botaoCorrerSozinho = GameObject.Find ("BotaoCorrerSozinho");
		botaoCorrerSozinho.SetActive (false);
		botaoCorrerSozinho.guiTexture.enabled = false;
		sensores.gameObject.SetActive (false);
		}
	
	void Update () {

		// Solo run: this needs an existing race call, and the press is read from local input. The
		// countdown ends in GO three seconds later, which is when timing starts.
		if (CrossPlatformInput.GetButtonDown ("CorrerSozinho") && criadorCorrida != null) {

			oponentIcon.SetActive(false);
			SumirRaceMensagem();
			botaoCorrerSozinho.SetActive(false);
			botaoCorrerSozinho.guiTexture.enabled = false;

			CheckPertoIcone();
			corridaSozinhoIniciada = true;
			sensores.gameObject.SetActive (true);

			if(criadorCorrida.networkView.isMine){
				ShowVaiUI();
			}
			
			IniciarSinaleira();

		}

		// Solo timing. Passing 60 s or finishing both reset the creator lane locally so a new call
		// can be made.
		if (corridaSozinhoAcontecendo && veiculo1 != null) {

			if (tempoVeiculo1 > 60){
				veiculo1Correndo = false;

				if(criadorCorrida && criadorCorrida.networkView.isMine) {
					ShowRaceMensagem("Você não completou a puxada!");
				}

				criadorCorrida = null;
				veiculo1 = null;
				veiculo1Set = false;
				tempoVeiculo1 = 0;
				corridaSozinhoIniciada = false;
				corridaSozinhoAcontecendo = false;
				tempoVeiculo1 = 0;
			}
			else {
				tempoVeiculo1 += Time.deltaTime;
			}
			if (veiculo1Completou){

				// F2 formatting keeps two decimals, so 9.876 seconds shows as "9.88".
				marcadorTempo1.GetComponent<TextMesh>().text = tempoVeiculo1.ToString("F2");
				marcadorVelocidade1.GetComponent<TextMesh>().text = velocidadeVeiculo1.ToString("F2");

				if(criadorCorrida.networkView.isMine) {
					MostraTempoVelocidade1();
				}

				veiculo1Completou = false;
				
				
				corridaSozinhoIniciada = false;
				corridaSozinhoAcontecendo = false;
				veiculo1Completou = false;
				veiculo1Correndo = false;
				criadorCorrida = null;
				veiculo1 = null;
				veiculo1Set = false;
				tempoVeiculo1 = 0;
			}		
		}

		// Only the local player can call a race, and only while they are inside a vehicle.
		if (CrossPlatformInput.GetButtonDown("MenuCorrida") && MeuPlayer && MeuPlayer.networkView.isMine && ((UserInterface) MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei != null) {
			
			// Only one call can exist at a time. A running or pending race, or an existing
			// creator, gets a message instead.
			if(!corridaIniciada && !corridaPraIniciar && criadorCorrida == null){
				// The RPC goes to all machines so each one stores the same criadorCorrida and
				// lights lane 1.
				networkView.RPC("SetCriador", RPCMode.All, MeuPlayer.networkView.viewID);
				ShowRaceMensagem("Aguardando oponente");
				checkAtivado = true;
				CheckPertoIcone();
			}else{
				if(corridaIniciada || corridaPraIniciar){
				ShowRaceMensagem("Há uma corrida em andamento!");
			}
			if(criadorCorrida != null){
				ShowRaceMensagem("Já existe uma chamada para correr!");
			}
			}
			
		}
		
		// This runs every frame on every machine until a SetVeiculo1 RPC arrives and sets
		// veiculo1Set. The ID sent is that of the root of the creator's hierarchy.
		if(criadorCorrida && veiculo1 == null  && !veiculo1Set) {
			networkView.RPC("SetVeiculo1", RPCMode.All, criadorCorrida.transform.root.networkView.viewID);
		}
		
		if(oponente && veiculo2 == null  && !veiculo2Set) {
			// veiculo2 is set locally before the RPC, so this machine stops resending on later
			// frames while the RPC is still in flight.
			veiculo2 = ((UserInterface) oponente.GetComponent(typeof(UserInterface))).VeiculoQueEntrei;
			networkView.RPC("SetVeiculo2", RPCMode.All, oponente.transform.root.networkView.viewID);
			AmareloAlinhadoDireita();
		}
		
		// The countdown text and the lights both take three seconds, so IniciarCorrida fires at
		// the same moment as GO shows "VAI!".
		if(criadorCorrida && veiculo1 && veiculo2 && oponente && corridaPraIniciar && allset){
			sensores.gameObject.SetActive (true);
			allset = false;
			
			if(criadorCorrida.networkView.isMine) {
				ShowVaiUI();
			}
			if(oponente.networkView.isMine) {
				ShowVaiUI();
			}
			IniciarSinaleira();
			Invoke("IniciarCorrida", 3);
		}

		// The creator's own machine starts the leave-the-start poll once. If the creator gets out
		// of the vehicle before the race, their call is cleared on every machine.
		if (criadorCorrida) {
			if(!checkAtivado && criadorCorrida.networkView.isMine) {
				checkAtivado = true;
				CheckPertoIcone();
			}
			if(criadorCorrida.networkView.isMine) {
				if (!corridaIniciada && ((UserInterface) MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei == null ){
					networkView.RPC("LimparCriador", RPCMode.All);
					ShowRaceMensagem("Você Saiu do Veículo");
				    checkAtivado = false;
				    CancelInvoke("CheckPertoIcone");
		}

			}
		}
			// The opponent's machine runs the same checks, but starts the poll only once
			// corridaPraIniciar is true.
			if (oponente) {
				if (oponente.networkView.isMine) {
					if(corridaPraIniciar && !checkAtivado) {
						checkAtivado = true;
						CheckPertoIcone();
					}
				}
				if (oponente.networkView.isMine) {
					if (!corridaIniciada && ((UserInterface) MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei == null ){
						networkView.RPC("LimparOponente", RPCMode.All);
						ShowRaceMensagem("Você Saiu do Veículo");
						checkAtivado = false;
						CancelInvoke("CheckPertoIcone");


				}
			}
		}
		// Two-car phase. Each lane runs its own timer and checks for leaving the vehicle on its
		// owner's machine.
		if (corridaIniciada) {

			if (veiculo1Correndo) {
				// Leaving the vehicle mid-race ends lane 1 on every machine through EncerrarLane1.
				if (criadorCorrida.networkView.isMine && criadorCorrida == MeuPlayer && ((UserInterface) MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei == null) {
				networkView.RPC("EncerrarLane1", RPCMode.All);
				ShowRaceMensagem("Você Saiu do Veículo");
				checkAtivado = false;
				CancelInvoke("CheckPertoIcone");
				}
				// Passing 60 s stops the lane. The timer is only zeroed on the owner's machine.
				if (tempoVeiculo1 > 60){
					veiculo1Correndo = false;
		
					if(criadorCorrida.networkView.isMine) {
						ShowRaceMensagem("Você não completou a puxada!");
						tempoVeiculo1 = 0;
					}

				}

				else {
					tempoVeiculo1 += Time.deltaTime;
				}
			}

			if (veiculo2Correndo) {
				if (oponente.networkView.isMine && oponente == MeuPlayer && ((UserInterface) MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei == null) {
				networkView.RPC("EncerrarLane2", RPCMode.All);
				ShowRaceMensagem("Você Saiu do Veículo");
				checkAtivado = false;
				CancelInvoke("CheckPertoIcone");
				}
				if (tempoVeiculo2 > 60){
					veiculo2Correndo = false;
					
					if(oponente.networkView.isMine) {
						ShowRaceMensagem("Você não completou a puxada!");
						tempoVeiculo2 = 0;
					}
				}
				else {
					tempoVeiculo2 += Time.deltaTime;
				}
			}
			if (veiculo1Completou == true){
				marcadorTempo1.GetComponent<TextMesh>().text = tempoVeiculo1.ToString("F2");
				marcadorVelocidade1.GetComponent<TextMesh>().text = velocidadeVeiculo1.ToString("F2");
				
				if(criadorCorrida.networkView.isMine == true) {
					MostraTempoVelocidade1();

					// A lane earns the 250 grana reward only if the other lane is still running
					// when it finishes. In that case the loser's machine is told through the
					// ConvocarPerdedor RPC. If the other lane already timed out, nobody is paid.
					if(veiculo2Correndo == true){
						ShowVencedorUI();
						((UserInterface)criadorCorrida.GetComponent(typeof(UserInterface))).grana =((UserInterface) criadorCorrida.GetComponent(typeof(UserInterface))).grana + 250;
						((UserInterface)criadorCorrida.GetComponent(typeof(UserInterface))).AtualizarGranaUI();
						networkView.RPC ("ConvocarPerdedor1", RPCMode.All);
					}
				}

				veiculo1Completou = false;

				veiculo1Correndo = false;
			}
			if (veiculo2Completou == true){
				marcadorTempo2.GetComponent<TextMesh>().text = tempoVeiculo2.ToString("F2");
				marcadorVelocidade2.GetComponent<TextMesh>().text = velocidadeVeiculo2.ToString("F2");
				
				if(oponente.networkView.isMine == true) {
					MostraTempoVelocidade2();

					if(veiculo1Correndo == true){
						((UserInterface)oponente.GetComponent(typeof(UserInterface))).grana = ((UserInterface) oponente.GetComponent(typeof(UserInterface))).grana + 250;
						((UserInterface)oponente.GetComponent(typeof(UserInterface))).AtualizarGranaUI();
						ShowVencedorUI();
					   networkView.RPC ("ConvocarPerdedor2", RPCMode.All);
					}
				}
				veiculo2Completou = false;
				
				veiculo2Correndo = false;
			}

			// Once both lanes have stopped, whether by finishing, timing out or being cleared, the
			// race ends and every slot is emptied.
			if(veiculo1Correndo == false && veiculo2Correndo == false){
			EncerrarCorrida();
			}
		}
	}
		
	/// <summary>
	/// Polls once per second. It shows or hides the race menu button and the solo button based on
	/// the local player's distance from this object.
	/// </summary>
	public void PlayerToPoint () {
		if(MeuPlayer) {
			float dist = Vector3.Distance(MeuPlayer.transform.position, transform.position);

			// At a distance of 5 with no creator, the menu button appears. If a creator is set
			// later, the next tick hides it.
			if(!(dist > 7) && botaoMostrado == false && criadorCorrida == null){
				botaoMenuCorrida.SetActive(true);
				botaoMenuCorrida.guiTexture.enabled = true;
				botaoMostrado = true;

			}else if(dist >= 7 || criadorCorrida != null){
				if(botaoMostrado) {
					botaoMenuCorrida.guiTexture.enabled = false;
					botaoMenuCorrida.SetActive(false);
					botaoMostrado = false;

				}
			}
			if(!(dist > 7)){
				// The solo button needs an open call, no opponent and no solo run already started.
				if(criadorCorrida != null && botaoCorrerSozinho.activeInHierarchy == false && !corridaSozinhoIniciada && oponente == null){
					botaoCorrerSozinho.SetActive(true);
					botaoCorrerSozinho.guiTexture.enabled = true;
					
				}
			}else if(dist > 7 || oponente != null){
				if(botaoCorrerSozinho.activeInHierarchy) {
					botaoCorrerSozinho.SetActive(false);
					botaoCorrerSozinho.guiTexture.enabled = false;
					
				}
			}
			
		}
		// This reschedules itself even when MeuPlayer is null, so the poll never stops.
		Invoke("PlayerToPoint", 1);
	}
	
	[RPC]
	public void SetCriador(NetworkViewID CriadorID) {
		// Turns the network ID into the creator's GameObject on each machine, then lights the
		// race-called lights and the lane 1 marker.
		NetworkView CriadorView = NetworkView.Find(CriadorID);
		criadorCorrida = CriadorView.gameObject;

		oponentIcon.SetActive(true);

		AmareloAlinhar();
		AmareloAlinhadoEsquerda();
	}
	
	[RPC]
	public void SetVeiculo1(NetworkViewID veiculoID) {
		NetworkView veiculoView = NetworkView.Find(veiculoID);
		veiculo1 = veiculoView.gameObject;
		veiculo1Set = true;
	}
	
	[RPC]
	public void SetVeiculo2(NetworkViewID veiculo2ID) {
		NetworkView veiculo2View = NetworkView.Find(veiculo2ID);
		veiculo2 = veiculo2View.gameObject;
		veiculo2Set = true;
		// With an opponent present, the solo option is withdrawn.
		botaoCorrerSozinho.SetActive(false);
		botaoCorrerSozinho.guiTexture.enabled = false;
	}

				
	[RPC]
	public void EncerrarLane1() {

		ApagaAmareloInicial();
		ApagaAmareloAlinhadoEsquerda();

		CancelInvoke("IniciarCorrida");
		CancelInvoke("Contagem1");
		CancelInvoke("Contagem2");
		CancelInvoke("GO");

		HideVaiUI();
		
		corridaPraIniciar = false;
		veiculo1Correndo = false;
		
		
		criadorCorrida = null;
		veiculo1 = null;
		veiculo1Set = false;
		if(oponente && oponente.networkView.isMine) {
			ShowRaceMensagem("Seu oponente deixou a corrida!");
			oponente = null;
			veiculo2 = null;
			veiculo2Correndo = false;

		}
		oponentIcon.SetActive(false);

	}
	
	[RPC]
	public void EncerrarLane2() {

		ApagaAmareloAlinhadoDireita();

		CancelInvoke("IniciarCorrida");
		CancelInvoke("Contagem1");
		CancelInvoke("Contagem2");
		CancelInvoke("GO");
		
		HideVaiUI();
		
		corridaPraIniciar = false;
		veiculo2Correndo = false;
		
		oponente = null;
		veiculo2Set = false;
		veiculo2 = null;

		
		oponentIcon.SetActive(true);

		if(criadorCorrida.networkView.isMine)
			ShowRaceMensagem("Seu oponente deixou a corrida!");

	}
	
	/// <summary>
	/// The winner text stays for 10 s and the loser text for 5 s. Both reuse the countdown text
	/// object.
	/// </summary>
	public void ShowVencedorUI() {

		vaiUI.SetActive(true);
		vaiUI.guiText.text = "VENCEDOR! +R$250";
		vaiUI.guiText.color = Color.green;
		vaiUI.guiText.enabled = true;
		Invoke("HideVaiUI", 10);
	}

	public void ShowPerdedorUI() {
		vaiUI.SetActive(true);
		vaiUI.guiText.text = "Perdedor +R$0";
		vaiUI.guiText.color = Color.red;
		vaiUI.guiText.enabled = true;
		Invoke("HideVaiUI", 5);
	}

	/// <summary>
	/// Countdown chain: "3", then "2" after 1 s, "1" after 2 s and "VAI!" after 3 s. Each step
	/// schedules the next by name, so CancelInvoke on those names stops it.
	/// </summary>
	public void ShowVaiUI() {
		vaiUI.SetActive(true);
		vaiUI.guiText.color = Color.green;
		vaiUI.guiText.text = "3";
		vaiUI.guiText.enabled = true;
		Invoke("Contagem2", 1);
		
	}
	public void Contagem2() {
		vaiUI.guiText.text = "2";
		Invoke("Contagem1", 1);
	}
	public void Contagem1() {
		vaiUI.guiText.text = "1";
		Invoke("GO", 1);
	}
	/// <summary>
	/// Stops the leave-the-start poll at the start signal and zeroes lane 1's timer. This is what
	/// begins solo timing.
	/// </summary>
	public void GO() {
		vaiUI.guiText.text = "VAI!";
		CancelInvoke("CheckPertoIcone");
		Invoke("HideVaiUI", 1);
		tempoVeiculo1 = 0;
		corridaSozinhoAcontecendo = corridaSozinhoIniciada;
	}
	public void HideVaiUI() {
		vaiUI.guiText.enabled = false;
		vaiUI.SetActive(false);
	}

	
	/// <summary>
	/// Invoked three seconds after the start sequence. It puts both lanes into the running state
	/// and stops the start-line poll.
	/// </summary>
	public void IniciarCorrida() {
		tempoVeiculo1 = 0;
		tempoVeiculo2 = 0;
		veiculo1Correndo = true;
		veiculo2Correndo = true;
		corridaIniciada = true;
		corridaPraIniciar = false;
		checkAtivado = false;
		CancelInvoke("CheckPertoIcone");
	}

	/// <summary>
	/// Each message hides itself after 5 s.
	/// </summary>
	public void ShowRaceMensagem(string mensagem) {
		
		mensagemUI.SetActive(true);
		mensagemUI.guiText.text = mensagem;
		mensagemUI.guiText.enabled = true;
		Invoke("SumirRaceMensagem", 5);
	}

	public void SumirRaceMensagem() {
		
		mensagemUI.guiText.enabled = false;
		mensagemUI.SetActive(false);
	}
	
	public void HideRaceMensagem() {
		
		mensagemUI.SetActive(false);
		mensagemUI.guiText.enabled = false;
	}


	[RPC]
	public void LimparCriador() {
		corridaPraIniciar = false;
		CancelInvoke("IniciarCorrida");
		criadorCorrida = null;
		veiculo1 = null;
		veiculo1Set = false;
		oponentIcon.SetActive(false);
		ApagaAmareloInicial();
		ApagaAmareloAlinhadoEsquerda();
		
	}
	
	[RPC]
	public void LimparOponente() {
		corridaPraIniciar = false;
		CancelInvoke("IniciarCorrida");
		oponente = null;
		veiculo2 = null;
		veiculo2Set = false;
		ApagaAmareloAlinhadoDireita();
	}

	/// <summary>
	/// Before any race or solo timing begins, this ends the local player's lane once they are more
	/// than 7 units from their start. The creator is measured from this object and the opponent
	/// from oponentPosRef. It polls every 0.5 s while checkAtivado is true.
	/// </summary>
	public void CheckPertoIcone(){
		if(!corridaIniciada && corridaSozinhoAcontecendo == false){
			if(criadorCorrida == MeuPlayer && criadorCorrida.networkView.isMine){
				float dist = Vector3.Distance(criadorCorrida.transform.position, transform.position);
				
				if (dist > 7){
					networkView.RPC("EncerrarLane1", RPCMode.All);
					ShowRaceMensagem("Você Deixou a Largada!");
					if (corridaSozinhoIniciada) {
						corridaSozinhoIniciada = false;
						
					}
					checkAtivado = false;
					CancelInvoke("CheckPertoIcone");
				}
			}
			if(oponente == MeuPlayer && oponente.networkView.isMine){
				float dist = Vector3.Distance(oponente.transform.position, oponentPosRef.transform.position);
				
				if (dist > 7){
					networkView.RPC("EncerrarLane2", RPCMode.All);
					ShowRaceMensagem("Você Deixou a Largada!");
					checkAtivado = false;
					CancelInvoke("CheckPertoIcone");
				}
			}
		}
		if (checkAtivado) {
			Invoke("CheckPertoIcone", 0.5f);
		}
	}
	
	/// <summary>
	/// Empties both lanes and turns off the sensors. Timers and completion flags are left as they
	/// are.
	/// </summary>
	public void EncerrarCorrida(){
		
		corridaIniciada = false;
		
		criadorCorrida = null;
		oponente = null;
		veiculo1Set = false;
		veiculo2Set = false;
		veiculo1 = null;
		veiculo2 = null;
		
		sensores.gameObject.SetActive (false);
		
	}

	// Funcao pra alinhar todos os amarelos
	public void AmareloAlinhar() {
		Component[] lights = amarelosInicial.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = true;	}
	}
	// Funcao pra apagar todos os amarelos
	public void ApagaAmareloInicial() {
		Component[] lights = amarelosInicial.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = false;
		}
	}
	// Funcao pra alinhar os amarelos da esquerda
	public void AmareloAlinhadoEsquerda() {
		amareloAlinhado1.GetComponent<Light>().enabled = true;
		
	}
	// Funcao pra apagar os amarelos da esquerda
	public void ApagaAmareloAlinhadoEsquerda() {
		amareloAlinhado1.GetComponent<Light>().enabled = false;
	}
	public void AmareloAlinhadoDireita() {
		amareloAlinhado2.GetComponent<Light>().enabled = true;
		
	}
	public void ApagaAmareloAlinhadoDireita() {
		amareloAlinhado2.GetComponent<Light>().enabled = false;
	}
	/// <summary>
	/// Light chain: amarelos3 lights at 0 s, amarelos4 at 1 s, amarelos5 at 2 s and the green at 3
	/// s. The green goes out at 6 s.
	/// </summary>
	public void IniciarSinaleira () {
		ApagaAmareloInicial();
		Component[] lights = amarelos3.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = true; 
		} Invoke("SegundoAmarelo", 1);
	}
	public void SegundoAmarelo () {
		Component[] lights = amarelos3.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = false; 
		}
		lights = amarelos4.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = true; 
		} 
		Invoke("TerceiroAmarelo", 1);
	}
	public void TerceiroAmarelo () {
		Component[] lights = amarelos4.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = false; 
		}
		lights = amarelos5.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = true; 
		} Invoke("LuzVerde", 1);
	}
	public void LuzVerde () {
		Component[] lights = amarelos5.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = false; 
		}lights = verde.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = true; } 

		Invoke("ApagarLuzVerde", 3);


	}
	public void ApagarLuzVerde () {
		Component[] lights = verde.GetComponentsInChildren(typeof(Light));
		foreach (Light l in lights) { l.enabled = false; }
		
	}

	public void MostraTempoVelocidade1() {
		// A speed of 123.456 and a time of 9.876 give "Velocidade: 123.46km/h" and "Tempo: 9.88s"
		// on two lines.
		velocidadeTempoUI.GetComponent<GUIText>().text = "Velocidade: "+ velocidadeVeiculo1.ToString("F2") + "km/h" + "\n"+ "Tempo: "+ tempoVeiculo1.ToString("F2") + "s";
		velocidadeTempoUI.GetComponent<GUIText>().enabled = true;
		Invoke("SumirTempoVelocidade1", 10);
	}

	public void SumirTempoVelocidade1() {
		velocidadeTempoUI.GetComponent<GUIText>().enabled = false;
		
	}
	
	public void MostraTempoVelocidade2() {
		velocidadeTempoUI.GetComponent<GUIText>().text = "Velocidade: "+ velocidadeVeiculo2.ToString("F2") + "km/h" + "\n"+ "Tempo: "+ tempoVeiculo2.ToString("F2") + "s";
		velocidadeTempoUI.GetComponent<GUIText>().enabled = true;
		Invoke("SumirTempoVelocidade2", 10);
	}
	
	public void SumirTempoVelocidade2() {
		velocidadeTempoUI.GetComponent<GUIText>().enabled = false;
		
	}


	[RPC]
	public void ConvocarPerdedor1 () {

		if(oponente.networkView.isMine) {
		ShowPerdedorUI();
		}
		
}
	[RPC]
	public void ConvocarPerdedor2 () {

		if(criadorCorrida.networkView.isMine) {
			ShowPerdedorUI();
		}
		
	}
}
