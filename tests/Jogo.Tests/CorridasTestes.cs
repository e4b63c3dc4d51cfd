// Races: the drag duel and the solo drag run (RaceIcon, OponentIcon, the finish sensors), the time
// attack (IconeCorridaDeRua) and the stunt bonus, played from the host.
using UnityEngine;
using Xunit;

public class CorridasTestes : Jogo
{
	/// <summary>
	/// The duel state the checks read (vehicles, times, speeds, flags) sits in the
	/// GerenciadorDeCorridas on RaceIcon.
	/// </summary>
	GerenciadorDeCorridas Corridas { get { return Comp<GerenciadorDeCorridas>("RaceIcon"); } }

	/// <summary>Hosts, spawns the Pajero, gets in and drives it to (x, 0, z); the player is returned.</summary>
	GameObject NoCarro(int x, int z)
	{
		Entrar(ComCarro());
		Comandos("move Pajero " + x + " 0 " + z);
		return Comp<MP_Menu>("NetworkManager").myChar;
	}

	/// <summary>The host in its car on lane 2; player 1 on another machine, in its car (#2004) on lane 1,
	/// creates the race (its SetCriador and SetVeiculo1 arrive) and the host accepts.</summary>
	GameObject Duelo()
	{
		GameObject player = NoCarro(310, 0);
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 300 0 -5", "remote-spawn 1 Pajero 300 0 0",
			"remote-rpc RaceIcon SetCriador #2001", "remote-rpc RaceIcon SetVeiculo1 #2004", "wait 1.2");
		Assert.True(Comp<GUITexture>("BotaoAceitar").enabled);
		Comandos("button AceitarCorrida", "frames 1");
		return player;
	}

	/// <summary>The car crosses the finish line at x at v m/s; returns the screen.</summary>
	string Cruza(string carro, int x, int v)
	{
		// The velocity points along z, and the finish is at z 400. The on-screen km/h is v times
		// 3.6, so 40 gives 144 and 30 gives 108.
		return Comandos("set " + carro + " Rigidbody.velocity 0 0 " + v, "move " + carro + " " + x + " 0 400", "frames 2", "screen");
	}

	/// <summary>The host in its car on lane 1 creates the race.</summary>
	GameObject CriaACorrida()
	{
		GameObject player = NoCarro(300, 12);
		Comandos("wait 1.2");
		// At z 12 the car is off the start line and the race button stays hidden. Moved to z 0,
		// the button appears after 1.2 s.
		Assert.False(Comp<GUITexture>("BotaoCorrida").enabled);
		Comandos("move Pajero 300 0 0", "wait 1.2");
		Assert.True(Comp<GUITexture>("BotaoCorrida").enabled);
		Assert.Contains("MensagensCorrida: Aguardando oponente", Comandos("button MenuCorrida", "frames 1", "screen"));
		Assert.True(Obj("AmareloAlinhado1").GetComponent<Light>().enabled);
		Assert.True(Ativo("OponentIcon"));
		return player;
	}

	[Fact]
	public void Duelo_UmClienteAceitaACorridaQueOHostCriou()
	{
		// A host listed with no players yet: the client is still player 1.
		NoMenu();
		// With no players listed, joining makes this client player 1, so its objects get #2xxx ids
		// and the host's get #1xxx.
		Comandos("remote-host 10.1.2.3 Sala 0 3");
		EntrarPorIP("10.1.2.3");
		Assert.Equal("1", Network.player.ToString());
		Comandos("remote-rpc Servidor AvisarMaxVeiculos 1", "click CarSpawnerIcon SpawnPajero");
		Entrar(Obj("Pajero"));
		// The host gets in its Pajero (#1004) on lane 1 and creates the race.
		Comandos("remote-spawn 0 Player 300 0 -5", "remote-spawn 0 Pajero 300 0 0", "remote-rpc #1002 TargetPass #1005 #1001",
			"remote-rpc #1005 FuckIn", "remote-rpc RaceIcon SetCriador #1001", "frames 1");
		Assert.Same(Obj("#1004"), Corridas.veiculo1);
		// The client's car goes to lane 2 at x 310 and accepts. Its outgoing traffic then carries
		// MandarOponente naming its own avatar #2001, and the count starts at 3.
		Comandos("move #2004 310 0 0", "wait 1.2", "net", "button AceitarCorrida", "frames 1");
		Assert.Contains("RPC MandarOponente(#2001)", Comandos("net"));
		Assert.Contains("GO: 3", Comandos("screen"));
		SemErros();
	}

	[Fact]
	public void Duelo_OPrimeiroACruzarGanha250_EOTempoDeCadaFaixaFicaNosMarcadores()
	{
		GameObject player = CriaACorrida();
		// Player 1 on another machine, in its car (#2004) on lane 2, accepts: its MandarOponente and SetVeiculo2 arrive.
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 310 0 -5", "remote-spawn 1 Pajero 310 0 0",
			"remote-rpc OponentIcon MandarOponente #2001", "remote-rpc RaceIcon SetVeiculo2 #2004", "frames 1");
		Assert.Same(Obj("Pajero"), Corridas.veiculo1);
		Assert.Same(Obj("#2004"), Corridas.veiculo2);
		Assert.Contains("GO: 3", Comandos("screen"));
		Assert.True(Obj("AmareloAlinhado2").GetComponent<Light>().enabled);
		// 2.5 s into the count the fifth amber is lit but the race has not started. 0.6 s later,
		// 3.1 s in all, green is lit and corridaIniciada is set.
		Comandos("wait 2.5");
		Assert.True(Obj("Amarelos5").GetComponentInChildren<Light>().enabled);
		Assert.False(Corridas.corridaIniciada);
		Comandos("wait 0.6");
		Assert.True(Obj("Verde").GetComponentInChildren<Light>().enabled);
		Assert.True(Corridas.corridaIniciada);

		Comandos("wait 1");
		// The host crosses lane 1 about 1 s after green at 40 m/s, which is 144 km/h. Being first
		// across pays R$250 into grana.
		string tela = Cruza("Pajero", 300, 40);
		Assert.Contains("GO: VENCEDOR! +R$250", tela);
		Assert.Contains("Grana: R$250", tela);
		Assert.Contains("VelocidadeTempo: Velocidade: 144", tela);
		Assert.Contains("MarcadorVelocidade1: 144", tela);
		Assert.Equal(250, player.GetComponent<UserInterface>().grana);
		// tempoVeiculo1 counts from green, so the 1 s wait plus two frames lands between 1 and 1.3
		// s.
		Assert.InRange(Corridas.tempoVeiculo1, 1f, 1.3f);
		Comandos("wait 1");
		// Lane 2 crosses 1 s later at 30 m/s, shown as 108. Once both lanes are in, the race ends
		// and Sensores is switched off.
		Assert.Contains("MarcadorVelocidade2: 108", Cruza("#2004", 310, 30));
		Assert.InRange(Corridas.tempoVeiculo2 - Corridas.tempoVeiculo1, 1f, 1.1f);
		Assert.False(Corridas.corridaIniciada);
		Assert.False(Ativo("Sensores"));
		SemErros();
	}

	[Fact]
	public void Duelo_NaSegundaCorrida_OTempoDaFaixa2ComecaDoZero()
	{
		Duelo();
		Comandos("wait 4");
		Cruza("#2004", 300, 30);
		Cruza("Pajero", 310, 30);
		Assert.False(Corridas.corridaIniciada);
		// Player 1 calls again from its start line, the host accepts from its own.
		Comandos("move #2004 300 0 0", "move Pajero 310 0 0", "remote-rpc RaceIcon SetCriador #2001",
			"remote-rpc RaceIcon SetVeiculo1 #2004", "wait 1.2", "button AceitarCorrida", "frames 1", "wait 4");
		// In the rerun, lane 2 crosses about 0.9 s after green plus two frames. Its marker shows
		// about one second, so its time counts from this race's green and not from the first race.
		Assert.Contains("MarcadorTempo2: 1.0", Cruza("Pajero", 310, 30));
		SemErros();
	}

	[Fact]
	public void Duelo_ChamadaPendenteRecusa_PerdedorEFaixaQueNaoCompleta()
	{
		GameObject player = Duelo();
		// While player 1's call is pending, the host's own MenuCorrida is refused, and the creator
		// stays the remote avatar.
		Assert.Contains("MensagensCorrida: Já existe uma chamada para correr!", Comandos("button MenuCorrida", "screen"));
		Assert.Same(Obj("Player(Clone)[2]"), Corridas.criadorCorrida);
		Comandos("wait 4");
		Cruza("#2004", 300, 30);
		// Only lane 1 crosses, at 30 m/s, so velocidadeVeiculo1 is 108.
		Assert.Equal(108f, Corridas.velocidadeVeiculo1, 2);
		// ConvocarPerdedor1 marks the host as loser with R$0, yet the race goes on until 60 s
		// pass. It then ends with the not-completed message and pays nothing.
		Assert.Contains("GO: Perdedor +R$0", Comandos("remote-rpc RaceIcon ConvocarPerdedor1", "screen"));
		Assert.True(Corridas.corridaIniciada);
		Assert.Contains("MensagensCorrida: Você não completou a puxada!", Comandos("wait 60", "screen"));
		Assert.False(Corridas.corridaIniciada);
		Assert.Equal(0, player.GetComponent<UserInterface>().grana);
		SemErros();
	}

	[Fact]
	public void Duelo_SairDoCarroNaCorrida_EncerraAFaixaEAvisaOOutro()
	{
		Duelo();
		Comandos("wait 3.5");
		// Leaving the car at 3.5 s, after green, ends only the host's lane 2. Lane 1 continues,
		// and its crossing at 108 ends the race.
		Assert.Contains("MensagensCorrida: Você Saiu do Veículo", Comandos("button SaiCarro", "frames 2", "screen"));
		Assert.False(Corridas.veiculo2Correndo);
		Assert.True(Corridas.veiculo1Correndo);
		Cruza("#2004", 300, 30);
		Assert.Equal(108f, Corridas.velocidadeVeiculo1, 2);
		Assert.False(Corridas.corridaIniciada);
		SemErros();

		// Player 1, who created the race, leaves its car: its EncerrarLane1 reaches the host.
		Hospedeiro.Iniciar();
		Duelo();
		Comandos("wait 3.5");
		// This second half is the mirror case: the remote creator's EncerrarLane1 tells the host
		// its opponent left, ends the race and clears oponente.
		Assert.Contains("MensagensCorrida: Seu oponente deixou a corrida!", Comandos("remote-rpc RaceIcon EncerrarLane1", "frames 1", "screen"));
		Assert.False(Corridas.corridaIniciada);
		Assert.Null(Corridas.oponente);
		SemErros();
	}

	/// <summary>During the countdown the host's car leaves its start line: the lane ends, the countdown stops.</summary>
	void SaiDaLargada(int x)
	{
		Assert.Contains("GO: 3", Comandos("screen"));
		// At z 20 the car is off its line. 0.6 s later the lane ends with the message, and 3 s on
		// neither a duel nor a solo run is under way.
		Assert.Contains("MensagensCorrida: Você Deixou a Largada!", Comandos("move Pajero " + x + " 0 20", "wait 0.6", "screen"));
		Assert.False(Corridas.corridaPraIniciar);
		Assert.DoesNotContain("GO:", Comandos("wait 3", "screen"));
		Assert.NotEqual("VAI!", Comp<GUIText>("GO").text);
		Assert.False(Corridas.corridaIniciada);
		Assert.False(Corridas.corridaSozinhoAcontecendo);
		SemErros();
	}

	[Fact]
	public void Duelo_SairDaLargadaNaContagem_ParaAContagem_NasDuasFaixas()
	{
		Duelo();
		// In Duelo the host is on lane 2 at x 310, and OponentIcon stays active after it leaves.
		SaiDaLargada(310);
		Assert.True(Ativo("OponentIcon"));

		// Lane 1: the host's race, accepted by player 1 (its MandarOponente and SetVeiculo2 arrive).
		Hospedeiro.Iniciar();
		CriaACorrida();
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 310 0 -5", "remote-spawn 1 Pajero 310 0 0",
			"remote-rpc OponentIcon MandarOponente #2001", "remote-rpc RaceIcon SetVeiculo2 #2004", "frames 1");
		// In its own race the host is on lane 1, so it leaves from x 300, and the creator is
		// cleared.
		SaiDaLargada(300);
		Assert.Null(Corridas.criadorCorrida);
	}

	[Fact]
	public void Duelo_SairDoCarroNaContagem_NaoComecaACorrida()
	{
		Duelo();
		Assert.Contains("MensagensCorrida: Você Saiu do Veículo", Comandos("button SaiCarro", "frames 1", "screen"));
		Comandos("wait 4");
		Assert.False(Corridas.corridaIniciada);
		Assert.Null(Corridas.oponente);

		// Player 1 leaves its car and calls again; the host, back in its car, accepts: its car takes lane 2.
		Comandos("remote-rpc RaceIcon LimparCriador", "remote-rpc RaceIcon SetCriador #2001", "remote-rpc RaceIcon SetVeiculo1 #2004",
			"move Player(Clone) 310 0 -4.3", "button BotaoEntrar", "frames 1", "wait 1.2", "button AceitarCorrida", "frames 1");
		// Back in the car at x 310, the host accepts player 1's new call, so its car becomes
		// veiculo2.
		Assert.Same(Obj("Pajero"), Corridas.veiculo2);
		Assert.Contains("GO: 3", Comandos("screen"));
		SemErros();
	}

	[Fact]
	public void Sozinho_CriaACorridaEPuxa_MostraTempoEVelocidade()
	{
		CriaACorrida();
		Comandos("wait 1");
		Assert.True(Comp<GUITexture>("BotaoCorrerSozinho").enabled);
		// One second after creating the race, the solo button appears. The count it starts shows
		// VAI! 3 s later.
		Assert.Contains("GO: 3", Comandos("button CorrerSozinho", "screen"));
		Assert.Contains("GO: VAI!", Comandos("wait 3", "screen"));
		Comandos("wait 2");
		string tela = Cruza("Pajero", 300, 30);
		Assert.Contains("VelocidadeTempo: Velocidade: 108", tela);
		// Carriage returns are dropped so the km/h line and the time line match under either line
		// ending. Crossing about 2 s after VAI! gives a time starting with 2.
		Assert.Contains("km/h\nTempo: 2", tela.Replace("\r", ""));
		Assert.Contains("MarcadorVelocidade1: 108", tela);
		Assert.Null(Corridas.criadorCorrida);
		SemErros();
	}

	[Fact]
	public void Sozinho_SairDoCarroDesfazAChamada_ENovaPuxadaSemCruzarFalhaEm60s()
	{
		CriaACorrida();
		// Leaving the car while waiting for an opponent withdraws the call: the creator is
		// cleared, the lane light goes off and OponentIcon is hidden.
		Assert.Contains("MensagensCorrida: Você Saiu do Veículo", Comandos("button SaiCarro", "frames 2", "screen"));
		Assert.Null(Corridas.criadorCorrida);
		Assert.False(Obj("AmareloAlinhado1").GetComponent<Light>().enabled);
		Assert.False(Ativo("OponentIcon"));

		Comandos("move Player(Clone) 300 0 -4.3", "button BotaoEntrar", "frames 1", "button MenuCorrida", "frames 1", "button CorrerSozinho", "wait 3.1");
		Assert.Same(Obj("Pajero"), Corridas.veiculo1);
		// A new solo run that never crosses ends after 60 s with the not-completed message.
		Assert.Contains("MensagensCorrida: Você não completou a puxada!", Comandos("wait 60.1", "screen"));
		Assert.Null(Corridas.criadorCorrida);
		SemErros();
	}

	/// <summary>From the mark, in the car: the countdown, then checkpoints 1-4 and the finish, `espera`
	/// seconds each; returns the screen at the finish.</summary>
	string Volta(float espera)
	{
		Comandos("move Pajero -300 0 2", "wait 1.6", "button CorridaSolo", "wait 3.1");
		// InvariantCulture keeps a decimal point in the wait command, so it reads 3.3 and not 3,3
		// under cultures that write a comma.
		foreach (string p in new[] { "-300 0 100", "-400 0 100", "-400 0 -100", "-300 0 -100" })
			Comandos("move Pajero " + p, "wait " + espera.ToString(System.Globalization.CultureInfo.InvariantCulture));
		return Comandos("move Pajero -290 0 -50", "screen");
	}

	[Fact]
	public void ContraORelogio_QuatroCheckpointsEAChegadaEm12s_DaOuroE700()
	{
		GameObject player = NoCarro(-300, 2);
		Comandos("wait 1.6");
		Assert.True(Comp<GUITexture>("BotaoCorridaSolo").enabled);
		Assert.Contains("MensagemCorridaSolo: 3", Comandos("button CorridaSolo", "screen"));
		Assert.Contains("MensagemCorridaSolo: VAI!", Comandos("wait 3.1", "screen"));
		// Four checkpoints 2 s apart put the lap near 8 s, which pays gold and R$700.
		foreach (string p in new[] { "-300 0 100", "-400 0 100", "-400 0 -100", "-300 0 -100" }) Comandos("move Pajero " + p, "wait 2");
		Assert.Contains("TextoCheckPoints: CheckPoints: 4", Comandos("screen"));
		string tela = Comandos("move Pajero -290 0 -50", "screen");
		Assert.Contains("InfoNaTela: OURO! +R$700", tela);
		Assert.Contains("Grana: R$700", tela);
		Assert.True(Comp<GUITexture>("TrofeuOuro").enabled);
		Assert.Equal(700, player.GetComponent<UserInterface>().grana);
		// CheckPoint1 is shown again after the finish.
		Assert.True(Ativo("CheckPoint1"));
		SemErros();
	}

	[Fact]
	public void ContraORelogio_PrataAbaixoDe15_BronzeAte23_MuitoLentoDepois()
	{
		GameObject player = NoCarro(-300, 2);
		// 4 × 3.3 s is about 13.2 s, which earns silver (R$500); 4 × 4.5 s is 18 s, which earns
		// bronze (R$200). Together they make grana 700.
		Assert.Contains("InfoNaTela: Prata +R$500", Volta(3.3f));
		Assert.True(Comp<GUITexture>("TrofeuPrata").enabled);
		Assert.Contains("InfoNaTela: Bronze +R$200", Volta(4.5f));
		Assert.True(Comp<GUITexture>("TrofeuBronze").enabled);
		Assert.Equal(700, player.GetComponent<UserInterface>().grana);

		// Out of order: the second checkpoint first does not count.
		Comandos("move Pajero -300 0 2", "wait 1.6", "button CorridaSolo", "wait 3.1", "move Pajero -400 0 100", "wait 1");
		// Reaching the second point first leaves checkpointsConcluidos at 0, while CheckPoint1
		// hides once it is crossed.
		Assert.Equal(0, Comp<GerenciadorDeTimeAttack>("IconeCorridaDeRua").checkpointsConcluidos);
		Comandos("move Pajero -300 0 100", "wait 1", "move Pajero -350 0 0");
		Assert.False(Ativo("CheckPoint1"));
		// About 23 s after the start (1 + 1 + 21.1 s), the run ends as too slow. CheckPoint1
		// reappears, checkpoint1 is reset and nothing is paid.
		Assert.Contains("InfoNaTela: Muito Lento!", Comandos("wait 21.1", "screen"));
		Assert.True(Ativo("CheckPoint1"));
		Assert.False(Comp<GerenciadorDeTimeAttack>("IconeCorridaDeRua").checkpoint1);
		Assert.Equal(700, player.GetComponent<UserInterface>().grana);
		SemErros();
	}

	[Fact]
	public void ContraORelogio_SairDaMarcaCancela_EAPePedeUmVeiculo()
	{
		NoCarro(-300, 2);
		Comandos("wait 1.6", "button CorridaSolo", "wait 1", "move Pajero -300 0 5");
		// Moving from z 2 to z 5 during the count cancels the run: a message shows, no VAI!
		// follows and correndo is false.
		Assert.Contains("InfoNaTela: Você saiu da marca.", Comandos("wait 0.5", "screen"));
		Assert.DoesNotContain("VAI!", Comandos("wait 2.5", "screen"));
		Assert.False(Comp<GerenciadorDeTimeAttack>("IconeCorridaDeRua").correndo);

		Comandos("button SaiCarro", "frames 2", "move Player(Clone) -300 0 1", "wait 1.6");
		// On the mark on foot, the button asks for a vehicle instead.
		Assert.Contains("InfoNaTela: Você precisa de um veículo.", Comandos("button CorridaSolo", "screen"));
		SemErros();
	}

	[Fact]
	public void Stunt_SaltoAltoNaRampa_PagaOBonusAoAterrissar()
	{
		GameObject player = NoCarro(2600, 0);
		// After 0.3 s on the ramp at x 2600, the car is lifted to y 90 for 10 frames. Landing pays
		// R$22, and the message is gone 3 s later.
		Comandos("wait 0.3", "move Pajero 2600 90 20", "frames 10");
		string tela = Comandos("move Pajero 2600 0 40", "screen");
		Assert.Contains("MensagemStunt: Bônus De Stunt Insano +R$22", tela);
		Assert.Contains("Grana: R$22", tela);
		Assert.Equal(22, player.GetComponent<UserInterface>().grana);
		Assert.DoesNotContain("MensagemStunt", Comandos("wait 3", "screen"));

		// A jump between y 18 and 45 pays too, at y 30 each step adds two thirds of a real.
		Comandos("move Pajero 2600 0 0", "wait 0.3", "move Pajero 2600 30 20", "frames 10");
		Assert.Contains("MensagemStunt: Bônus De Stunt Insano +R$7", Comandos("move Pajero 2600 0 40", "screen"));
		// The lower jump pays R$7, bringing grana to 22 + 7 = 29.
		Assert.Equal(29, player.GetComponent<UserInterface>().grana);
		SemErros();
	}

	[Fact]
	public void Stunt_SoPertoDeUmaRampa_ENoAlto10sPagaSemAterrissar()
	{
		GameObject player = NoCarro(2500, 0);
		// The same jump made at x 2500 pays nothing.
		Comandos("wait 0.3", "move Pajero 2500 90 20", "frames 10", "move Pajero 2500 0 40", "frames 1");
		Assert.Equal(0, player.GetComponent<UserInterface>().grana);

		// Held at y 45 near the ramp, the car earns nothing after 9.5 s. At 10 s it is paid
		// without landing, more than R$400.
		Comandos("move Pajero 2600 0 100", "wait 0.3", "move Pajero 2600 45 120", "wait 9.5");
		Assert.Equal(0, player.GetComponent<UserInterface>().grana);
		Assert.Contains("MensagemStunt: Bônus De Stunt Insano +R$", Comandos("wait 0.5", "screen"));
		Assert.True(player.GetComponent<UserInterface>().grana > 400);
		SemErros();
	}
}
