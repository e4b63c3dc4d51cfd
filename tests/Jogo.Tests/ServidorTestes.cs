/*
 * Exercises the multiplayer flow end to end by driving the game through text commands and then
 * checking Unity's Network and MasterServer state and the UI objects. ServidorTestes covers
 * hosting, the server list, joining by list, by name and by IP, connection failures and
 * disconnecting. AdministracaoTestes covers name tags, the player list, the admin panel, kick and
 * ban. Both derive from Jogo. Private setup methods (ListaDeServidores, ComOutroJogador,
 * ErroDepoisDe) build a scenario once so that several tests can assert on it in different ways.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServidorTestes : Jogo
{
	[Fact]
	public void Hospedar_AbreOServidorComSenhaELimite_ListaEPoeOJogadorNoPontoDeNascimento()
	{
		// Hosts with password "segredo", the listing flag set to true and "1". The assertions that
		// follow expect this to give two max connections and a CarSpawner limiteVeiculosServidor
		// of 1.
		GameObject player = Hospedar("segredo", true, "1");
		Assert.True(Network.isServer);
		Assert.Equal(25001, Network.listenPort);
		Assert.Equal("segredo", Network.incomingPassword);
		Assert.Equal(2, Network.maxConnections);
		// The host list is only read after a refresh click, so every listing assertion below
		// depends on this step.
		Comandos("click NetworkManager refresh");
		HostData host = Assert.Single(MasterServer.PollHostList());
		Assert.Equal("Sala", host.gameName);
		Assert.True(host.passwordProtected);
		Assert.Empty(host.comment);
		Assert.Equal(new Vector3(64.07f, 2.9f, -83.63f), player.transform.position);
		Assert.True(player.networkView.isMine);
		// These six checks require every manager to reference this exact player instance, not
		// another object.
		Assert.Same(player, Comp<CarSpawner>("CarSpawnerIcon").MeuPlayer);
		Assert.Same(player, Comp<OficinaTuning>("CarTuningIcon").MeuPlayer);
		Assert.Same(player, Comp<OficinaAjustes>("CarAjustesIcon").MeuPlayer);
		Assert.Same(player, Comp<GerenciadorDeCorridas>("RaceIcon").MeuPlayer);
		Assert.Same(player, Comp<GerenciadorDeTimeAttack>("IconeCorridaDeRua").MeuPlayer);
		Assert.Same(player, Comp<Opcoes>("GerenciadorDeOpcoes").MeuPlayer);
		Assert.False(Ativo("OponentIcon"));
		Assert.Equal(1, Comp<CarSpawner>("CarSpawnerIcon").limiteVeiculosServidor);
		SemErros();
	}

	[Fact]
	public void Hospedar_SemAparecerNaLista_NaoRegistra()
	{
		// With an empty password and the listing flag set to false, a refresh must find no host,
		// and the incoming password stays empty.
		Hospedar("", false);
		Comandos("click NetworkManager refresh");
		Assert.Empty(MasterServer.PollHostList());
		Assert.Equal("", Network.incomingPassword);
	}

	/// <summary>
	/// Shared setup: from the menu it types the nick Bia and registers two remote hosts, the second
	/// with password "segredo". ShowHosts is clicked twice with one frame between, and the tests
	/// expect the list to be on screen after this sequence.
	/// </summary>
	void ListaDeServidores()
	{
		NoMenu();
		Comandos("type InputNome Bia", "remote-host 10.1.2.3 Sala 1 3", "remote-host 10.1.2.4 Fechada 2 3 segredo",
			"click NetworkManager ShowHosts", "frames 1", "click NetworkManager ShowHosts");
	}

	[Fact]
	public void ListaDeServidores_UmaLinhaPorHost_EEntraSemSenha()
	{
		ListaDeServidores();
		string tela = Comandos("screen");
		// Expects one row per host, in the order they were registered. The arguments "1 3" and "2
		// 3" are shown as 1/2 and 2/2, and Text3 reads Sim only for the password-protected host.
		// Carriage returns are stripped so the match does not depend on line endings.
		Assert.Contains("Text:  Sala\nText2: 1/2\nText3: Não\nText:  Fechada\nText2: 2/2\nText3: Sim", tela.Replace("\r", ""));
		// Button [1] is Sala, which has no password, so one frame after SendMyNumber the client is
		// already connected and in the map.
		Comandos("click BotaoServidor(Clone)[1] SendMyNumber", "frames 1");
		Assert.Equal("Mapa 1 - Sol", Application.loadedLevelName);
		Assert.True(Network.isClient);
		Assert.Equal("10.1.2.3", Network.connections[0].ipAddress);
		Assert.True(Comp<MP_Menu>("NetworkManager").myChar.networkView.isMine);
		SemErros();
	}

	[Fact]
	public void ListaDeServidores_PedeASenha_QuandoOHostTem()
	{
		ListaDeServidores();
		// Button [2] is the protected host, so the click only opens the password prompt. The scene
		// stays on the menu until ConectarServidor runs.
		Comandos("click BotaoServidor(Clone)[2] SendMyNumber");
		Assert.True(Ativo("UIDigiteASenha"));
		Assert.Equal("Cena Inicial", Application.loadedLevelName);
		Comandos("type InputSenha segredo", "click NetworkManager ConectarServidor", "frames 1");
		Assert.True(Network.isClient);
		Assert.Equal("10.1.2.4", Network.connections[0].ipAddress);
	}

	[Fact]
	public void EntrarPorNome_ComESemSenha()
	{
		ListaDeServidores();
		Comandos("click NetworkManager MostraUIConectar", "click NetworkManager MostraUIConectarPorNome",
			"type InputBuscaNomeServidor Fechada", "click NetworkManager ConectaPorNome");
		Assert.True(Ativo("UIDigiteASenha"));
		// The name search resolves Fechada, the second registered host, to numeroServidor 1, which
		// makes the index zero-based.
		Assert.Equal(1, Comp<MP_Menu>("NetworkManager").numeroServidor);
		Comandos("type InputSenha segredo", "click NetworkManager ConectarServidor", "frames 1");
		Assert.Equal("10.1.2.4", Network.connections[0].ipAddress);

		// After disconnecting, the search targets Sala, which has no password, so ConectaPorNome
		// alone must connect without the prompt appearing.
		Comandos("click NetworkManager Desconectar", "frames 2");
		Comandos("type InputNome Bia", "click NetworkManager MostraUIConectar", "click NetworkManager MostraUIConectarPorNome",
			"click NetworkManager refresh", "type InputBuscaNomeServidor Sala", "click NetworkManager ConectaPorNome", "frames 1");
		Assert.True(Network.isClient);
		Assert.Equal("10.1.2.3", Network.connections[0].ipAddress);
	}

	[Fact]
	public void EntrarPorIP_CarregaOMapaAntesDeConectar()
	{
		ListaDeServidores();
		// The password is typed before joinIP. Within a single frame the map must be loaded, the
		// client connected and myChar created.
		Comandos("click NetworkManager MostraUIConectar", "click NetworkManager MostraUIConectarPorIP",
			"type InputIPServidor 10.1.2.4", "type InputSenha segredo", "click NetworkManager joinIP", "frames 1");
		Assert.Equal("Mapa 1 - Sol", Application.loadedLevelName);
		Assert.True(Network.isClient);
		Assert.Equal("10.1.2.4", Network.connections[0].ipAddress);
		Assert.NotNull(Comp<MP_Menu>("NetworkManager").myChar);
		SemErros();
	}

	[Fact]
	public void EntrarPorIP_OutroJogadorQueJaEstavaSai_OMarcadorSegueOMeu()
	{
		NoMenu();
		Comandos("remote-host 10.1.2.3 Sala 1 3");
		EntrarPorIP("10.1.2.3");
		// Player 2 was in when ours arrived; then its copy here is destroyed.
		Comandos("remote-spawn 2 Player 60 2.9 -80", "remote-rpc #3001 MeDestrua", "move Player(Clone) 10 2.9 10", "frames 1");
		Assert.Equal(new Vector3(10, 2.9f, 10), Obj("Marcador").transform.position);
		SemErros();
	}

	/// <summary>
	/// Runs the given commands, lets three frames pass and requires being back at Cena Inicial. It
	/// captures the ErroServidor text, then after waiting 5.1 seconds requires that text to be
	/// empty, so each failure message must clear within that time. Returns the captured message.
	/// </summary>
	string ErroDepoisDe(params string[] comandos)
	{
		Comandos(comandos);
		Comandos("frames 3");
		Assert.Equal("Cena Inicial", Application.loadedLevelName);
		string texto = Comp<Text>("ErroServidor").text;
		Comandos("wait 5.1");
		Assert.Equal("", Comp<Text>("ErroServidor").text);
		return texto;
	}

	[Fact]
	public void Falhas_VoltamAoMenuComAMensagem()
	{
		ListaDeServidores();
		Assert.Equal("Senha inválida.", ErroDepoisDe("click BotaoServidor(Clone)[2] SendMyNumber", "type InputSenha errada", "click NetworkManager ConectarServidor"));
		EntrarPorIP("10.9.9.9");
		Assert.Equal("Conexão não aceita pelo servidor.", ErroDepoisDe());
		EntrarPorIP("10.1.2.3");
		// A lost connection and a server that closes are told apart by their messages: "perdida"
		// for the first and "encerrada" for the second.
		Assert.Equal("Conexão com o servidor perdida.", ErroDepoisDe("frames 1", "connection-lost"));
		EntrarPorIP("10.1.2.3");
		Assert.Equal("Conexão com o servidor encerrada.", ErroDepoisDe("frames 1", "server-closes"));
	}

	[Fact]
	public void Desconectar_VoltaAoMenu_ETiraOHostDaLista()
	{
		// Disconnecting as host must also remove the listing, so a refresh afterwards finds no
		// host.
		Hospedar();
		Comandos("click NetworkManager Desconectar", "frames 2");
		Assert.Equal("Cena Inicial", Application.loadedLevelName);
		Assert.False(Network.isServer);
		Assert.True(Ativo("UIMenu"));
		Comandos("click NetworkManager refresh");
		Assert.Empty(MasterServer.PollHostList());
	}
}

public class AdministracaoTestes : Jogo
{
	/// <summary>Hosts, and a player from another machine joins and sends its nick.</summary>
	GameObject ComOutroJogador()
	{
		// After remote player 1 is spawned and named, the object looked up by "#2001" is returned,
		// and the tests treat it as the other player's character.
		Hospedar();
		Assert.Contains("player 1 connected", Comandos("remote-join 127.0.0.2"));
		Comandos("remote-spawn 1 Player 60 2.9 -80", "remote-rpc #2003 NamePerson Bia");
		return Obj("#2001");
	}

	[Fact]
	public void EtiquetasDeNome_MostramIdENick_MenosADoDono()
	{
		GameObject outro = ComOutroJogador();
		GameObject meu = Comp<MP_Menu>("NetworkManager").myChar;
		Assert.Equal("", meu.GetComponentInChildren<TextMesh>().text);
		Assert.Equal("(1) Bia", outro.GetComponentInChildren<TextMesh>().text);
		// The host is ID 0 with nick Ana and the joined player is ID 1 with nick Bia. The owner's
		// own tag stays empty, while the other player's tag reads "(id) nick". List lines use a
		// fixed five-space gap.
		Assert.Equal(new[] { "ID: 0     Nick: Ana", "ID: 1     Nick: Bia" }, Comp<ScriptServidor>("Servidor").stringsDaLista);
		// The rename is sent AllBuffered, so it stays in the network buffer; the kick test checks
		// that this entry is removed.
		Assert.Contains("RPC RenameComID((1) Bia) #2003 -> AllBuffered", Comandos("net"));
	}

	[Fact]
	public void ListaDePlayers_NoHost_UmaLinhaPorJogador()
	{
		ComOutroJogador();
		Comandos("button ListaPlayers");
		Assert.True(Ativo("ListaPlayerUI"));
		string tela = Comandos("screen");
		Assert.Contains("TextoPlayersOnline: Players Online: 2", tela);
		Assert.Contains("Text: ID: 1     Nick: Bia", tela);
		Comandos("button ListaPlayers");
		Assert.False(Ativo("ListaPlayerUI"));
		// Closing the list must destroy its rows, including inactive ones (the true argument), not
		// just hide the panel.
		Assert.Empty(Obj("Grid").GetComponentsInChildren<UnityEngine.UI.Text>(true));
	}

	[Fact]
	public void ListaDePlayers_NoCliente_PedeAoServidorEMostraQuandoChegaTudo()
	{
		NoMenu();
		Comandos("remote-host 10.1.2.3 Sala 1 3");
		EntrarPorIP("10.1.2.3");
		Comandos("frames 1", "net", "button ListaPlayers");
		// A client does not build the list itself; it asks the Server with PedidoListaCompleta.
		Assert.Contains("RPC PedidoListaCompleta() #1 -> Server", Comandos("net"));
		// ColetarInformacaoPlayers announces a count of 2. After only one SincronizarLista line
		// nothing is shown, so the list appears only once as many lines as announced have arrived.
		Comandos("remote-rpc Servidor ColetarInformacaoPlayers 2", "remote-rpc Servidor SincronizarLista \"ID: 0     Nick: Ana\" 2");
		Assert.DoesNotContain("Nick: Ana", Comandos("screen"));
		Comandos("remote-rpc Servidor SincronizarLista \"ID: 1     Nick: Bia\" 2");
		string tela = Comandos("screen");
		Assert.Contains("TextoPlayersOnline: Players Online: 2", tela);
		Assert.Contains("Text: ID: 0     Nick: Ana", tela);
		Assert.Contains("Text: ID: 1     Nick: Bia", tela);
	}

	[Fact]
	public void PainelAdmin_SoNoHost_UmConjuntoPorVez()
	{
		ComOutroJogador();
		Comandos("key escape");
		Assert.True(Ativo("BotaoPainelAdmin"));
		Comandos("click GerenciadorPainelAdmin MostrarPainelAdmin");
		Assert.True(Ativo("PainelAdminUI"));
		Comandos("click GerenciadorPainelAdmin MostrarPainelKick");
		Assert.True(Ativo("ConjuntoKick"));
		Assert.False(Ativo("PainelAdminUI"));
		Comandos("click GerenciadorPainelAdmin MostrarPainelBan");
		Assert.True(Ativo("ConjuntoBan"));
		Assert.False(Ativo("ConjuntoKick"));
		Comandos("click GerenciadorPainelAdmin FecharPainelAdmin");
		Assert.False(Ativo("ConjuntoBan") || Ativo("ConjuntoKick") || Ativo("PainelAdminUI"));

		// The second half repeats the check as a client: Escape opens OpcoesUI but no admin
		// button.
		Hospedeiro.Iniciar();
		NoMenu();
		Comandos("remote-host 10.1.2.3 Sala 1 3");
		EntrarPorIP("10.1.2.3");
		Comandos("frames 1", "key escape");
		Assert.True(Ativo("OpcoesUI"));
		Assert.False(Ativo("BotaoPainelAdmin"));
	}

	[Fact]
	public void Kick_FechaAConexao_ELimpaSoAqueleJogador()
	{
		GameObject outro = ComOutroJogador();
		ScriptServidor servidor = Comp<ScriptServidor>("Servidor");
		// Kicking ID 0, which is the host itself, and the non-numeric "x" must both leave the
		// single connection in place.
		Comandos("click GerenciadorPainelAdmin MostrarPainelKick", "type InputIDAKickar 0", "click BotaoKick ConfirmandoKick",
			"click GerenciadorPainelAdmin MostrarPainelKick", "type InputIDAKickar x", "click BotaoKick ConfirmandoKick");
		Assert.Single(Network.connections);
		Comandos("click GerenciadorPainelAdmin MostrarPainelKick", "type InputIDAKickar 1", "click BotaoKick ConfirmandoKick");
		Assert.Empty(Network.connections);
		Assert.True(outro == null);
		// Only player 1's entries leave listaDono, listaNicks and stringsDaLista, its buffered
		// #2003 rename leaves Network.Buffer, and the host's own character survives.
		Assert.Equal(new[] { 0 }, servidor.listaDono);
		Assert.Equal(new[] { "Ana" }, servidor.listaNicks);
		Assert.Equal(new[] { "ID: 0     Nick: Ana" }, servidor.stringsDaLista);
		Assert.DoesNotContain(Network.Buffer, c => c.StartsWith("#2003"));
		Assert.NotNull(Comp<MP_Menu>("NetworkManager").myChar);
		SemErros();
	}

	[Fact]
	public void Ban_FechaAConexao_EDerrubaOMesmoEnderecoAoVoltar_SemTocarNosOutros()
	{
		ComOutroJogador();
		Comandos("click GerenciadorPainelAdmin MostrarPainelBan", "type InputIDAKickar 1", "click BotaoBan ConfrimandoBan");
		Assert.Empty(Network.connections);
		Assert.Equal(new[] { "127.0.0.2" }, Comp<ScriptServidor>("Servidor").banList);
		Comandos("remote-join 127.0.0.2");
		Assert.Empty(Network.connections);
		Assert.NotNull(Comp<MP_Menu>("NetworkManager").myChar);
		Assert.Single(Comp<ScriptServidor>("Servidor").playerPrefabs);
		Comandos("remote-join 127.0.0.3");
		Assert.Single(Network.connections);
		SemErros();
	}
}
