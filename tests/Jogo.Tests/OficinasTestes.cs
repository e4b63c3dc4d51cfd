/*
 * Tests the tuning and adjustment workshops. A car driven to the tuning spot (40, 35) or the
 * adjustment spot (-40, 35) shows that shop's button, and the shop's methods are then called on
 * the car through click commands. Dirigir stores the player in a field, so tests can compare it
 * with the player the shop received. Assertions read wheel sets, wheel colliders, torque,
 * materials counted by name, suspension distances and screen dumps. Reflection reads fields whose
 * names are built from the wheel set names.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OficinasTestes : Jogo
{
	/// <summary>
	/// Filled by Dirigir, or by a test that hosts on its own.
	/// </summary>
	GameObject player;

	/// <summary>Hosts, spawns that model, gets in and drives it to (x, 0, z); the car is returned.</summary>
	GameObject Dirigir(string modelo, float x = 40, float z = 35)
	{
		Entrar(ComCarro(modelo));
		player = Comp<MP_Menu>("NetworkManager").myChar;
		// Leaving the car at (x, 0, z) and waiting 1 s lets the shop notice the car nearby.
		Comandos("move " + modelo + " " + x + " 0 " + z, "wait 1");
		return Obj(modelo);
	}

	/// <summary>
	/// True when the named GUI element is currently drawn.
	/// </summary>
	static bool Mostrado(string nome) { return Obj(nome).GetComponent<GUIElement>().enabled; }

	static string[] Vezes(int n, string comando) { return Enumerable.Repeat(comando, n).ToArray(); }

	/// <summary>How many material slots under the object hold the material of that name.</summary>
	static int Quantos(GameObject raiz, string material)
	{
		// Counts slots, not renderers, so a renderer holding the material twice adds 2. Empty
		// slots are skipped.
		return raiz.GetComponentsInChildren<MeshRenderer>().Sum(r => r.materials.Count(m => m != null && m.name == material));
	}

	static WheelCollider Eixo(string carro, string nome) { return Obj(carro + "/" + nome).GetComponent<WheelCollider>(); }

	[Fact]
	public void OficinaDeTuning_BotaoSoDeCarroPerto_EOCarroRecebeOJogador()
	{
		player = Hospedar();
		Comandos("move Player(Clone) 40 0 35", "wait 1");
		// On foot at the tuning spot, no button appears.
		Assert.False(Mostrado("BotaoTuning"));
		// Spawns the Palio from the spawner spot, boards it, and drives it to the tuning spot. The
		// frame waits let the spawn and the entry settle.
		Comandos("move Player(Clone) 64 2.9 -83.63", "click CarSpawnerIcon SpawnPalio", "move Player(Clone) 75 2.9 -88", "frames 2",
			"button BotaoEntrar", "frames 3", "move Palio 40 0 35", "wait 1");
		Assert.True(Mostrado("BotaoTuning"));
		Assert.Same(player, Comp<GerenciadorDeTuning>("Palio").player);
		// Moving the car 25 further in z takes it out of range and hides the button again.
		Comandos("move Palio 40 0 60", "wait 1");
		Assert.False(Mostrado("BotaoTuning"));
		SemErros();
	}

	[Fact]
	public void TelasDeTuning_MostramEEscondemTexturasETextos()
	{
		Dirigir("Palio");
		string[] botoes = { "InterfaceGeralTuning/Botao", "InterfaceGeralRodas/Botao", "InstalarTuning", "ProxRoda", "VoltarRoda" };
		string[] textos = { "Texto: InterfaceGeralRodas", "CorDaRoda: CorDaRoda", "CorDoCarro: CorDoCarro", "VidrosEscuros: VidrosEscuros" };
		Comandos("click Palio HabilitarInterfaceTuning", "click Palio HabilitarInterfaceRodas", "click Palio EnableSetaUI",
			"click Palio EnableCorRodaUI", "click Palio EnableCorCarroUI", "click Palio EnableVidrosEscurosUI");
		Assert.All(botoes, b => Assert.True(Mostrado(b)));
		string tela = Comandos("screen");
		Assert.All(textos, t => Assert.Contains(t, tela));
		// The rim screen shows the rear suspension buttons in place of InstalarTuning.
		Comandos("click Palio HabilitarInterfaceAro");
		Assert.True(Mostrado("CimaSuspTras") && Mostrado("BaixoSuspTras"));
		Assert.False(Mostrado("InstalarTuning"));
		Assert.Contains("Texto: InterfaceGeralAro", Comandos("screen"));
		Comandos("click Palio DesabilitarInterfaceTuning", "click Palio DesabilitarInterfaceRodas", "click Palio DesabilitarInterfaceAro",
			"click Palio DisableSetaUI", "click Palio DisableCorRodaUI", "click Palio DisableCorCarroUI", "click Palio DisableVidrosEscurosUI");
		Assert.All(botoes.Concat(new[] { "CimaSuspTras", "BaixoSuspTras" }), b => Assert.False(Mostrado(b)));
		tela = Comandos("screen");
		Assert.All(textos.Concat(new[] { "Texto: InterfaceGeralAro" }), t => Assert.DoesNotContain(t, tela));
	}

	[Fact]
	public void ConjuntosDeRodas_MostruarioSaidaEInstalacao_SoUmConjuntoPorVez()
	{
		Dirigir("Palio");
		GerenciadorDeTuning t = Comp<GerenciadorDeTuning>("Palio");
		string[] nomes = { "Originais", "1", "5", "8", "BB", "9", "BBCH" };
		GameObject[] conjuntos = { t.rodasOriginais, t.rodas1, t.rodas5, t.rodas8, t.rodasBB, t.rodas9, t.rodasBBCH };
		// Exactly one set is shown (activeSelf), and exactly one has its installed flag. The flag
		// is read through reflection as rodas<name>Instalada.
		System.Action<int, int> soEste = (mostrado, instalado) =>
		{
			for (int j = 0; j < nomes.Length; j++)
			{
				Assert.Equal(j == mostrado, conjuntos[j].activeSelf);
				Assert.Equal(j == instalado, (bool)typeof(GerenciadorDeTuning).GetField("rodas" + nomes[j] + "Instalada").GetValue(t));
			}
		};
		// 1 then 9 (the set-9 preview kept set 1 installed), 9 and BBCH each way (they hid each other).
		int anterior = 0;
		int[] passos = new int[nomes.Length]; // each set's rim steps, which cost 15 torque each
		// The indexes refer to nomes, where 0 is the stock set, and the loop ends back on the
		// stock wheels.
		foreach (int i in new[] { 1, 5, 6, 5, 2, 3, 4, 0 })
		{
			// The preview shows set i while the previous set stays installed. Leaving the preview
			// shows the installed set again.
			Comandos("click Palio Rodas" + nomes[i] + "Mostruario");
			soEste(i, anterior);
			Comandos("click Palio SairRodasMostruario");
			soEste(anterior, anterior);
			// The rim step lands on the set still installed, hence passos[anterior]. For example,
			// when set 9 (index 5) comes back after growing one step, torque is 200 − 15 = 185.
			Comandos("click Palio AumentaAroRoda", "click Palio InstalarDragWheel", "click Palio HabilitarRodas" + nomes[i] + " 1");
			passos[anterior]++;
			soEste(i, i);
			Assert.Equal(200 - 15 * passos[i], Comp<CarDrivetrain>("Palio").EngineTorque);
			// The rear friction stays at stiffness 0.1 and sideways 5000, the values the Ajustes
			// test sees after removing drag wheels.
			Assert.Equal(0.1f, Eixo("Palio", "WheelRL").forwardFriction.stiffness);
			Assert.Equal(5000, Eixo("Palio", "WheelRR").sidewaysFriction.asymptoteValue);
			anterior = i;
		}
		SemErros();
	}

	[Fact]
	public void AroDaRoda_PassosDentroDosLimites_TrocaTorque_EFicaComOConjunto()
	{
		Dirigir("Palio");
		Comandos("click Palio HabilitarRodas5 1");
		// Five clicks stop at four steps: radius 0.36 and scale 1.2, which is 0.015 and 0.05 per
		// step from 0.3 and 1, with torque 200 − 4 × 15 = 140.
		Comandos(Vezes(5, "click Palio AumentaAroRoda"));
		Assert.Equal(0.36f, Eixo("Palio", "WheelFL").radius, 4);
		Assert.Equal(0.36f, Eixo("Palio", "WheelRR").radius, 4);
		Assert.Equal(1.2f, Obj("Palio/TodasAsRodas/Rodas5/RodaFL").transform.localScale.y, 4);
		Assert.Equal(140, Comp<CarDrivetrain>("Palio").EngineTorque);
		// Seven clicks down from +4 stop at −2: radius 0.27, scale 0.9 and torque 200 + 2 × 15 =
		// 230.
		Comandos(Vezes(7, "click Palio DiminuiAroRoda"));
		Assert.Equal(0.27f, Eixo("Palio", "WheelFL").radius, 4);
		Assert.Equal(0.9f, Obj("Palio/TodasAsRodas/Rodas5/RodaFL").transform.localScale.z, 4);
		Assert.Equal(230, Comp<CarDrivetrain>("Palio").EngineTorque);
		// Moving to set 1 gives the stock 0.3 radius. Set 5 then returns with the 0.27 it kept,
		// and torque stays 230.
		Comandos("click Palio HabilitarRodas1 0");
		Assert.Equal(0.3f, Eixo("Palio", "WheelRL").radius, 4);
		Comandos("click Palio HabilitarRodas5 0");
		Assert.Equal(0.27f, Eixo("Palio", "WheelRL").radius, 4);
		Assert.Equal(230, Comp<CarDrivetrain>("Palio").EngineTorque);
		// The stock wheels bought back: the stock radius; a resized set bought again: its steps cost again.
		Comandos("click Palio HabilitarRodasOriginais 1");
		Assert.Equal(0.3f, Eixo("Palio", "WheelRL").radius, 4);
		Comandos("click Palio HabilitarRodas5 1");
		Assert.Equal(230, Comp<CarDrivetrain>("Palio").EngineTorque);
	}

	[Theory]
	[InlineData("Gg1")]
	[InlineData("Palio")]
	[InlineData("Opala")]
	[InlineData("Gg4")]
	[InlineData("Uno")]
	[InlineData("Fusca")]
	[InlineData("Pajero")]
	public void Cores_PinturaVidroECorDaRoda_MostruarioSaidaECompra(string m)
	{
		// Dirigir's default spot is the tuning shop. Each model's body and stock wheels are
		// searched by material name.
		GameObject corpo = Dirigir(m).transform.Find("high-polyMesh").gameObject;
		GameObject rodas = Comp<GerenciadorDeTuning>(m).rodasOriginais;
		// Paint: the preview goes and the original comes back, then the bought paint does.
		Comandos("set " + m + " GerenciadorDeTuning.pinturaMostruario 3", "click " + m + " PinturaMostruario");
		// The preview colour takes k slots of the body. Leaving the preview must remove every one
		// of them.
		int k = Quantos(corpo, "cor3");
		Assert.True(k > 0);
		Comandos("click " + m + " SairCorMostruario");
		Assert.Equal(0, Quantos(corpo, "cor3"));
		Comandos("click " + m + " ChangeCorCarro 5", "click " + m + " PinturaMostruario", "click " + m + " SairCorMostruario");
		// Once paint 5 is bought, leaving the preview puts it back in the same k slots.
		Assert.Equal(k, Quantos(corpo, "cor5"));
		// Tint: none bought gives tint 0 back; the bought tint survives interiors off and on, twice.
		Comandos("set " + m + " GerenciadorDeTuning.paginaVidros 2", "click " + m + " VidroMostruario");
		int v = Quantos(corpo, "vidro2");
		Assert.True(v > 0);
		Comandos("click " + m + " SairVidroMostruario");
		// With no tint bought, leaving the tint preview falls back to vidro0.
		Assert.Equal(v, Quantos(corpo, "vidro0"));
		Comandos("click " + m + " ChangeCorVidro 4", "toggle BotaoInterior off");
		Assert.Equal(v, Quantos(corpo, m == "Gg1" ? "vidro1" : "vidro8")); // the Gg1's dark glass is its tint 1
		Comandos("toggle BotaoInterior on", "toggle BotaoInterior off", "toggle BotaoInterior on");
		// With tint 4 bought, interiors off shows the dark glass. Switching interiors on and off
		// twice must still end on vidro4.
		Assert.Equal(v, Quantos(corpo, "vidro4"));
		// Wheel colour on the stock wheels.
		Comandos("set " + m + " GerenciadorDeTuning.paginaCores 7", "click " + m + " CorRodaMostruario");
		int w = Quantos(rodas, "cor7");
		Assert.True(w > 0);
		Comandos("click " + m + " SairCorRodaMostruario");
		// With no wheel colour bought, leaving the preview puts RodaOriginal.0 back on the stock
		// wheels.
		Assert.Equal(w, Quantos(rodas, "RodaOriginal.0"));
		Comandos("click " + m + " ChangeCorRoda 9", "click " + m + " CorRodaMostruario", "click " + m + " SairCorRodaMostruario");
		Assert.Equal(w, Quantos(rodas, "cor9"));
		SemErros();
	}

	[Fact]
	public void CorDaRoda_SemCorComprada_SairDoMostruarioDevolveOConjuntoComoEra()
	{
		string m = "Pajero";
		GerenciadorDeTuning t = Dirigir(m).GetComponent<GerenciadorDeTuning>();
		// Each set, with two colours paged through: leaving gives back the set's own materials ("RodaFL.0", "Mesh6.1").
		foreach (string s in new[] { "1", "5", "8", "BB", "9", "BBCH" })
		{
			// Two colours are previewed in a row, so leaving must undo both previews, not just the
			// last one.
			Comandos("click " + m + " HabilitarRodas" + s + " 1", "set " + m + " GerenciadorDeTuning.paginaCores 7", "click " + m + " CorRodaMostruario",
				"set " + m + " GerenciadorDeTuning.paginaCores 8", "click " + m + " CorRodaMostruario");
			// Reads the set's GameObject from the rodas<name> field.
			GameObject conjunto = (GameObject)typeof(GerenciadorDeTuning).GetField("rodas" + s).GetValue(t);
			Assert.True(Quantos(conjunto, "cor8") > 0);
			Comandos("click " + m + " SairCorRodaMostruario");
			// Each material must be named after its own renderer plus a dot, which rules out any
			// leftover cor8.
			Assert.All(conjunto.GetComponentsInChildren<MeshRenderer>(), r => Assert.All(r.materials, x => Assert.StartsWith(r.name + ".", x.name)));
		}
		SemErros();
	}

	[Fact]
	public void OficinaDeAjustes_BotaoDeCarroPerto_EOCarroRecebeOJogador()
	{
		// The Uno is driven to the adjustment spot (-40, 35).
		Dirigir("Uno", -40, 35);
		Assert.True(Mostrado("BotaoAjusteMenu"));
		Assert.Same(player, Comp<GerenciadorDeAjustes>("Uno").player);
		// Moving the car 25 further in z takes it out of range and hides the button.
		Comandos("move Uno -40 0 60", "wait 1");
		Assert.False(Mostrado("BotaoAjusteMenu"));
	}

	[Fact]
	public void Ajustes_MenusNitroERodasDeArrancada()
	{
		Dirigir("Gg4", -40, 35);
		string[] menus = { "AjusteSuspensao", "MenuNitro", "MenuBar", "ComponentesUI" };
		Comandos("click Gg4 HabilitarSuspUI", "click Gg4 HabilitarNitroUI", "click Gg4 HabilitarBarUI", "click Gg4 HabilitarUIComponents", "click Gg4 HabilitarRodasDragUI");
		string tela = Comandos("screen");
		Assert.All(menus.Concat(new[] { "MenuDragWheel" }), n => Assert.Contains("Texto: " + n, tela));
		Assert.All(menus, n => Assert.True(Mostrado(n + "/Botao")));
		Comandos("click Gg4 DesabilitarSuspUI", "click Gg4 DesabilitarNitroUI", "click Gg4 DesabilitarBarUI", "click Gg4 DesabilitarUIComponents", "click Gg4 DesabilitarRodasDragUI",
			"set Instalado GUIText.enabled true", "set Desinstale GUIText.enabled true", "click Gg4 SumirUIInstalado", "click Gg4 SumirUIDesinstale");
		tela = Comandos("screen");
		Assert.DoesNotContain("Texto:", tela);
		Assert.DoesNotContain("Instalado", tela);
		Assert.DoesNotContain("Desinstale", tela);
		Assert.All(menus, n => Assert.False(Mostrado(n + "/Botao")));

		CarDrivetrain motor = Comp<CarDrivetrain>("Gg4");
		// Installing nitro shows the bottle and sets temNitro. Removing it clears both.
		Comandos("click Gg4 InstalarNitro");
		Assert.True(motor.nitroBottle.activeSelf && motor.temNitro);
		Comandos("click Gg4 DesinstalarNitro");
		Assert.False(motor.nitroBottle.activeSelf || motor.temNitro);

		GerenciadorDeAjustes a = Comp<GerenciadorDeAjustes>("Gg4");
		Vector3 rr = a.wheelRRCO.transform.localPosition, rl = a.wheelRLCO.transform.localPosition;
		// The 0.1 offset shifts the rear colliders. With drag wheels the rear colliders get radius
		// 0.4, sideways 10000 and stiffness 0.105, while the front stays at 0.3.
		Comandos("set Gg4 GerenciadorDeAjustes.dragWheelOffset 0.1", "click Gg4 InstalarDragWheel");
		Assert.True(a.rodasDrag.activeSelf && motor.temRodasDrag && a.dragWheelInstalada);
		Assert.False(a.rodasOriginaisTraseiras.activeSelf);
		Assert.Equal(0.4f, a.wheelRLCO.radius);
		Assert.Equal(10000, a.wheelRRCO.sidewaysFriction.asymptoteValue);
		Assert.Equal(0.105f, a.wheelRLCO.forwardFriction.stiffness);
		Assert.Equal(0.3f, a.wheelFLCO.radius);
		Comandos("click Gg4 DesinstalarDragWheel");
		Assert.False(a.rodasDrag.activeSelf || motor.temRodasDrag || a.dragWheelInstalada);
		Assert.True(a.rodasOriginaisTraseiras.activeSelf);
		Assert.Equal(0.3f, a.wheelRRCO.radius);
		Assert.Equal(5000, a.wheelRLCO.sidewaysFriction.asymptoteValue);
		Assert.Equal(0.1f, a.wheelRRCO.forwardFriction.stiffness);
		// The rear colliders shifted by the offset are back where they were.
		Assert.Equal(rr.z, a.wheelRRCO.transform.localPosition.z, 4);
		Assert.Equal(rl.z, a.wheelRLCO.transform.localPosition.z, 4);
		SemErros();
	}

	[Theory]
	[InlineData("Palio", 0.7f)]
	[InlineData("Pajero", 1.2f)]
	public void Suspensao_TodaDianteiraETraseira_DentroDosLimites(string m, float topo)
	{
		Dirigir(m, -40, 35);
		WheelCollider[] frente = { Eixo(m, "WheelFL"), Eixo(m, "WheelFR") }, tras = { Eixo(m, "WheelRL"), Eixo(m, "WheelRR") };
		// Allows 0.001 below and 0.011 above each target.
		System.Action<WheelCollider[], float> em = (eixos, valor) => Assert.All(eixos, e => Assert.InRange(e.suspensionDistance, valor - 0.001f, valor + 0.011f));
		// 120 raises reach each model's overall top: 0.7 for the Palio and 1.2 for the Pajero.
		Comandos(Vezes(120, "click " + m + " LevantarSusp"));
		em(frente.Concat(tras).ToArray(), topo);
		// 130 front lowerings reach the 0.05 floor without touching the rear.
		Comandos(Vezes(130, "click " + m + " AbaixarSuspDianteira"));
		em(frente, 0.05f);
		em(tras, topo);
		// Raising one axis alone stops at 0.7 even on the Pajero, whose overall top is 1.2.
		Comandos(Vezes(80, "click " + m + " LevantarSuspDianteira"));
		em(frente, 0.7f);
		Comandos(Vezes(130, "click " + m + " AbaixarSuspTraseira"));
		em(tras, 0.05f);
		em(frente, 0.7f);
		Comandos(Vezes(80, "click " + m + " LevantarSuspTraseira"));
		em(tras, 0.7f);
		// 80 lowerings of both axes bring every wheel to 0.05.
		Comandos(Vezes(80, "click " + m + " AbaixarSusp"));
		em(frente.Concat(tras).ToArray(), 0.05f);
	}

	[Fact]
	public void Suspensao_OPajeroDeOutraMaquinaSobeAlemDe07()
	{
		Hospedar();
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Pajero 80 2.9 -80");
		// A remote Pajero raised by 100 RPCs reaches 1.2 here, above the 0.7 limit that applies to
		// one axis alone.
		Comandos(Vezes(100, "remote-rpc Pajero LevantarSusp"));
		Assert.InRange(Comp<WheelCollider>("Pajero/WheelFL").suspensionDistance, 1.19f, 1.21f);
	}
}
