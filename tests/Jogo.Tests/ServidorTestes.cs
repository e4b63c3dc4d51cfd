using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServidorTestes : Jogo
{
	[Fact]
	public void Hospedar_AbreOServidorComSenhaELimite_ListaEPoeOJogadorNoPontoDeNascimento()
	{
		GameObject player = Hospedar("segredo", true, "1");
		Assert.True(Network.isServer);
		Assert.Equal(25001, Network.listenPort);
		Assert.Equal("segredo", Network.incomingPassword);
		Assert.Equal(2, Network.maxConnections);
		Comandos("click NetworkManager refresh");
		HostData host = Assert.Single(MasterServer.PollHostList());
		Assert.Equal("Sala", host.gameName);
		Assert.True(host.passwordProtected);
		Assert.Equal(new Vector3(64.07f, 2.9f, -83.63f), player.transform.position);
		Assert.True(player.networkView.isMine);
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
		Hospedar("", false);
		Comandos("click NetworkManager refresh");
		Assert.Empty(MasterServer.PollHostList());
		Assert.Equal("", Network.incomingPassword);
	}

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
		Assert.Contains("Text:  Sala\nText2: 1/2\nText3: Não\nText:  Fechada\nText2: 2/2\nText3: Sim", tela.Replace("\r", ""));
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
		Assert.Equal(1, Comp<MP_Menu>("NetworkManager").numeroServidor);
		Comandos("type InputSenha segredo", "click NetworkManager ConectarServidor", "frames 1");
		Assert.Equal("10.1.2.4", Network.connections[0].ipAddress);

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
		Comandos("click NetworkManager MostraUIConectar", "click NetworkManager MostraUIConectarPorIP",
			"type InputIPServidor 10.1.2.4", "type InputSenha segredo", "click NetworkManager joinIP", "frames 1");
		Assert.Equal("Mapa 1 - Sol", Application.loadedLevelName);
		Assert.True(Network.isClient);
		Assert.Equal("10.1.2.4", Network.connections[0].ipAddress);
		Assert.NotNull(Comp<MP_Menu>("NetworkManager").myChar);
		SemErros();
	}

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
		Assert.Equal("Conexão não aceita pelo servidor.", ErroDepoisDe("type InputNome Bia", "click NetworkManager MostraUIConectar", "click NetworkManager MostraUIConectarPorIP",
			"type InputIPServidor 10.9.9.9", "click NetworkManager joinIP"));
		Assert.Equal("Conexão com o servidor perdida.", ErroDepoisDe("type InputNome Bia", "click NetworkManager MostraUIConectar", "click NetworkManager MostraUIConectarPorIP",
			"type InputIPServidor 10.1.2.3", "click NetworkManager joinIP", "frames 1", "connection-lost"));
		Assert.Equal("Conexão com o servidor encerrada.", ErroDepoisDe("type InputNome Bia", "click NetworkManager MostraUIConectar", "click NetworkManager MostraUIConectarPorIP",
			"type InputIPServidor 10.1.2.3", "click NetworkManager joinIP", "frames 1", "server-closes"));
	}

	[Fact]
	public void Desconectar_VoltaAoMenu_ETiraOHostDaLista()
	{
		Hospedar();
		Comandos("click NetworkManager Desconectar", "frames 2");
		Assert.Equal("Cena Inicial", Application.loadedLevelName);
		Assert.False(Network.isServer);
		Assert.True(Ativo("UIMenu"));
		Comandos("click NetworkManager refresh");
		Assert.Empty(MasterServer.PollHostList());
	}
}
