using UnityEngine;
using System.Collections;

/// <summary>
/// Vehicle-side component. Its RPCs run on every peer that holds this car's NetworkView, and every
/// root lookup assumes CarInput, CarDrivetrain and a "CarTagName" child.
/// </summary>
[System.Serializable]
public class EnterExit : MonoBehaviour{
	
	public bool AcabouDeEntrar;
	public float speed;
	public CarGUIDisable GUIscript;
	public int RotTipo;
	public GameObject humanoInside;
	public bool TriggerSET;
	public bool CheckRag;
	public int cameraStates;
	public Transform Player;
	public GameObject vehicleCam;
	public GameObject LigaCarro;
	public bool SaiuMandado;
	public GameObject agulhaVelo;
	public GameObject agulhaTaco;
	public GameObject barraNitro;
	public GameObject nitroButton;
	public GameObject tSteer;
	public Transform vehicleCameraTarget;
	public GameObject interiorCamera;
	public GameObject interiorCamera2;
	public GameObject rearCamera;
	public GameObject vehicle;
	public GameObject reseto;
	public GameObject handbrake;
	public Transform GetOutPosition;
	private bool opened;
	private float waitTime = 1;
	private bool temp;
	public GameObject mainCamera;
	public GameObject Label;
	public bool inprocessEntrou;
	public GameObject cameraButton;
	public GameObject horn;
	public GameObject nextCamera;
	public bool InprocessSaida;
	public GameObject MyBoneco;
	public GameObject Ragdoll;
	public GameObject hips;
	public GameObject ragDollCamera;
	public NetworkViewID NetID;
	public NetworkView view;
	public int TudoComplete;
	public bool SaiaDoVeiculo;
	public GameObject handbrakeTexture;
	public GameObject handbrakeTexture2;
	public GameObject BotaoSaida;
	public GameObject velocimetro;
	public GameObject velocimetroDigital;
	public GameObject cambioDigital;
	public GameObject cambioCima;
	public GameObject cambioBaixo;
	public GameObject indicadorCambio;
	public GameObject tacometro;
	public GameObject gerenciadorDeOpcoes;
	public float fatorVisao;
	
	
	public void Start (){
		gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
		
		nextCamera = GameObject.Find("NextCamera");
		tSteer = GameObject.Find("TiltSteerInput");
		vehicleCam = GameObject.FindWithTag("MainCamera");
		LigaCarro = GameObject.Find("LigaCarro");
		cameraButton = GameObject.Find("CameraMovement");
		reseto = GameObject.Find("Resetator");
		handbrake = GameObject.Find("Handbrak");
		mainCamera = GameObject.Find("MainCamera");
		horn = GameObject.Find("HornButton");
		handbrakeTexture = GameObject.Find("Handbrak").GetComponent<HandbButtonDown>().ImagemAlavanca;
		handbrakeTexture2 = GameObject.Find("Handbrak").GetComponent<HandbButtonDown>().Apoio;
		BotaoSaida = GameObject.Find("SaiCarro");
		// GUIscript must be fetched before the gauge fields below, which are copied from it.
		GUIscript = mainCamera.GetComponent<CarGUIDisable>();
		
		velocimetro = GUIscript.velocimetro;
		velocimetroDigital = GUIscript.velocimetroDigital;
		cambioDigital = GUIscript.cambioDigital;
		cambioCima = GUIscript.cambioCima;
		cambioBaixo = GUIscript.cambioBaixo;
		indicadorCambio = GUIscript.indicadorCambio;
		agulhaVelo = GUIscript.agulha;
		agulhaTaco = GUIscript.agulhaTaco;
		tacometro = GUIscript.tacometro;	
		
		// Interior and rear cameras start off, so the main camera renders until another is chosen.
		interiorCamera.camera.enabled = false;
		interiorCamera2.camera.enabled = false;
		rearCamera.camera.enabled = false;
		
		fatorVisao = gerenciadorDeOpcoes.GetComponent<Opcoes>().fatorView;
		
		// Unlike ReloadFatorVisao, the start-up value is applied without the lower bound.
		interiorCamera.camera.farClipPlane = fatorVisao;
		interiorCamera2.camera.farClipPlane = fatorVisao;
		rearCamera.camera.farClipPlane = fatorVisao;
	}
	
	/// <summary>
	/// Started on the entering player's machine (CameraControl.TargetPass): the player NetID rides
	/// in this car, with the driving HUD shown, until the exit button sets SaiaDoVeiculo, then
	/// steps out at GetOutPosition.
	/// </summary>
	public IEnumerator Action() {
		networkView.RPC("FuckIn", RPCMode.All);
		networkView.RPC("ControlsEnable", RPCMode.All);
		PainelDeDirecao(true);
		SaiaDoVeiculo = false;
		while (!SaiaDoVeiculo) {
			yield return null;
			if (CrossPlatformInput.GetButtonDown("SaiCarro"))
				SaiaDoVeiculo = true;
		}
		SaiaDoVeiculo = false;
		Player.position = GetOutPosition.position;
		networkView.RPC("FuckOut", RPCMode.All);
		networkView.RPC("ControlsDisable", RPCMode.All);
		PainelDeDirecao(false);
	}
	
	/// <summary>
	/// Every machine seats the player NetID (set by TargetPass) in this car, as its child.
	/// </summary>
	[RPC]
	public void FuckIn(){
		Player = NetworkView.Find(NetID).transform;
		Player.GetComponent<UserInterface>().VeiculoQueEntrei = transform.root.gameObject;
		Player.GetComponent<UserInterface>().EmVeiculo = true;
		Player.GetComponent<GerenciadorDeStunt>().VeiculoQueEntrei = transform.root.gameObject;
		Player.position = transform.position;
		Player.parent = transform.root;
		inprocessEntrou = true;
	}
	
