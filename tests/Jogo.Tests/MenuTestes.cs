/*
 * Tests the opening sequence and the main menu by sending typed commands to the host, then
 * checking the loaded scene, which screens are active, the input fields and the quality settings.
 * Each test class derives from Jogo, whose constructor starts the host, so every test begins at
 * the intro. Tests that need the menu call NoMenu first. TelasDoMenuTestes keeps one list of
 * screen names, and SoAtiva checks it to require exactly one active screen.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTestes : Jogo
{
	[Fact]
	public void Abertura_CarregaOMenuDepoisDoLogo_EUmToquePula()
	{
		// At 1.5 s the logo panel's red channel must already be above 0.9.
		Comandos("wait 1.5");
		Assert.True(Comp<RawImage>("PainelCL").color.r > 0.9f);
		// The timing is fixed on both sides: at 7.1 s the intro is still loaded, and by 7.4 s the
		// menu has replaced it.
		Comandos("wait 5.6");
		Assert.Equal("Abertura", Application.loadedLevelName);
		Comandos("wait 0.3");
		Assert.Equal("Cena Inicial", Application.loadedLevelName);

		// Starting the host again goes back to the intro. A touch at 1 s must bring the menu by
		// 2.4 s, far sooner than the 7.4 s the untouched intro takes.
		Hospedeiro.Iniciar();
		Comandos("wait 1", "touch", "wait 1.4");
		Assert.Equal("Cena Inicial", Application.loadedLevelName);
	}
}

public class TelasDoMenuTestes : Jogo
{
	/// <summary>
	/// Every screen the menu can show. SoAtiva expects exactly one of them to be found in the
	/// scene.
	/// </summary>
	static readonly string[] Telas = { "UIMenu", "UIConectar", "UIConectarPorIP", "UIConectarPorNome", "UICriarServidor", "UIListaServidores", "UISobre", "UIVELMETIX", "UISaida", "UIDigiteASenha" };

	void SoAtiva(string tela)
	{
		// GameObject.Find only sees active objects, so each name must be found when it is the
		// expected screen and missing otherwise. The message names the screen that failed.
		foreach (string t in Telas) Assert.True(Ativo(t) == (t == tela), t);
	}

	[Fact]
	public void CadaTelaAparecePorVez_EONickFicaNoCampo()
	{
		NoMenu();
		SoAtiva("UIMenu");
		Comandos("type InputNome Ana", "click NetworkManager MostraUIConectar");
		SoAtiva("UIConectar");
		Comandos("click NetworkManager MostraUIConectarPorIP");
		SoAtiva("UIConectarPorIP");
		// Each back button is followed at once by the next screen's button, so only the screen
		// finally reached is checked.
		Comandos("click NetworkManager VoltaMenuConectar", "click NetworkManager MostraUIConectarPorNome");
		SoAtiva("UIConectarPorNome");
		Comandos("click NetworkManager VoltaMenuConectar", "click NetworkManager VoltaMenuPrincipal", "click NetworkManager ShowHosts");
		SoAtiva("UIListaServidores");
		Comandos("click NetworkManager MostrarCriacaoServidor");
		SoAtiva("UICriarServidor");
		Comandos("click NetworkManager VoltaMenuPrincipal", "click NetworkManager MostrarUISobre");
		SoAtiva("UISobre");
		Comandos("click NetworkManager VoltaMenuPrincipal", "click NetworkManager MostrarUILSBR");
		SoAtiva("UIVELMETIX");
		Comandos("click NetworkManager VoltaMenuPrincipal", "click NetworkManager ConfirmaSaida");
		SoAtiva("UISaida");
		Comandos("click NetworkManager VoltaMenuPrincipal");
		SoAtiva("UIMenu");
		// The screen dump lists input fields as "name: text". The nick typed before the first
		// screen change must survive every change and also reach the menu's nickname field.
		Assert.Contains("InputNome: Ana", Comandos("screen"));
		Assert.Equal("Ana", Comp<MP_Menu>("NetworkManager").nickname);
	}

	[Fact]
	public void CriarServidor_PreencheOsPadroes_ELimitaJogadoresEVeiculos()
	{
		NoMenu();
		Comandos("click NetworkManager ShowHosts", "click NetworkManager MostrarCriacaoServidor");
		MP_Menu menu = Comp<MP_Menu>("NetworkManager");
		Assert.Equal("Jogador", Comp<InputField>("InputNome").text);
		Assert.Equal("Servidor", Comp<InputField>("InputNomeServidor").text);
		Assert.Equal("2", Comp<InputField>("InputMaxPlayers").text);
		Assert.Equal("1", Comp<InputField>("InputMaxVehicles").text);
		// Typed values above the limits fall back in both the field and the menu: 5 players stays
		// 2, and 3 vehicles stays 1. Text that is not a number gives 0 players.
		Comandos("type InputMaxPlayers 5", "type InputMaxVehicles 3");
		Assert.Equal(2, menu.maxPlayers);
		Assert.Equal("2", Comp<InputField>("InputMaxPlayers").text);
		Assert.Equal(1, menu.maxVehicles);
		Comandos("type InputMaxPlayers abc");
		Assert.Equal(0, menu.maxPlayers);

		// With the nickname field empty, creating the server keeps the menu loaded and leaves
		// aguardandoPraCriar false.
		Comandos("type InputMaxPlayers 2", "type InputNome", "click NetworkManager CriarServidor", "frames 2");
		Assert.Equal("Cena Inicial", Application.loadedLevelName);
		Assert.False(menu.aguardandoPraCriar);
	}

	[Fact]
	public void Opcoes_MudamAQualidade_EAbremComEscapeEOBotao()
	{
		NoMenu();
		Comandos("click NetworkManager ShowOpcoes");
		Assert.True(Ativo("OpcoesUI"));
		Assert.False(Ativo("UIMenu"));
		Comandos("toggle BotaoAntiAliasing on", "toggle BotaoFiltro off");
		// Anti-aliasing on means 2 samples, and the filter off disables anisotropic filtering.
		Assert.Equal(2, QualitySettings.antiAliasing);
		Assert.Equal(AnisotropicFiltering.Disable, QualitySettings.anisotropicFiltering);
		Comandos("slide TextureSlider 0");
		// The texture slider runs in reverse to QualitySettings' limit: 0 gives limit 3 (lowest
		// resolution), and 1 gives limit 1.
		Assert.Equal(3, QualitySettings.masterTextureLimit);
		Comandos("slide TextureSlider 1");
		Assert.Equal(1, QualitySettings.masterTextureLimit);
		Comandos("slide ViewSlider 0.5");
		// A slider of 0.5 gives a view distance of 650. A value of 0.01 is held at the floor of
		// 50.
		Assert.Equal(650, Comp<Opcoes>("GerenciadorDeOpcoes2").fatorView);
		Comandos("slide ViewSlider 0.01");
		Assert.Equal(50, Comp<Opcoes>("GerenciadorDeOpcoes2").fatorView);
		Comandos("click NetworkManager HideOpcoes");
		Assert.False(Ativo("OpcoesUI"));
		Assert.True(Ativo("UIMenu"));
		// Escape and the Opiciones button each toggle the options screen, open then closed.
		Comandos("key escape");
		Assert.True(Ativo("OpcoesUI"));
		Comandos("key escape");
		Assert.False(Ativo("OpcoesUI"));
		Comandos("button Opiciones");
		Assert.True(Ativo("OpcoesUI"));
		Comandos("button Opiciones");
		Assert.False(Ativo("OpcoesUI"));
	}

	[Fact]
	public void Sair_PedeConfirmacao_EEncerra()
	{
		NoMenu();
		Comandos("click NetworkManager ConfirmaSaida");
		Assert.True(Ativo("UISaida"));
		// Asking to quit only shows the confirmation. Motor.Encerrado turns true once
		// SairAplicacao runs, and Executar is expected to report false for that command.
		Assert.False(Motor.Encerrado);
		Assert.False(Hospedeiro.Executar("click NetworkManager SairAplicacao"));
		Assert.True(Motor.Encerrado);
	}
}
