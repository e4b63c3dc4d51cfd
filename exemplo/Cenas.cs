// The host's scene builders for the intro and the menu: only the objects that the scripts look
// up by name or tag, or hold in inspector fields, named as the code names them, with no art.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Cenas
{
	/// <summary>
	/// Creates the object with its components already attached. SetParent with worldPositionStays
	/// false keeps the local transform, so a child starts at its parent's origin. A null parent
	/// leaves the object at the scene root.
	/// </summary>
	public static GameObject Novo(string nome, GameObject pai, params Type[] componentes)
	{
		GameObject g = new GameObject(nome, componentes);
		if (pai != null) g.transform.SetParent(pai.transform, false);
		return g;
	}

	public static GameObject Em(string nome, GameObject pai, Vector3 posicao, params Type[] componentes)
	{
		// The position is set after parenting, so it is in world coordinates whatever the parent
		// is.
		GameObject g = Novo(nome, pai, componentes);
		g.transform.position = posicao;
		return g;
	}

	public static GameObject Tela(string nome, GameObject pai, bool ativa)
	{
		// The screen is registered even while inactive. The `screen` command prints only the
		// registered screens that are active at that moment.
		GameObject g = Novo(nome, pai);
		g.SetActive(ativa);
		Hospedeiro.Telas.Add(g);
		return g;
	}

	static GameObject Campo(string nome, GameObject pai, Action<string> aoTerminar)
	{
		GameObject g = Novo(nome, pai, typeof(InputField));
		// The typed text passed to the listener is dropped by every caller here. The handlers read
		// the field themselves once the host's `type` command fires onEndEdit.
		g.GetComponent<InputField>().onEndEdit.AddListener(aoTerminar);
		return g;
	}

	public static GameObject Chave(string nome, GameObject pai, bool ligada, Action aoMudar)
	{
		GameObject g = Novo(nome, pai, typeof(Toggle));
		// isOn is set before the listener is added, so the starting value does not call aoMudar.
		// Later changes call it and drop the new value.
		g.GetComponent<Toggle>().isOn = ligada;
		g.GetComponent<Toggle>().onValueChanged.AddListener(v => aoMudar());
		return g;
	}

	public static GameObject Deslizante(string nome, GameObject pai, float min, float max, float valor, Action aoMudar)
	{
		GameObject g = Novo(nome, pai, typeof(Slider));
		Slider s = g.GetComponent<Slider>();
		// The order matters because Slider clamps its value to the current range. With the default
		// 0 to 1 range, setting TextureSlider to 2 before maxValue = 2 would leave it at 1. The
		// listener comes last, so these settings fire nothing.
		s.minValue = min; s.maxValue = max; s.value = valor;
		s.onValueChanged.AddListener(v => aoMudar());
		return g;
	}

	public static void Abertura()
	{
		GameObject painel = Novo("PainelCL", null, typeof(RawImage));
		// An opaque black panel that the Fader is handed.
		painel.GetComponent<RawImage>().color = new Color(0, 0, 0, 1);
		Novo("Fader", null, typeof(Fader)).GetComponent<Fader>().painelCL = painel.GetComponent<RawImage>();
	}

	public static void Menu()
	{
		GameObject gerente = Novo("NetworkManager", null, typeof(MP_Menu));
		MP_Menu menu = gerente.GetComponent<MP_Menu>();
		menu.clientspawn = Novo("SpawnPoint", null);
		menu.clientspawn.transform.position = new Vector3(64.07f, 2.9f, -83.63f);
		menu.playerPref = Hospedeiro.Prefabs["Player"];
		menu.botaoUI = Hospedeiro.Prefabs["BotaoServidor"];
		Novo("SeguraErro", null, typeof(SeguraErroServidor));
		// This finds the active SeguraErro made on the line above.
		menu.SeguraErro = GameObject.Find("SeguraErro");
		menu.erroServidor = Novo("ErroServidor", null, typeof(Text));
		menu.inputNome = Campo("InputNome", null, t => menu.EntraNick());

		// Only UIMenu starts active. The other screens wait hidden until the menu shows them.
		menu.uiMenu = Tela("UIMenu", null, true);
		menu.uiConectar = Tela("UIConectar", null, false);
		menu.uiConectarPorIp = Tela("UIConectarPorIP", null, false);
		menu.inputIP = Campo("InputIPServidor", menu.uiConectarPorIp, t => menu.ReceberIP());
		// Two fields are named InputSenha and share one handler, but only the one on
		// UIDigiteASenha is kept in menu.inputSenha. A command that names InputSenha reaches the
		// active one first.
		Campo("InputSenha", menu.uiConectarPorIp, t => menu.RecebeSenhaParaEntrar());
		menu.uiConectarPorNome = Tela("UIConectarPorNome", null, false);
		menu.inputBuscaNomeServidor = Campo("InputBuscaNomeServidor", menu.uiConectarPorNome, t => menu.ReceberNomeBusca());
		menu.uiCriarServidor = Tela("UICriarServidor", null, false);
		menu.inputNomeServidor = Campo("InputNomeServidor", menu.uiCriarServidor, t => menu.EntraNomeServidor());
		menu.inputMaxPlayers = Campo("InputMaxPlayers", menu.uiCriarServidor, t => menu.EntraMaxPlayers());
		Campo("InputMaxVehicles", menu.uiCriarServidor, t => menu.ReceberMaxVehicles());
		menu.inputSenhaServidor = Campo("InputSenhaServidor", menu.uiCriarServidor, t => menu.ReceberSenhaServidor());
		menu.opcaoLista = Chave("OpcaoLista", menu.uiCriarServidor, true, menu.ReceberOpcaoLista);
		menu.uiListaServidores = Tela("UIListaServidores", null, false);
		menu.canvas = Novo("Canvas", menu.uiListaServidores);
		menu.digiteASenhaUI = Tela("UIDigiteASenha", null, false);
		menu.inputSenha = Campo("InputSenha", menu.digiteASenhaUI, t => menu.RecebeSenhaParaEntrar());
		menu.textoCarregando = Tela("TextoCarregando", null, false);
		menu.uiSaida = Tela("UISaida", null, false);
		menu.uiSobre = Tela("UISobre", null, false);
		menu.uiVELMETIX = Tela("UIVELMETIX", null, false);

		Opcoes(Novo("GerenciadorDeOpcoes2", null, typeof(Opcoes)).GetComponent<Opcoes>());
	}

	/// <summary>The options screen and its controls, wired as the scene wires them (the menu's and the map's).</summary>
	public static void Opcoes(Opcoes o)
	{
		o.opcoesUI = Tela("OpcoesUI", null, true);
		// Starts at 300/1300, about 0.231, of its 0 to 1 range.
		o.sliderObject = Deslizante("ViewSlider", o.opcoesUI, 0, 1, 300f / 1300, o.ChangeViewDistance);
		o.textureSliderObject = Deslizante("TextureSlider", o.opcoesUI, 0, 2, 2, o.ChangeTextureQuality);
		// Set after the value. 2 is already whole, and the slider now snaps to 0, 1 or 2.
		o.textureSliderObject.GetComponent<Slider>().wholeNumbers = true;
		o.desconstrucaoSliderObject = Deslizante("DesconstrucaoSlider", o.opcoesUI, 0, 1, 0, o.ReloadDistanciaOption);
		o.botaoFiltro = Chave("BotaoFiltro", o.opcoesUI, true, o.ReloadAnistropic);
		o.botaoAntiAliasing = Chave("BotaoAntiAliasing", o.opcoesUI, false, o.ReloadAntiAliasing);
		o.botaoInterior = Chave("BotaoInterior", o.opcoesUI, true, o.ReloadInteriores);
		o.botaoBoneco = Chave("BotaoBoneco", o.opcoesUI, true, o.ReloadBonecoOption);
		o.botaoFumaca = Chave("BotaoFumaca", o.opcoesUI, true, o.ReloadFumaca);
		o.botaoSetas = Chave("BotaoSetas", o.opcoesUI, true, o.ChamarSetasController);
		o.botaoTilt = Chave("BotaoTilt", o.opcoesUI, false, o.ChamarTiltController);
		o.botaoPainelAdmin = Novo("BotaoPainelAdmin", o.opcoesUI);
		// A plain object with no components that starts hidden.
		o.botaoPainelAdmin.SetActive(false);
	}
}
