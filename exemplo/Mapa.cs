// The host's builder for the map scene, `Mapa 1 - Sol`: only the objects that the scripts look up
// by name or tag, or hold in inspector fields, named as the code names them, with no art.
using UnityEngine;
using UnityEngine.UI;

public static partial class Mapa
{
	public static void Criar()
	{
		Cenas.Novo("Servidor", null, typeof(NetworkView), typeof(ScriptServidor));
		Cenas.Novo("GerenciadorDeViews", null, typeof(NetworkView), typeof(GerenciadorDeNetworkView));
		Cenas.Novo("MyNameHolder", null, typeof(NameHolder));
		Cenas.Novo("SeguraErro", null, typeof(SeguraErroServidor));
		Cenas.Opcoes(Cenas.Novo("GerenciadorDeOpcoes", null, typeof(Opcoes)).GetComponent<Opcoes>());
		Cenas.Novo("Grana", null, typeof(GUIText));
		Cenas.Novo("BotaoTuning", null, typeof(GUITexture));
		Cenas.Novo("BotaoAjusteMenu", null, typeof(GUITexture));
		Cenas.Novo("Marcador", null, typeof(PlayerFollow));

		CarSpawner spawner = Cenas.Novo("CarSpawnerIcon", null, typeof(CarSpawner)).GetComponent<CarSpawner>();
		spawner.transform.position = new Vector3(70, 2.9f, -83.63f);
		foreach (string modelo in new[] { "Gg1", "Palio", "Opala", "Gg4", "Uno", "Fusca", "Pajero" })
			if (Hospedeiro.Prefabs.ContainsKey(modelo)) typeof(CarSpawner).GetField(modelo).SetValue(spawner, Hospedeiro.Prefabs[modelo]);

		ListaPlayerScript lista = Cenas.Novo("GerenciadorListaPlayer", null, typeof(ListaPlayerScript)).GetComponent<ListaPlayerScript>();
		lista.listaPlayerUI = Cenas.Tela("ListaPlayerUI", null, false);
		lista.textoPlayersOnline = Cenas.Novo("TextoPlayersOnline", lista.listaPlayerUI, typeof(Text));
		lista.gridLista = Cenas.Novo("Grid", lista.listaPlayerUI);
		lista.playerLista = Hospedeiro.Prefabs["LinhaPlayer"];

		MenuAdmin admin = Cenas.Novo("GerenciadorPainelAdmin", null, typeof(MenuAdmin)).GetComponent<MenuAdmin>();
		admin.painelAdminUI = Cenas.Tela("PainelAdminUI", null, false);
		admin.conjuntoKick = Cenas.Tela("ConjuntoKick", null, false);
		admin.conjuntoBan = Cenas.Tela("ConjuntoBan", null, false);
		foreach (GameObject conjunto in new[] { admin.conjuntoKick, admin.conjuntoBan })
		{
			RespostaBotao botao = Cenas.Novo(conjunto == admin.conjuntoKick ? "BotaoKick" : "BotaoBan", conjunto, typeof(RespostaBotao)).GetComponent<RespostaBotao>();
			Cenas.Novo("InputIDAKickar", conjunto, typeof(InputField)).GetComponent<InputField>().onEndEdit.AddListener(t => botao.SendIDInput());
		}

		HudDoCarro();
		Oficinas();
		Corridas();
		Mundo();
	}

	/// <summary>MainCamera, the car's HUD (Handbrak, SaiCarro, gauges, nitro), in MapaCarro.cs.</summary>
	static partial void HudDoCarro();
	/// <summary>The tuning and adjustments icons and their screens, in MapaOficinas.cs.</summary>
	static partial void Oficinas();
	/// <summary>The drag race, the opponent's icon, the time attack, in MapaCorridas.cs.</summary>
	static partial void Corridas();
	/// <summary>Gates, zones, streaming, platform, signs, lights and the ragdoll's lookups, in MapaMundo.cs.</summary>
	static partial void Mundo();
}