	[RPC]
	public void FuckOut(){
		
		transform.root.Find("CarTagName").GetComponent<TextMesh>().text = "";
		if(Player){
		Player.GetComponent<Ragdolly>().AcabouDeSair = true;
		Player.parent = null;
		Player.GetComponent<UserInterface>().VeiculoQueEntrei = null;
		Player.GetComponent<UserInterface>().EmVeiculo = false;
		Player.GetComponent<GerenciadorDeStunt>().VeiculoQueEntrei = null;
		Player.GetComponent<GerenciadorDeStunt>().cancelarInvoke = true;
		}
		Player = null;
		InprocessSaida = true;
		// Counts exit RPCs received, so repeated calls keep increasing it.
		TudoComplete += 1;
	}
	
	[RPC]
	public void ControlsEnable(){
		// Input and drivetrain flags are always switched together.
		transform.root.gameObject.GetComponent<CarInput>().controlsEnabled1 = true;
		transform.root.gameObject.GetComponent<CarDrivetrain>().controlsEnabled = true;
		
	}
	
	[RPC]
	public void ControlsDisable(){
		transform.root.gameObject.GetComponent<CarInput>().controlsEnabled1 = false;
		transform.root.gameObject.GetComponent<CarDrivetrain>().controlsEnabled = false;
		
	}
	
	
	public void AtivarBoneco (){
		
		if(Player)
			humanoInside.SetActive(true);
	}

	
	public void DesativarBoneco (){
		humanoInside.SetActive(false);
	}

	public void EnableNitroUI (){
	    barraNitro = mainCamera.GetComponent<CarGUIDisable>().nitroBar;
	    nitroButton = mainCamera.GetComponent<CarGUIDisable>().botaoNitro;
		barraNitro.SetActive(true);
		nitroButton.SetActive(true);
		barraNitro.GetComponent<NitroBarScript>().carroAMonitorar = transform.root.gameObject;
		mainCamera.GetComponent<CarGUIDisable>().EnableNitroUI();
	}

	/// <summary>
	/// The driver's HUD: the gauges, gear lever and driving buttons while driving, with the steering
	/// layout that the options say and the nitro when the car has it; the reset button on foot.
	/// </summary>
	void PainelDeDirecao(bool dirigindo){
		foreach (GameObject g in new GameObject[] { velocimetro, velocimetroDigital, cambioDigital, cambioCima, cambioBaixo, indicadorCambio, agulhaVelo, agulhaTaco, tacometro })
			g.SetActive(dirigindo);
		// The buttons found by name stay active, so that cars spawned later still find them.
		foreach (GameObject g in new GameObject[] { BotaoSaida, horn, cameraButton, nextCamera, LigaCarro, tSteer, handbrakeTexture, handbrakeTexture2 })
			g.guiTexture.enabled = dirigindo;
		reseto.guiTexture.enabled = !dirigindo;
		// Back in a car, the options show the arrows or the tilt layout again.
		GUIscript.DesabilitarSteer();
		gerenciadorDeOpcoes.GetComponent<Opcoes>().ReloadTiltOption();
		if (dirigindo && transform.root.GetComponent<CarDrivetrain>().temNitro)
			EnableNitroUI();
		else {
			GUIscript.nitroBar.SetActive(false);
			GUIscript.botaoNitro.SetActive(false);
		}
	}

	//Esta função atualiza o fator de view que é armazenado no gerenciador de opcoes. 
	//Isso em caso do jogador mudar as opcões no meio de uma partida
	public void ReloadFatorVisao (){
		
		fatorVisao = gerenciadorDeOpcoes.GetComponent<Opcoes>().fatorView;
		// Values of 50 or less keep the old clip planes, e.g. 40 is stored in fatorVisao but the
		// cameras keep their previous distance.
		if (fatorVisao <= 50)
			return;
		interiorCamera.camera.farClipPlane = fatorVisao;
		interiorCamera2.camera.farClipPlane = fatorVisao;
		rearCamera.camera.farClipPlane = fatorVisao;
	}


	/// <summary>
	/// Interiors were turned off while driving: the exterior camera takes over from the interior
	/// and rear cameras.
	/// </summary>
	public void ForcaCameraExterna(){
		interiorCamera.camera.enabled = false;
		interiorCamera2.camera.enabled = false;
		rearCamera.camera.enabled = false;
		vehicleCam.camera.enabled = true;
	}

	public void ForceOutCar(){
		GameObject gerenciadorDeViews = GameObject.Find("GerenciadorDeViews");
		// AllBuffered also reaches players who join later; this car's viewID identifies which
		// enter RPCs to clear.
		gerenciadorDeViews.networkView.RPC("ClearEnterRPCS",RPCMode.AllBuffered,gameObject.networkView.viewID);
		opened = false;
		temp = false;
		Player = null;
		view = null;
		if(humanoInside)
			humanoInside.SetActive(false);
		transform.root.Find("CarTagName").gameObject.GetComponent<CarNames>().ClearNameVehicle();
		// Set directly rather than through ControlsDisable, so only this instance changes.
		transform.root.gameObject.GetComponent<CarInput>().controlsEnabled1 = false;
		transform.root.gameObject.GetComponent<CarDrivetrain>().controlsEnabled = false;
	}
}
