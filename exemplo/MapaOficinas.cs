// The map's tuning and adjustments shops: their icons, and the screens, buttons and texts that
// each car's GerenciadorDeTuning and GerenciadorDeAjustes look up by name when it starts. The
// scripts only switch the GUI elements on and off, never the objects, so all of them stay active
// (GameObject.Find sees active objects only); their elements start off, as the shops start closed.
using System;
using UnityEngine;

public static partial class Mapa
{
	static partial void Oficinas()
	{
		// MP_Menu.spawnPlayer hands them the player (MP_Menu:221,222); 10 units is their radius.
		Cenas.Novo("CarTuningIcon", null, typeof(OficinaTuning)).transform.position = new Vector3(40, 0, 40);
		Cenas.Novo("CarAjustesIcon", null, typeof(OficinaAjustes)).transform.position = new Vector3(-40, 0, 40);

		// GerenciadorDeTuning.Start (152-165).
		Cenas.Novo("CarTuningCamera", null);
		TelaDeOficina("InterfaceGeralTuning", "Botao");
		TelaDeOficina("InterfaceGeralRodas", "Botao", "Texto");
		GameObject aro = TelaDeOficina("InterfaceGeralAro", "Texto");
		ElementoDeOficina("CimaSuspTras", aro, typeof(GUITexture));
		ElementoDeOficina("BaixoSuspTras", aro, typeof(GUITexture));
		ElementoDeOficina("InstalarTuning", null, typeof(GUITexture));
		ElementoDeOficina("Instalada", null, typeof(GUIText));
		ElementoDeOficina("ProxRoda", null, typeof(GUITexture));
		ElementoDeOficina("VoltarRoda", null, typeof(GUITexture));
		ElementoDeOficina("VidrosEscuros", null, typeof(GUIText));
		ElementoDeOficina("CorDoCarro", null, typeof(GUIText));
		ElementoDeOficina("CorDaRoda", null, typeof(GUIText));
		ElementoDeOficina("Mensagem", null, typeof(GUIText));

		// GerenciadorDeAjustes.Start (59-68).
		Cenas.Novo("CarAjustesCamera", null);
		TelaDeOficina("AjusteSuspensao", "Botao", "Texto");
		TelaDeOficina("InterfaceGeral", "Botao");
		TelaDeOficina("MenuNitro", "Botao", "Texto");
		TelaDeOficina("MenuBar", "Botao", "Texto");
		TelaDeOficina("ComponentesUI", "Botao", "Texto");
		TelaDeOficina("MenuDragWheel", "Texto");
		ElementoDeOficina("Instalado", null, typeof(GUIText));
		ElementoDeOficina("Desinstale", null, typeof(GUIText));
	}

	/// <summary>A GUI element, switched off until a shop shows it; a text reads its name (its screen's for "Texto").</summary>
	static GameObject ElementoDeOficina(string nome, GameObject pai, Type tipo)
	{
		GameObject g = Cenas.Novo(nome, pai, tipo);
		((Behaviour)g.GetComponent(tipo)).enabled = false;
		if (tipo == typeof(GUIText)) g.guiText.text = nome == "Texto" ? pai.name : nome;
		return g;
	}

	/// <summary>A shop screen: the scripts switch the GUITextures ("Botao") and GUITexts ("Texto") under it.</summary>
	static GameObject TelaDeOficina(string nome, params string[] filhos)
	{
		GameObject g = Cenas.Novo(nome, null);
		foreach (string f in filhos) ElementoDeOficina(f, g, f == "Texto" ? typeof(GUIText) : typeof(GUITexture));
		return g;
	}
}
