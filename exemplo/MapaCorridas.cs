// The map's races: the drag strip (RaceIcon, the opponent's icon, the start lights, the finish-line
// sensors and markers), the time attack (IconeCorridaDeRua and its checkpoints) and the HUD texts
// and buttons they look up, with the stunt message.
using System;
using UnityEngine;

public static partial class Mapa
{
	static partial void Corridas()
	{
		// A lamp group of the start tree: its Lights on children, one a lane, all off.
		static GameObject Lampadas(string nome, GameObject pai, float altura)
		{
			GameObject g = Cenas.Em(nome, pai, new Vector3(305, altura, 0));
			Cenas.Em("LuzEsquerda", g, new Vector3(304, altura, 0), typeof(Light)).GetComponent<Light>().enabled = false;
			Cenas.Em("LuzDireita", g, new Vector3(306, altura, 0), typeof(Light)).GetComponent<Light>().enabled = false;
			return g;
		}

		static GameObject Texto(string nome, bool ligado)
		{
			GameObject g = Cenas.Novo(nome, null, typeof(GUIText));
			g.GetComponent<GUIText>().enabled = ligado;
			return g;
		}

		static GameObject Botao(string nome, bool ligado)
		{
			GameObject g = Cenas.Novo(nome, null, typeof(GUITexture));
			g.GetComponent<GUITexture>().enabled = ligado;
			return g;
		}

		// Drag strip along +z: lane 1 starts at RaceIcon (300, 0, 0), lane 2 at OponentIcon (310, 0, 0),
		// the finish line is z = 400.
		GameObject race = Cenas.Em("RaceIcon", null, new Vector3(300, 0, 0), typeof(GerenciadorDeCorridas), typeof(NetworkView));
		GerenciadorDeCorridas corridas = race.GetComponent<GerenciadorDeCorridas>();
		corridas.amarelosInicial = Lampadas("AmarelosInicial", race, 5);
		corridas.amareloAlinhado1 = Cenas.Em("AmareloAlinhado1", race, new Vector3(304, 4, 0), typeof(Light));
		corridas.amareloAlinhado1.GetComponent<Light>().enabled = false;
		corridas.amareloAlinhado2 = Cenas.Em("AmareloAlinhado2", race, new Vector3(306, 4, 0), typeof(Light));
		corridas.amareloAlinhado2.GetComponent<Light>().enabled = false;
		corridas.amarelos3 = Lampadas("Amarelos3", race, 3);
		corridas.amarelos4 = Lampadas("Amarelos4", race, 2);
		corridas.amarelos5 = Lampadas("Amarelos5", race, 1);
		corridas.verde = Lampadas("Verde", race, 0.5f);
		corridas.marcadorTempo1 = Cenas.Em("MarcadorTempo1", null, new Vector3(300, 6, 410), typeof(TextMesh));
		corridas.marcadorVelocidade1 = Cenas.Em("MarcadorVelocidade1", null, new Vector3(300, 4, 410), typeof(TextMesh));
		corridas.marcadorTempo2 = Cenas.Em("MarcadorTempo2", null, new Vector3(310, 6, 410), typeof(TextMesh));
		corridas.marcadorVelocidade2 = Cenas.Em("MarcadorVelocidade2", null, new Vector3(310, 4, 410), typeof(TextMesh));

		// Active at scene start: MP_Menu.spawnPlayer finds it, then turns it off.
		corridas.oponentIcon = Cenas.Em("OponentIcon", null, new Vector3(310, 0, 0), typeof(GerenciadorDeOponente), typeof(NetworkView));
		Cenas.Em("OponentPosRef", null, new Vector3(310, 0, 0));

		// Each sensor's ray (its local up, turned to +x) crosses one lane at the finish line.
		GameObject sensores = Cenas.Em("Sensores", null, new Vector3(305, 0.5f, 400));
		for (int i = 0; i < 2; i++)
		{
			GameObject s = Cenas.Em("Sensor" + (i + 1), sensores, new Vector3(295 + 10 * i, 0.5f, 400), typeof(Sensor));
			s.transform.rotation = Quaternion.Euler(0, 0, -90);
			s.GetComponent<Sensor>().maxRayDistance = 10;
			s.GetComponent<Sensor>().layerMask = -1;
		}

		Botao("BotaoCorrida", true);
		Botao("BotaoCorrerSozinho", true);
		Texto("GO", true);
		Texto("MensagensCorrida", true);
		Texto("VelocidadeTempo", false);
		Botao("BotaoAceitar", false);

		// Time attack: round the block through the checkpoints in order, finishing at the 5th or 6th.
		GameObject rua = Cenas.Em("IconeCorridaDeRua", null, new Vector3(-300, 0, 0), typeof(GerenciadorDeTimeAttack));
		GerenciadorDeTimeAttack ataque = rua.GetComponent<GerenciadorDeTimeAttack>();
		Vector3[] pontos = { new Vector3(-300, 0, 100), new Vector3(-400, 0, 100), new Vector3(-400, 0, -100), new Vector3(-300, 0, -100), new Vector3(-300, 0, -50), new Vector3(-280, 0, -50) };
		ataque.checkPoints = new GameObject[pontos.Length];
		for (int i = 0; i < pontos.Length; i++) ataque.checkPoints[i] = Cenas.Em("CheckPoint" + (i + 1), rua, pontos[i]);
		ataque.indicadoresCorrida = Cenas.Novo("IndicadoresCorrida", rua);
		ataque.indicadoresCorrida.SetActive(false);
		ataque.trofeis = new[] { Botao("TrofeuOuro", false), Botao("TrofeuPrata", false), Botao("TrofeuBronze", false) };
		Texto("MensagemCorridaSolo", true);
		Texto("InfoNaTela", true);
		Cenas.Novo("TempoCorridaSolo", null);
		Texto("TextoCheckPoints", true);
		Botao("BotaoCorridaSolo", false);

		Texto("MensagemStunt", true);
	}
}
