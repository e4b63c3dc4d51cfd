/*
 * Exercises the game's cars from the host: spawning from the spawner icon within a per-player
 * limit, entering and leaving, the doors, and the car's parts. Each test sets the scene with
 * Jogo's helpers (ComCarro, Entrar, Hospedar) and then drives it through Comandos with text
 * commands such as move, click, button, key, collide, set, frames and wait. The remote-* commands
 * play another machine's messages. Checks read component state directly through Obj, Comp and
 * Ativo. Networked objects carry view ids whose thousands digit follows the player: #1xxx for
 * player 0 and #2xxx for player 1.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CarrosTestes : Jogo
{
	/// <summary>
	/// Each name is both the suffix of a CarSpawnerIcon button (Spawn + name) and the name the
	/// spawned car is then found by.
	/// </summary>
	static readonly string[] Modelos = { "Gg1", "Palio", "Opala", "Gg4", "Uno", "Fusca", "Pajero" };

	[Fact]
	public void Spawn_CadaModeloAoLadoDoIcone_SoPertoEDentroDoLimite()
	{
		// Set-up runs inside the loop because the checks below expect no car and then exactly one
		// car, which holds only if each model starts without the previous model's car.
		foreach (string modelo in Modelos)
		{
			Hospedeiro.Iniciar();
			Hospedar();
			// From x 55 the click spawns nothing. From x 68, 13 units closer, the same click
			// spawns the car, which is placed at x 75 rather than at the player's spot.
			Comandos("move Player(Clone) 55 2.9 -83.63", "click CarSpawnerIcon Spawn" + modelo);
			Assert.Empty(GameObject.FindGameObjectsWithTag("Carro"));
			Comandos("move Player(Clone) 68 2.9 -83.63", "click CarSpawnerIcon Spawn" + modelo);
			GameObject carro = Obj(modelo);
			Assert.Equal(new Vector3(75, 2.9f, -83.63f), carro.transform.position);
			Assert.True(carro.networkView.isMine);
			Assert.Equal(1, Comp<MP_Menu>("NetworkManager").myChar.GetComponent<UserInterface>().CarrosSpawnados);
			// After one spawn, CarrosSpawnados is 1. A click for a different model is then
			// refused, so only one car tagged Carro remains.
			Comandos("click CarSpawnerIcon SpawnUno");
			Assert.Single(GameObject.FindGameObjectsWithTag("Carro"));
			SemErros();
		}
	}

	[Fact]
	public void Servidor_ExpulsaQuemPassaDoLimite_EUmCarroDestruidoLiberaAVaga()
	{
		GameObject carro = ComCarro();
		ScriptServidor servidor = Comp<ScriptServidor>("Servidor");
		UserInterface ui = Comp<MP_Menu>("NetworkManager").myChar.GetComponent<UserInterface>();
		// The DestruaEsseCarro RPC destroys the car. Unity's overloaded == makes a destroyed
		// object compare equal to null, so the check uses carro == null rather than Assert.Null.
		Comandos("remote-rpc Pajero DestruaEsseCarro");
		Assert.True(carro == null);
		Assert.Equal(0, ui.CarrosSpawnados);
		// The server's per-player tally also drops to zero, so the freed slot lets the next spawn
		// through.
		Assert.Equal(new[] { 0 }, servidor.playerCarQuantidade);
		Comandos("click CarSpawnerIcon SpawnUno");
		Assert.NotNull(Obj("Uno"));

		// Player 1 joins, spawns its avatar, names itself and spawns one car, which keeps it
		// within the limit, so its connection stays.
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 60 2.9 -80", "remote-rpc #2003 NamePerson Bia", "remote-spawn 1 Gg1 80 2.9 -80");
		Assert.Single(Network.connections);
		// A second car from the same player goes over the limit: the server drops that connection,
		// and playerPrefabs is left with a single entry.
		Comandos("remote-spawn 1 Palio 85 2.9 -80");
		Assert.Empty(Network.connections);
		Assert.Single(servidor.playerPrefabs);
	}

	[Fact]
	public void Cliente_UmCarroDestruidoLiberaAVagaNaSuaMaquina()
	{
		NoMenu();
		Comandos("remote-host 10.1.2.3 Sala 1 3");
		EntrarPorIP("10.1.2.3");
		// AvisarMaxVeiculos 1 from the server caps this client at one car, so the second click
		// leaves that model absent.
		Comandos("remote-rpc Servidor AvisarMaxVeiculos 1", "click CarSpawnerIcon SpawnUno", "click CarSpawnerIcon SpawnGg1");
		Assert.False(Ativo("Gg1"));
		// Destroying the client's own car (#2004) frees the slot on this machine, so the same
		// click now spawns the second model.
		Comandos("remote-rpc #2004 DestruaEsseCarro", "click CarSpawnerIcon SpawnGg1");
		Assert.True(Ativo("Gg1"));
		SemErros();
	}

	[Fact]
	public void EntrarESair_PeloBotaoQueApareceAoOlharOCarro()
	{
		GameObject carro = ComCarro();
		GameObject player = Comp<MP_Menu>("NetworkManager").myChar;
		// The driving HUD shows only in the car, the nitro with it when the car has nitro.
		System.Func<bool> painel = () => Ativo("velocimetro") && Ativo("tacometro") && Ativo("setaEsquerda") && Ativo("nitroBar")
			&& Comp<GUITexture>("SaiCarro").enabled && Comp<GUITexture>("ImagemAlavanca").enabled && !Comp<GUITexture>("Resetator").enabled;
		System.Func<bool> aPe = () => !Ativo("velocimetro") && !Ativo("setaEsquerda") && !Ativo("nitroBar")
			&& !Comp<GUITexture>("SaiCarro").enabled && !Comp<GUITexture>("ImagemAlavanca").enabled && Comp<GUITexture>("Resetator").enabled;
		// Nitro is installed before entering, so painel can require nitroBar once inside, while it
		// must still be hidden on foot.
		Comandos("click Pajero InstalarNitro");
		Assert.True(aPe());
		Assert.False(Comp<GUIText>("EntrarText").enabled);
		// Walking up to the car brings up the enter prompt and BotaoEntrar, both of which were off
		// at the starting spot.
		Comandos("move Player(Clone) 75 2.9 -88");
		Assert.True(Comp<GUIText>("EntrarText").enabled);
		Assert.True(Comp<GUITexture>("BotaoEntrar").enabled);
		// One frame runs after the button. After it, UserInterface, GerenciadorDeStunt and the
		// transform parent all point at the car, and both control flags are on.
		Comandos("button BotaoEntrar", "frames 1");
		UserInterface ui = player.GetComponent<UserInterface>();
		Assert.Same(carro, ui.VeiculoQueEntrei);
		Assert.True(ui.EmVeiculo);
		Assert.Same(carro, player.GetComponent<GerenciadorDeStunt>().VeiculoQueEntrei);
		Assert.Same(carro.transform, player.transform.parent);
		Assert.True(carro.GetComponent<CarDrivetrain>().controlsEnabled);
		Assert.True(carro.GetComponent<CarInput>().controlsEnabled1);
		Assert.True(painel());

		// While the player is parented, it is carried with the car: moving the car to x 90 puts
		// the player exactly at the car's position.
		Comandos("move Pajero 90 2.9 -83.63");
		Assert.Equal(new Vector3(90, 2.9f, -83.63f), player.transform.position);
		// Leaving the car unparents the player, places it at the GetOutPosition marker, turns the
		// drivetrain off and sets Ragdolly.AcabouDeSair.
		Comandos("button SaiCarro", "frames 1");
		Assert.Null(ui.VeiculoQueEntrei);
		Assert.False(ui.EmVeiculo);
		Assert.Null(player.transform.parent);
		Assert.Equal(Obj("GetOutPosition").transform.position, player.transform.position);
		Assert.False(carro.GetComponent<CarDrivetrain>().controlsEnabled);
		Assert.True(player.GetComponent<Ragdolly>().AcabouDeSair);
		Assert.True(aPe());
		SemErros();
	}

	[Fact]
	public void CarroDeOutro_OcupadoComOMotoristaAqui_ELiberadoQuandoEleSaiDoServidor()
	{
		GameObject player = Hospedar();
		// Player 1 on another machine gets in its Pajero (#2004): its camera's TargetPass, then the trigger's RPCs.
		string[] entra = { "remote-rpc #2002 TargetPass #2005 #2001", "remote-rpc #2005 FuckIn", "remote-rpc #2005 ControlsEnable" };
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 60 2.9 -80", "remote-rpc #2003 NamePerson Bia", "remote-spawn 1 Pajero 75 2.9 -83.63");
		Comandos(entra);
		GameObject outro = Obj("#2001"), carro = Obj("#2004");
		Assert.Same(carro, outro.GetComponent<UserInterface>().VeiculoQueEntrei);
		Assert.Same(carro.transform, outro.transform.parent);
		// The host walks up and presses enter while player 1 is driving. The car is refused,
		// VeiculoOcupado shows, and the host's VeiculoQueEntrei stays null.
		Comandos("move Player(Clone) 75 2.9 -88", "button BotaoEntrar");
		Assert.True(Comp<GUIText>("VeiculoOcupado").enabled);
		Assert.Null(player.GetComponent<UserInterface>().VeiculoQueEntrei);
		// The occupied message is gone within 2.1 seconds.
		Comandos("wait 2.1");
		Assert.False(Comp<GUIText>("VeiculoOcupado").enabled);
		// The name tag is filled in by hand so the next check can see the exit RPCs clear it to an
		// empty string.
		carro.GetComponentInChildren<TextMesh>().text = "(1) Bia";
		Comandos("remote-rpc #2005 FuckOut", "remote-rpc #2005 ControlsDisable");
		Assert.Equal("", carro.transform.Find("CarTagName").GetComponent<TextMesh>().text);
		Assert.Null(outro.GetComponent<UserInterface>().VeiculoQueEntrei);
		Assert.Null(outro.transform.parent);

		// It gets in again and leaves the server: the host frees the car and can drive it.
		Comandos(entra);
		// When player 1 leaves while inside, the host turns the car's drivetrain off, and
		// Network.Buffer gets a ClearEnterRPCS entry for the trigger #2005.
		Comandos("remote-leave 1");
		Assert.False(carro.GetComponent<CarDrivetrain>().controlsEnabled);
		Assert.Contains("#2 ClearEnterRPCS(#2005)", Network.Buffer);
		// The freed car then accepts the host.
		Comandos("button BotaoEntrar", "frames 1");
		Assert.Same(carro, player.GetComponent<UserInterface>().VeiculoQueEntrei);
		SemErros();
	}

	[Fact]
	public void ForceOutCar_EsvaziaOCarro()
	{
		GameObject carro = Entrar(ComCarro());
		EnterExit entrada = carro.GetComponentInChildren<EnterExit>();
		// ForceOutCar on the enter trigger empties the seat. It clears Player, turns the
		// drivetrain off, hides the seated figure and buffers ClearEnterRPCS for the host's own
		// trigger #1005.
		Comandos("click EnterTrigger ForceOutCar");
		Assert.Null(entrada.Player);
		Assert.False(carro.GetComponent<CarDrivetrain>().controlsEnabled);
		Assert.False(entrada.humanoInside.activeSelf);
		Assert.Contains("#2 ClearEnterRPCS(#1005)", Network.Buffer);
	}
}

/// <summary>
/// Each door has a ConfigurableJoint that is Locked while shut and Limited while it may swing. Its
/// InsideRB or OutsideRB child is active depending on that state.
/// </summary>
public class PortasTestes : Jogo
{
	static bool Aberta(GameObject porta)
	{
		// Picks the door script by which component the object has: left first, then right, and
		// otherwise the trunk's PortaMalas. Each of them exposes portaAberta.
		return porta.GetComponent<PortaVeiculoEsq>() ? porta.GetComponent<PortaVeiculoEsq>().portaAberta
			: porta.GetComponent<PortaVeiculoDir>() ? porta.GetComponent<PortaVeiculoDir>().portaAberta : porta.GetComponent<PortaMalas>().portaAberta;
	}

	[Fact]
	public void CadaPortaAbreDePerto_ContaAbertaQuandoGira_EFechaTrancando()
	{
		GameObject carro = ComCarro();
		// door, where to stand (within its reach, out of the others'), the swing that opens it, the angle that shuts it
		var portas = new[] {
			new { nome = "PortaMotorista", onde = "71 3.9 -82.5", aberta = "0 100 0", fechada = "0 90 0" },
			new { nome = "PortaLatEsquerda", onde = "73.2 3.9 -87", aberta = "0 100 0", fechada = "0 90 0" },
			new { nome = "PortaCarona", onde = "78.1 3.9 -82", aberta = "0 40 0", fechada = "0 90 0" },
			new { nome = "PortaLatDireita", onde = "76.8 3.9 -87.4", aberta = "0 40 0", fechada = "0 90 0" },
			new { nome = "PortaMalas", onde = "75 4 -89.5", aberta = "80 0 0", fechada = "0 0 0" } };
		foreach (var p in portas)
		{
			GameObject porta = Obj(p.nome);
			ConfigurableJoint junta = porta.GetComponent<ConfigurableJoint>();
			// Key e from the stand point unlocks the joint to Limited and activates InsideRB, but
			// the door still counts as shut until it turns.
			Comandos("move Player(Clone) " + p.onde, "key e");
			Assert.True(junta.angularXMotion == ConfigurableJointMotion.Limited, p.nome);
			Assert.True(porta.transform.Find("InsideRB").gameObject.activeSelf, p.nome);
			Assert.False(Aberta(porta));
			// Only after the new angle and a frame does portaAberta become true. Left doors are
			// opened to y 100 and right ones to y 40, from a shut y of 90; the trunk is opened to
			// x 80.
			Comandos("set " + p.nome + " Transform.localEulerAngles " + p.aberta, "frames 1");
			Assert.True(Aberta(porta), p.nome);
			// Pressing Action and returning to the shut angle locks the joint again and switches
			// to OutsideRB.
			Comandos("button Action", "set " + p.nome + " Transform.localEulerAngles " + p.fechada, "frames 1");
			Assert.False(Aberta(porta), p.nome);
			Assert.Equal(ConfigurableJointMotion.Locked, junta.angularXMotion);
			Assert.True(porta.transform.Find("OutsideRB").gameObject.activeSelf);
		}
		SemErros();
	}

	[Fact]
	public void DeDentroDoCarro_SoAPortaDoMotorista()
	{
		ComCarro();
		// Inside the car, with the car moved so the driver door is in reach, key e unlocks that
		// door.
		Comandos("move Player(Clone) 75 2.9 -88", "button BotaoEntrar", "frames 1", "move Pajero 74 2.9 -82", "key e");
		Assert.Equal(ConfigurableJointMotion.Limited, Comp<ConfigurableJoint>("PortaMotorista").angularXMotion);
		// The player, still in the car, is placed beside the right rear door, yet key e leaves
		// that door Locked.
		Comandos("move Pajero 80 2.9 -83.63", "move Player(Clone) 81.7 3.9 -87.2", "key e");
		Assert.Equal(ConfigurableJointMotion.Locked, Comp<ConfigurableJoint>("PortaLatDireita").angularXMotion);
	}

	[Fact]
	public void BatidaForte_ArrancaAPorta_EPortaDerrubaOJogador()
	{
		GameObject carro = ComCarro();
		GameObject motorista = Obj("PortaMotorista"), malas = Obj("PortaMalas"), carona = Obj("PortaCarona");
		// A hit of 35 leaves the driver door attached, while 36 tears it off: the door is
		// unparented, its joint removed and gravity turned on. The trunk likewise holds at 40 and
		// goes at 41.
		Comandos("collide PortaMotorista Plataforma 35", "frames 1");
		Assert.Same(carro.transform, motorista.transform.parent);
		Comandos("collide PortaMotorista Plataforma 36", "frames 1");
		Assert.Null(motorista.transform.parent);
		Assert.Null(motorista.GetComponent<ConfigurableJoint>());
		Assert.True(motorista.GetComponent<Rigidbody>().useGravity);
		Comandos("collide PortaMalas Plataforma 40", "frames 1");
		Assert.NotNull(malas.GetComponent<ConfigurableJoint>());
		Comandos("collide PortaMalas Plataforma 41", "frames 1");
		Assert.Null(malas.transform.parent);
		// A hit on the passenger door's OutsideRB child at only 21 is enough to tear that door
		// off.
		Comandos("collide Pajero/PortaCarona/OutsideRB Plataforma 21", "frames 1");
		Assert.Null(carona.transform.parent);
		// Told to open once broken off, each door only counts as broken.
		Comandos("set PortaMotorista PortaVeiculoEsq.abrirPorta true", "set PortaCarona PortaVeiculoDir.abrirPorta true", "frames 1");
		Assert.True(motorista.GetComponent<PortaVeiculoEsq>().portaQuebrada && carona.GetComponent<PortaVeiculoDir>().portaQuebrada);

		Ragdolly boneco = Comp<MP_Menu>("NetworkManager").myChar.GetComponent<Ragdolly>();
		// A side door hitting the player at 3 knocks it down. caiuNoChao is reset by hand between
		// the two doors so the second hit is judged on its own.
		Comandos("collide PortaLatDireita Player(Clone) 3");
		Assert.True(boneco.caiuNoChao);
		boneco.caiuNoChao = false;
		Comandos("collide PortaLatEsquerda Player(Clone) 3");
		Assert.True(boneco.caiuNoChao);
		Assert.False(boneco.ragdollParada);
		SemErros();
	}

	[Fact]
	public void PortaMalasArrancadaAoFechar_NaoUsaAJunta_ENaoDerrubaOJogador()
	{
		ComCarro();
		PortaMalas malas = Comp<PortaMalas>("PortaMalas");
		// The trunk is opened, e is pressed again, and the trunk is torn off at 41. It then stays
		// both broken and open, and its hit on the player at 6 does not knock it down.
		Comandos("move Player(Clone) 75 4 -89.5", "key e", "set PortaMalas Transform.localEulerAngles 80 0 0", "frames 1", "key e",
			"collide PortaMalas Plataforma 41", "frames 1", "collide PortaMalas Plataforma 10", "collide PortaMalas Player(Clone) 6");
		Assert.True(malas.portaQuebrada && malas.portaAberta);
		Assert.False(Comp<MP_Menu>("NetworkManager").myChar.GetComponent<Ragdolly>().caiuNoChao);
		SemErros();
	}
}

public class PartesDoCarroTestes : Jogo
{
	[Fact]
	public void Painel_Nitro_Cambio_ELimpador()
	{
		GameObject carro = ComCarro();
		Assert.False(Ativo("nitroBar"));
		// EnableNitroUI on the trigger shows both the nitro bar and its button.
		Comandos("click EnterTrigger EnableNitroUI");
		Assert.True(Ativo("nitroBar") && Ativo("botaoNitro"));
		// A nitroCharge of 50 shows as half the bar, size 0.5, after one frame.
		Comandos("set Pajero CarDrivetrain.nitroCharge 50", "frames 1");
		Assert.Equal(0.5f, Comp<Scrollbar>("nitroBar").size);

		// The camera is brought near the car so the interior with the gear lever is shown. Gear 3
		// with trocouMarcha cleared then puts the Marchas clip at time 3, paused with speed 0.
		Comandos("move MainCamera 75 2.9 -80", "wait 1.1", "set Pajero/Interior/Cambio GearAnim.Marcha 3", "set Pajero/Interior/Cambio GearAnim.trocouMarcha false", "frames 1");
		AnimationState marcha = Obj("Pajero/Interior/Cambio").GetComponent<Animation>()["Marchas"];
		Assert.Equal(3, marcha.time);
		Assert.Equal(0, marcha.speed);
		// Changing Marcha without clearing trocouMarcha again leaves the clip at time 3.
		Comandos("set Pajero/Interior/Cambio GearAnim.Marcha 5", "frames 1");
		Assert.Equal(3, marcha.time);

		// velolimpador becomes the playback speed of the Limpar clip and starts it playing.
		Comandos("set Pajero/high-polyMesh/Limpador Limpador.velolimpador 2", "frames 1");
		Animation limpador = Obj("Pajero/high-polyMesh/Limpador").GetComponent<Animation>();
		Assert.True(limpador.isPlaying);
		Assert.Equal(2, limpador["Limpar"].speed);
	}

	[Fact]
	public void Rodas_NoChaoOuSoltas_GiramComORpm_EOCentroSegueAMalha()
	{
		GameObject carro = ComCarro();
		Transform roda = Obj("Pajero/TodasAsRodas/RodasOriginais/RodaFL").transform;
		Comandos("frames 1");
		// After the first frame, the front-left wheel sits at an offset of (-0.8, 0.1, 1.3) from
		// the car.
		Assert.Equal(carro.transform.position + new Vector3(-0.8f, 0.1f, 1.3f), roda.position);
		Comandos("move Pajero 0.8 0.5 -201.3", "frames 1");
		// With the car moved to (0.8, 0.5, -201.3), the wheel ends up at (0, 0.8, -200), an offset
		// of (-0.8, 0.3, 1.3).
		Assert.Equal(new Vector3(0, 0.8f, -200), roda.position);
		Comandos("set WheelFL WheelCollider.rpm 100");
		// 100 rpm is 600 degrees per second, and the 12-degree turn is that rate over 0.02 s. The
		// check allows two decimals.
		Assert.Equal(12, roda.localEulerAngles.x, 2);

		Comandos("move Pajero/high-polyMesh 1 2 3", "frames 1");
		// The COM object follows the high-poly mesh: after moving the mesh to (1, 2, 3) and
		// running a frame, COM is at the same point.
		Assert.Equal(new Vector3(1, 2, 3), Obj("Pajero/COM").transform.position);
	}

	[Fact]
	public void DetalhesPorDistancia_DaCameraAoCarro_EInterioresDesligados()
	{
		GameObject carro = ComCarro();
		Desnecessaurus detalhes = carro.GetComponent<Desnecessaurus>();
		// The camera shares the spawn point's x and y, so its distances are along z from -83.63:
		// about 3.6, 20.6, 40.6 and 60.6. Each step hides one more group, first Interior, then
		// Acessorios, then Detalhes, with 1.1 s waited after each move.
		Comandos("move MainCamera 75 2.9 -80", "wait 1.1");
		Assert.True(Ativo("Pajero/Interior") && Ativo("Pajero/Acessorios") && Ativo("Pajero/Detalhes"));
		Comandos("move MainCamera 75 2.9 -63", "wait 1.1");
		Assert.False(Ativo("Pajero/Interior"));
		Assert.True(Ativo("Pajero/Acessorios") && Ativo("Pajero/Detalhes"));
		Comandos("move MainCamera 75 2.9 -43", "wait 1.1");
		Assert.False(Ativo("Pajero/Acessorios"));
		Assert.True(Ativo("Pajero/Detalhes"));
		Comandos("move MainCamera 75 2.9 -23", "wait 1.1");
		Assert.False(Ativo("Pajero/Detalhes"));
		// Beyond all three distances, escondaLow, escondaMed and escondaHigh are all set.
		Assert.True(detalhes.escondaLow && detalhes.escondaMed && detalhes.escondaHigh);

		Comandos("move MainCamera 0 0 0", "wait 1.1");
		Assert.True(Ativo("DistanceObject3"));
		Assert.False(Ativo("DistanceObject4"));

		// With interioresHabilitado false, Interior and Acessorios stay off even with the camera
		// close, while Detalhes still shows. Setting the flag back to true restores them after one
		// frame.
		Comandos("move MainCamera 75 2.9 -80", "set Pajero Desnecessaurus.interioresHabilitado false", "wait 1.1");
		Assert.False(Ativo("Pajero/Interior") || Ativo("Pajero/Acessorios"));
		Assert.True(Ativo("Pajero/Detalhes"));
		Comandos("set Pajero Desnecessaurus.interioresHabilitado true", "frames 1");
		Assert.True(Ativo("Pajero/Interior") && Ativo("Pajero/Acessorios"));
	}
}
