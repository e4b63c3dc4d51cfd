/*
 * Keeps the game's options on an object that survives scene loads: view distance, texture quality,
 * deconstruction distance, anisotropic filtering, anti-aliasing, interiors, in-car figures, wheel
 * smoke, and tilt or arrow steering. It also opens and closes the options panel from Escape, the
 * Opiciones button or UI calls. Each Reload or Change method reads one toggle or slider, stores
 * the value in a field and applies it to QualitySettings, the cameras or every object tagged
 * Carro. After a scene load, an instance not named GerenciadorDeOpcoes2 copies its fields from the
 * one that is, sets its own controls to match and disables that instance.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Opcoes : MonoBehaviour {
	
    /// <summary>
    /// While this is null, steps that use the player's UserInterface, DistanciaObjetos or the first
    /// person camera are skipped.
    /// </summary>
    public GameObject MeuPlayer;
    public bool tiltSteer;
	public GameObject[] carros;
	public GameObject mainCamera;
	public GameObject[] humanosInside;
	/// <summary>
	/// This is the far clip distance; ChangeViewDistance sets it to the slider value times 1300,
	/// never below 50.
	/// </summary>
	public float fatorView;
	/// <summary>
	/// Holds 0, 1 or 2; ChangeTextureQuality maps these to masterTextureLimit 3, 1 and 0.
	/// </summary>
	public int qualidadeTexturas;
	
	public bool bonecosInside;
	public bool filtroAnistropico;
	public bool antiAliasing;
	public bool interioresHabilitado;
	public bool fumacaHabilitada;
	/// <summary>
	/// This is the raw value of the deconstruction slider, stored unscaled.
	/// </summary>
	public float fatorDesconstrucao;
	public GameObject botaoFumaca;
    public GameObject botaoBoneco;
    public GameObject botaoInterior;
    public GameObject botaoTilt;
    public GameObject botaoSetas;
	
	public Slider sliderView;
	public Slider textureSlider;
	public GameObject sliderObject;
    public GameObject botaoFiltro;
    public GameObject botaoAntiAliasing;
	public GameObject textureSliderObject;	
	
	public GameObject desconstrucaoSliderObject;
    public Slider desconstrucaoSlider;
    public GameObject opcoesUI;
    public GameObject firstPersonCamera;
    public GameObject turnSwipe;//TurnSwipe
    public GameObject upDown;//UpDown
    public GameObject gerenciadorCena1;
    public GameObject botaoPainelAdmin;
	
    // Awake, not Start: OnLevelWasLoaded runs between the two and copies the menu's choices over
    // these defaults.
	void Awake () {
        // Keeps Update and networking running while the application is in the background.
        Application.runInBackground = true;
        // The screen may dim after 60 seconds without input.
        Screen.sleepTimeout = 60;
        // Anti-aliasing starts off and anisotropic filtering forced on, matching the antiAliasing
        // = false and filtroAnistropico = true defaults set below.
        QualitySettings.antiAliasing = 0;
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
        mainCamera = GameObject.Find("MainCamera");
		// The object persists across scene loads, so it meets any Opcoes placed in the next scene,
		// and OnLevelWasLoaded then reconciles the two.
		DontDestroyOnLoad(gameObject);
		// These values are only stored here; masterTextureLimit and the camera's far clip plane
		// keep their current settings until ChangeTextureQuality or ChangeViewDistance runs.
		qualidadeTexturas = 2;	
		fatorView = 300;
        tiltSteer = false;
        bonecosInside = true;
        interioresHabilitado = true;
        filtroAnistropico = true;
        antiAliasing = false;
        fumacaHabilitada = true;
        if (opcoesUI)
            opcoesUI.SetActive(false);
	}
	
	/// <summary>
	/// Looks the controls up by scene object name. GameObject.Find returns only active objects, so
	/// any control hidden at call time comes back null, and each Slider is read only when its
	/// object was found.
	/// </summary>
	void BuscaBotoes()
    {
        sliderObject = GameObject.Find("ViewSlider");
        textureSliderObject = GameObject.Find("TextureSlider");
        desconstrucaoSliderObject = GameObject.Find("DesconstrucaoSlider");
        if(sliderObject)
            sliderView = (Slider)sliderObject.GetComponent(typeof(Slider));
        if (textureSliderObject)
            textureSlider = (Slider)textureSliderObject.GetComponent(typeof(Slider));
        if (desconstrucaoSliderObject)
            desconstrucaoSlider = (Slider)desconstrucaoSliderObject.GetComponent(typeof(Slider));
        botaoFumaca = GameObject.Find("BotaoFumaca");
        botaoBoneco = GameObject.Find("BotaoBoneco");
        mainCamera = GameObject.Find("MainCamera");
        botaoInterior = GameObject.Find("BotaoInterior");
        botaoTilt = GameObject.Find("BotaoTilt");
        botaoSetas = GameObject.Find("BotaoSetas");
        turnSwipe = GameObject.Find("Turn Swipe Touchpad");
        upDown = GameObject.Find("UpDown");
    }

    public void ShowOpcoesUI()
    {
        // These are looked up again on each opening, before the panel hides them, because
        // GameObject.Find cannot reach them once they are inactive; closing then reuses these
        // cached references.
        turnSwipe = GameObject.Find("Turn Swipe Touchpad");
        upDown = GameObject.Find("UpDown");
        opcoesUI.SetActive(true);
        // Only turnSwipe is checked, so upDown is expected to exist whenever turnSwipe does.
        if(turnSwipe)
        {
            turnSwipe.SetActive(false);
            upDown.SetActive(false);
        }
        // The admin panel button appears only on the server; opcoesUI must always be assigned, and
        // botaoPainelAdmin must be assigned on the server.
        if (Network.isServer)
            botaoPainelAdmin.SetActive(true);
    }

    public void HideOpcoesUI()
    {
        // When the panel is already closed, the panel and touchpads are left alone, but
        // botaoPainelAdmin is still hidden if it is set.
        if (opcoesUI.activeInHierarchy)
        {
            opcoesUI.SetActive(false);
            if (turnSwipe)
            {
                turnSwipe.SetActive(true);
                upDown.SetActive(true);
            }
        }
        if (botaoPainelAdmin)
            botaoPainelAdmin.SetActive(false);
    }

    void Update()
    {
        // Both are reset every frame, so the cursor stays visible and unlocked while this
        // component is enabled.
        Screen.showCursor = true;
        Screen.lockCursor = false;
        // Escape toggles the panel. Opening re-finds the touchpads, hides them and, on the server,
        // shows the admin button; closing restores the cached touchpads and hides the admin
        // button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (opcoesUI.activeInHierarchy)
            {
                opcoesUI.SetActive(false);
                if (turnSwipe)
                {
                    turnSwipe.SetActive(true);
                    upDown.SetActive(true);
                }
                botaoPainelAdmin.SetActive(false);
            }
            else
            {
                opcoesUI.SetActive(true);
                turnSwipe = GameObject.Find("Turn Swipe Touchpad");
                upDown = GameObject.Find("UpDown");

                if (turnSwipe)
                {
                    turnSwipe.SetActive(false);
                    upDown.SetActive(false);
                }
                if (Network.isServer)
                    botaoPainelAdmin.SetActive(true);
            }
        }
        
        // The Opiciones button from CrossPlatformInput toggles the panel in the same way as
        // Escape; both checks run every frame.
        if (CrossPlatformInput.GetButtonDown("Opiciones"))
        {
            if (opcoesUI.activeInHierarchy)
            {
                opcoesUI.SetActive(false);
                if (turnSwipe)
                {
                    turnSwipe.SetActive(true);
                    upDown.SetActive(true);
                }
                botaoPainelAdmin.SetActive(false);
            }
            else
            {
                opcoesUI.SetActive(true);
                turnSwipe = GameObject.Find("Turn Swipe Touchpad");
                upDown = GameObject.Find("UpDown");

                if (turnSwipe)
                {
                    turnSwipe.SetActive(false);
                    upDown.SetActive(false);
                }
                if (Network.isServer)
                    botaoPainelAdmin.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Unlike HideOpcoesUI, this hides botaoPainelAdmin only when the panel was open.
    /// </summary>
    public void CloseOptions()
    {
        if (opcoesUI.activeInHierarchy)
        {
            opcoesUI.SetActive(false);
            if (turnSwipe)
            {
                turnSwipe.SetActive(true);
                upDown.SetActive(true);
            }
            botaoPainelAdmin.SetActive(false);
        }
    }

	public void ReloadBonecoOption(){
		
        bonecosInside = botaoBoneco.GetComponent<Toggle>().isOn;
        
		if(bonecosInside == true){
			// Every object tagged Carro must have an EnterExit on itself or on a child; when no
			// cars are found, only the field changes.
			carros = GameObject.FindGameObjectsWithTag("Carro");
			for(int i = 0; i < carros.Length; i++)
            	((EnterExit)carros[i].GetComponentInChildren(typeof(EnterExit))).AtivarBoneco();
		}
		else{
			carros = GameObject.FindGameObjectsWithTag("Carro");
			for(int i = 0; i < carros.Length; i++)
                ((EnterExit)carros[i].GetComponentInChildren(typeof(EnterExit))).DesativarBoneco();
		}
	}

    public void ReloadTiltOption()
    {
        // Arrows are checked before tilt, so tilt wins when both toggles are on; when neither is
        // on, tiltSteer keeps its previous value.
        if (botaoSetas.GetComponent<Toggle>().isOn)
            tiltSteer = false;
        if (botaoTilt.GetComponent<Toggle>().isOn)
            tiltSteer = true;


        // Every Carro must carry a CarInput, and each one gets ReloadOpcoes before the on-screen
        // controls are switched.
        carros = GameObject.FindGameObjectsWithTag("Carro");
        for (int i = 0; i < carros.Length; i++)
            ((CarInput)carros[i].GetComponent(typeof(CarInput))).ReloadOpcoes();
        // Arrow mode runs only when MeuPlayer is set: HabilitarSteer also needs the player to be
        // in a vehicle, while PedalFreioSteer runs either way. Tilt mode runs only when mainCamera
        // is set.
        if (tiltSteer == false)
        {
            if(MeuPlayer)
            {
                if (((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei != null)
                    ((CarGUIDisable)mainCamera.GetComponent(typeof(CarGUIDisable))).HabilitarSteer();
                ((CarGUIDisable)mainCamera.GetComponent(typeof(CarGUIDisable))).PedalFreioSteer();
            }
        }
        else if(mainCamera)
        {
            ((CarGUIDisable)mainCamera.GetComponent(typeof(CarGUIDisable))).DesabilitarSteer();
            ((CarGUIDisable)mainCamera.GetComponent(typeof(CarGUIDisable))).PedalFreioTilt();
        }
    }
	
	public void ReloadAnistropic(){
	
		filtroAnistropico = botaoFiltro.GetComponent<Toggle>().isOn;
        // True forces anisotropic filtering on for all textures; false disables it for all.
        if (filtroAnistropico == true)
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
        else
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
	}
	
	public void ReloadAntiAliasing(){
		
		antiAliasing = botaoAntiAliasing.GetComponent<Toggle>().isOn;
        // A value of 2 means 2x multisampling; 0 turns anti-aliasing off.
        if (antiAliasing == true)
            QualitySettings.antiAliasing = 2;
        else
            QualitySettings.antiAliasing = 0;
	}
	
	public void ReloadInteriores(){
		
		interioresHabilitado = botaoInterior.GetComponent<Toggle>().isOn;
		
		carros = GameObject.FindGameObjectsWithTag("Carro");

        // Only cars with a Desnecessaurus are updated, and those cars must also carry a
        // GerenciadorDeTuning: off calls ForcaVidroEscuro, on calls RetornaVidro.
        if(carros.Length > 0){
            for (int i = 0; i < carros.Length; i++)
                if (carros[i].GetComponent<Desnecessaurus>())
                {
                    ((Desnecessaurus)carros[i].GetComponent(typeof(Desnecessaurus))).interioresHabilitado = interioresHabilitado;
                    if (interioresHabilitado == false)
                        ((GerenciadorDeTuning)carros[i].GetComponent(typeof(GerenciadorDeTuning))).ForcaVidroEscuro();
                    else
                        ((GerenciadorDeTuning)carros[i].GetComponent(typeof(GerenciadorDeTuning))).RetornaVidro();

                }
            // With interiors off and the player in a vehicle, EnterExit forces the external
            // camera; this step is reached only when at least one Carro exists.
            if (interioresHabilitado == false)
                if (MeuPlayer && ((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei != null)
                    ((EnterExit)((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei.GetComponentInChildren(typeof(EnterExit))).ForcaCameraExterna();
        }
	}
	
	public void ReloadFumaca(){
		
        fumacaHabilitada = botaoFumaca.GetComponent<Toggle>().isOn;
		carros = GameObject.FindGameObjectsWithTag("Carro");
        Component[] todasRodas = null;
        
        if (carros.Length > 0)
        {
            for (int i = 0; i < carros.Length; i++)
            {
                // Each Carro must have a GerenciadorDeTuning with todasAsRodas set; only active
                // WheelAlignment components under it are found and given the new flag.
                todasRodas = ((GerenciadorDeTuning)carros[i].GetComponent(typeof(GerenciadorDeTuning))).todasAsRodas.GetComponentsInChildren<WheelAlignment>();
                Debug.Log("Rodas achadas " + todasRodas.Length);
                for (int j = 0; j < todasRodas.Length; j++ )
                    ((WheelAlignment)todasRodas[j].GetComponent(typeof(WheelAlignment))).fumacaHabilitada = fumacaHabilitada;
            }
        }
        
	}
    public void ChamarSetasController()
    {
        //função chamada apenas pelo botao das setas
        // The two toggles act as a pair: turning the arrows on clears tilt before reloading.
        if (botaoSetas.GetComponent<Toggle>().isOn && botaoTilt.GetComponent<Toggle>().isOn) //so faz o tilt estar falso se o botao de setas estiver ativado pelo Toggle
            botaoTilt.GetComponent<Toggle>().isOn = false;
        ReloadTiltOption();
    }
    public void ChamarTiltController()
    {
        //função chamada apenas pelo botao de tilt
        // Turning tilt on clears the arrows; turning one off leaves the other as it was.
        if (botaoTilt.GetComponent<Toggle>().isOn && botaoSetas.GetComponent<Toggle>().isOn) //so faz o controller de setas estar falso se o tilt estiver ativado pelo Toggle
            botaoSetas.GetComponent<Toggle>().isOn = false;
        ReloadTiltOption();
    }
	
	public void ReloadDistanciaOption()
    {
        // desconstrucaoSliderObject must be assigned. The slider value is stored as it is, then
        // ReloadFatorDesconstrucao is called on the player's DistanciaObjetos.
        desconstrucaoSlider = ((Slider)desconstrucaoSliderObject.GetComponent(typeof(Slider)));
        fatorDesconstrucao = desconstrucaoSlider.value;
        if (MeuPlayer)
            ((DistanciaObjetos)MeuPlayer.GetComponent(typeof(DistanciaObjetos))).ReloadFatorDesconstrucao();
	}
	
	public void ChangeTextureQuality(){
		
		textureSlider = ((Slider)textureSliderObject.GetComponent(typeof(Slider)));
        // The cast truncates: a slider value of 1.7 gives 1, so masterTextureLimit 1 makes
        // textures use half resolution. A value of 0 gives limit 3 (one eighth) and 2 gives full
        // resolution; any other value leaves the limit unchanged.
        qualidadeTexturas = (int)textureSlider.value;
        if (qualidadeTexturas == 0)
            QualitySettings.masterTextureLimit = 3;
        else if (qualidadeTexturas == 1)
            QualitySettings.masterTextureLimit = 1;
        else if (qualidadeTexturas == 2)
            QualitySettings.masterTextureLimit = 0;
		
	}
	
	public void ChangeViewDistance(){
		
        sliderView = ((Slider)sliderObject.GetComponent(typeof(Slider)));
        // For example, a slider value of 0.5 gives 650, and 0.02 gives 26, which is raised to the
        // floor of 50.
        fatorView = sliderView.value * 1300;
        if(fatorView < 50)
            fatorView = 50;
        if (mainCamera)
            mainCamera.camera.farClipPlane = fatorView;
        // Whenever MeuPlayer is set, an active object named First Person Camera must exist,
        // because GameObject.Find returns only active objects.
        if(MeuPlayer != null)//Esta na network
            GameObject.Find("First Person Camera").camera.farClipPlane = fatorView;
			// This loop sits outside the if above and always runs, once for each car.
			carros = GameObject.FindGameObjectsWithTag("Carro");
            for (int i = 0; i < carros.Length; i++)
                ((EnterExit)carros[i].GetComponentInChildren(typeof(EnterExit))).ReloadFatorVisao();

	}
	
	void OnLevelWasLoaded(int level){
		// This runs on every Opcoes after each scene load; the instance named GerenciadorDeOpcoes2
		// skips it and serves as the source of the settings.
		if(gameObject.name != "GerenciadorDeOpcoes2"){
			gerenciadorCena1 = GameObject.Find("GerenciadorDeOpcoes2");
			if(gerenciadorCena1){
				// Only fields are copied here, MeuPlayer included; QualitySettings and cameras
				// change only when the Reload and Change methods run.
				fatorView = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).fatorView;
				qualidadeTexturas = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).qualidadeTexturas;
				fatorDesconstrucao = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).fatorDesconstrucao;
				bonecosInside = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).bonecosInside;
				filtroAnistropico = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).filtroAnistropico;
				antiAliasing = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).antiAliasing;
				interioresHabilitado = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).interioresHabilitado;
				fumacaHabilitada = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).fumacaHabilitada;
                tiltSteer = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).tiltSteer;
                MeuPlayer = ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).MeuPlayer;
			}
            // botaoFumaca stands for the whole set of controls: when it is assigned, the other
            // toggles and sliders are expected to be assigned as well, and the source instance is
            // disabled only inside this block.
            if (botaoFumaca)
            {
                ((Toggle)botaoFumaca.GetComponent(typeof(Toggle))).isOn = fumacaHabilitada;
                ((Toggle)botaoBoneco.GetComponent(typeof(Toggle))).isOn = bonecosInside;
                ((Toggle)botaoInterior.GetComponent(typeof(Toggle))).isOn = interioresHabilitado;
                ((Toggle)botaoFiltro.GetComponent(typeof(Toggle))).isOn = filtroAnistropico;
                ((Toggle)botaoAntiAliasing.GetComponent(typeof(Toggle))).isOn = antiAliasing;
                // Only one of the two toggles is switched on here; the other keeps whatever state
                // it already had.
                if (tiltSteer == false)
                    ((Toggle)botaoSetas.GetComponent(typeof(Toggle))).isOn = true;
                else
                    ((Toggle)botaoTilt.GetComponent(typeof(Toggle))).isOn = true;

                if (sliderObject)
                    sliderView = (Slider)sliderObject.GetComponent(typeof(Slider));
                if (textureSliderObject)
                    textureSlider = (Slider)textureSliderObject.GetComponent(typeof(Slider));
                if (desconstrucaoSliderObject)
                    desconstrucaoSlider = (Slider)desconstrucaoSliderObject.GetComponent(typeof(Slider));
                desconstrucaoSlider.value = fatorDesconstrucao;
                textureSlider.value = qualidadeTexturas;
                // This reverses ChangeViewDistance: a fatorView of 650 puts the slider at 0.5.
                sliderView.value = fatorView / 1300;
                // Disabling the source stops its Update, so only this instance reacts to Escape
                // and the Opiciones button.
                if (gerenciadorCena1)
                    ((Opcoes)gerenciadorCena1.GetComponent(typeof(Opcoes))).enabled = false;
            }
		}
	}
}
