// Drives the game through the example's host, as a player types commands.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Jogo
{
	readonly StringWriter saida = new StringWriter();

	protected Jogo()
	{
		Hospedeiro.Saida = saida;
		Hospedeiro.Iniciar();
	}

	/// <summary>Runs the commands, one a line; returns what they printed.</summary>
	protected string Comandos(params string[] linhas)
	{
		saida.GetStringBuilder().Clear();
		foreach (string l in linhas) Hospedeiro.Executar(l);
		return saida.ToString();
	}

	protected static GameObject Obj(string nome) { return Hospedeiro.Objeto(nome); }
	protected static T Comp<T>(string nome) { return Obj(nome).GetComponent<T>(); }
	protected static bool Ativo(string nome) { return GameObject.Find(nome) != null; }

	/// <summary>From the intro to the menu.</summary>
	protected void NoMenu() { Comandos("wait 8"); Assert.Equal("Cena Inicial", Application.loadedLevelName); }

	/// <summary>From the intro to a hosted map, through the create-server screen; the player is returned.</summary>
	protected GameObject Hospedar(string senha = "", bool listado = true, string veiculos = "1")
	{
		NoMenu();
		Comandos("type InputNome Ana", "click NetworkManager ShowHosts", "click NetworkManager MostrarCriacaoServidor",
			"type InputNomeServidor Sala", "type InputMaxVehicles " + veiculos, "type InputSenhaServidor " + senha,
			"toggle OpcaoLista " + (listado ? "on" : "off"), "click NetworkManager CriarServidor", "frames 2");
		Assert.Equal("Mapa 1 - Sol", Application.loadedLevelName);
		return Comp<MP_Menu>("NetworkManager").myChar;
	}

	/// <summary>From the menu, Bia joins the server at that address by IP (the map loads, then it connects).</summary>
	protected void EntrarPorIP(string ip)
	{
		Comandos("type InputNome Bia", "click NetworkManager MostraUIConectar", "click NetworkManager MostraUIConectarPorIP",
			"type InputIPServidor " + ip, "click NetworkManager joinIP");
	}

	/// <summary>Hosts, and the player spawns that model beside the spawner; the car is returned.</summary>
	protected GameObject ComCarro(string modelo = "Pajero")
	{
		Hospedar();
		Comandos("click CarSpawnerIcon Spawn" + modelo);
		return Obj(modelo);
	}

	/// <summary>The player, looking at the car's trigger from behind it, gets in.</summary>
	protected GameObject Entrar(GameObject carro)
	{
		Comandos("move Player(Clone) 75 2.9 -88", "button BotaoEntrar", "frames 1");
		Assert.Same(carro, Comp<MP_Menu>("NetworkManager").myChar.GetComponent<UserInterface>().VeiculoQueEntrei);
		return carro;
	}

	/// <summary>No script threw since the host started.</summary>
	protected static void SemErros() { Assert.Empty(Motor.Erros); }
}
