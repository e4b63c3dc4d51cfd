// The host's prefabs: assets outside any scene, cloned by the game with Instantiate or
// Network.Instantiate.
using UnityEngine;
using UnityEngine.UI;

public static partial class Modelos
{
	public static GameObject Prefab(string nome, GameObject g)
	{
		Hospedeiro.Prefabs[nome] = g;
		return Motor.Prefab(g);
	}

	public static void Criar()
	{
		GameObject linha = Cenas.Novo("BotaoServidor", null, typeof(RespostaBotao));
		linha.tag = "BotaoLista";
		Cenas.Novo("Text", linha, typeof(Text));
		Cenas.Novo("Text2", linha, typeof(Text));
		Cenas.Novo("Text3", linha, typeof(Text));
		Prefab("BotaoServidor", linha);

		GameObject player = Cenas.Novo("Player", null, typeof(NetworkView), typeof(UserInterface));
		Prefab("Player", player);
		Carros();
	}

	/// <summary>One prefab per car model (Gg1, Palio, Opala, Gg4, Uno, Fusca, Pajero), in Carros.cs.</summary>
	static partial void Carros();
}
