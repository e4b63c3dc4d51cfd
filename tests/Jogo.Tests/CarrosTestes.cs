using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CarrosTestes : Jogo
{
	static readonly string[] Modelos = { "Gg1", "Palio", "Opala", "Gg4", "Uno", "Fusca", "Pajero" };

	/// <summary>Hosts, walks to the spawner and spawns that model; the car is returned.</summary>
	GameObject ComCarro(string modelo = "Pajero")
	{
		Hospedar();
		Comandos("move Player(Clone) 68 2.9 -83.63", "click CarSpawnerIcon Spawn" + modelo);
		return Obj(modelo);
	}

	GameObject Entrar(GameObject carro)
	{
		Comandos("move Player(Clone) 75 1 -88", "button BotaoEntrar", "frames 1");
		return carro;
	}

	[Fact]
	public void Spawn_CadaModeloAoLadoDoIcone_SoPertoEDentroDoLimite()
	{
		foreach (string modelo in Modelos)
		{
			Hospedeiro.Iniciar();
			Hospedar();
			Comandos("move Player(Clone) 55 2.9 -83.63", "click CarSpawnerIcon Spawn" + modelo);
			Assert.Empty(GameObject.FindGameObjectsWithTag("Carro"));
			Comandos("move Player(Clone) 68 2.9 -83.63", "click CarSpawnerIcon Spawn" + modelo);
			GameObject carro = Obj(modelo);
			Assert.Equal(new Vector3(75, 2.9f, -83.63f), carro.transform.position);
			Assert.True(carro.networkView.isMine);
			Assert.Equal(1, Comp<MP_Menu>("NetworkManager").myChar.GetComponent<UserInterface>().CarrosSpawnados);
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
		Comandos("remote-rpc Pajero DestruaEsseCarro");
		Assert.True(carro == null);
		Assert.Equal(0, ui.CarrosSpawnados);
		Assert.Equal(new[] { 0 }, servidor.playerCarQuantidade);
		Comandos("click CarSpawnerIcon SpawnUno");
		Assert.NotNull(Obj("Uno"));

		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 60 2.9 -80", "remote-rpc #2003 NamePerson Bia", "remote-spawn 1 Gg1 80 2.9 -80");
		Assert.Single(Network.connections);
		Comandos("remote-spawn 1 Palio 85 2.9 -80");
		Assert.Empty(Network.connections);
		Assert.Single(servidor.playerPrefabs);
	}

	[Fact]
	public void EntrarESair_PeloBotaoQueApareceAoOlharOCarro()
	{
		GameObject carro = ComCarro();
		GameObject player = Comp<MP_Menu>("NetworkManager").myChar;
		Assert.False(Comp<GUIText>("EntrarText").enabled);
		Comandos("move Player(Clone) 75 1 -88");
		Assert.True(Comp<GUIText>("EntrarText").enabled);
		Assert.True(Comp<GUITexture>("BotaoEntrar").enabled);
		Comandos("button BotaoEntrar", "frames 1");
		UserInterface ui = player.GetComponent<UserInterface>();
		Assert.Same(carro, ui.VeiculoQueEntrei);
		Assert.True(ui.EmVeiculo);
		Assert.Same(carro, player.GetComponent<GerenciadorDeStunt>().VeiculoQueEntrei);
		Assert.Same(carro.transform, player.transform.parent);
		Assert.True(carro.GetComponent<CarDrivetrain>().controlsEnabled);
		Assert.True(carro.GetComponent<CarInput>().controlsEnabled1);

		Comandos("move Pajero 90 2.9 -83.63");
		Assert.Equal(new Vector3(90, 2.9f, -83.63f), player.transform.position);
		Comandos("button SaiCarro", "frames 1");
		Assert.Null(ui.VeiculoQueEntrei);
		Assert.False(ui.EmVeiculo);
		Assert.Null(player.transform.parent);
		Assert.Equal(Obj("GetOutPosition").transform.position, player.transform.position);
		Assert.False(carro.GetComponent<CarDrivetrain>().controlsEnabled);
		Assert.True(player.GetComponent<Ragdolly>().AcabouDeSair);
		SemErros();
	}

	[Fact]
	public void CarroOcupado_MostraAMensagem_EOCarroDeOutroApareceDirigido()
	{
		Hospedar();
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Pajero 75 2.9 -83.63");
		GameObject carro = Obj("Pajero(Clone)");
		Comandos("remote-rpc #2002 FuckIn", "remote-rpc #2002 ControlsEnable");
		Assert.True(carro.GetComponentInChildren<EnterExit>().inprocessEntrou);
		Comandos("move Player(Clone) 75 1 -88", "button BotaoEntrar");
		Assert.True(Comp<GUIText>("VeiculoOcupado").enabled);
		Assert.Null(Comp<MP_Menu>("NetworkManager").myChar.GetComponent<UserInterface>().VeiculoQueEntrei);
		Comandos("wait 2.1");
		Assert.False(Comp<GUIText>("VeiculoOcupado").enabled);
		carro.GetComponentInChildren<TextMesh>().text = "(1) Bia";
		Comandos("remote-rpc #2002 FuckOut", "remote-rpc #2002 ControlsDisable");
		Assert.Equal("", carro.transform.Find("CarTagName").GetComponent<TextMesh>().text);
		Assert.False(carro.GetComponent<CarDrivetrain>().controlsEnabled);
	}

	[Fact]
	public void ForceOutCar_EsvaziaOCarro()
	{
		GameObject carro = Entrar(ComCarro());
		EnterExit entrada = carro.GetComponentInChildren<EnterExit>();
		Comandos("click EnterTrigger ForceOutCar");
		Assert.Null(entrada.Player);
		Assert.False(carro.GetComponent<CarDrivetrain>().controlsEnabled);
		Assert.False(entrada.humanoInside.activeSelf);
		Assert.Contains("#2 ClearEnterRPCS(#1005)", Network.Buffer);
	}
}
