// The map's world: the gates, door and lifts that the player's Portoes moves (held by
// SeguraPortao), the zones, scenery and ramps that the player's DistanciaObjetos and
// GerenciadorDeStunt read (held by Zonas), and the scene scripts of the platform, signs, traffic
// light, blinking lamps, spinning icon and material setters. Positions are plain and far enough
// apart that each gate's radius (Portoes: 2.5 door, 15 houses and lifts, 10 the last three) and
// each zone's radius (DistanciaObjetos) can be entered alone.
using System;
using UnityEngine;

public static partial class Mapa
{
	static partial void Mundo()
	{
		MundoPortoes();
		MundoZonas();
		MundoEfeitos();
		Cenas.Novo("RagCamFollow", null);
		// The car's exterior camera turns the other players' and cars' name tags to face it.
		GameObject.Find("MainCamera").AddComponent<NomeLookAtMe>();
	}

	/// <summary>A gate or lift that Portoes moves in its parent's frame: the parent is placed so
	/// that at the code's closed local position the object stands at the world point given.</summary>
	static GameObject MundoNoPai(string nome, string pai, float x, float y, float z, Vector3 local)
	{
		GameObject pa = Cenas.Em(pai, null, new Vector3(x - local.x, y - local.y, z - local.z));
		GameObject g = Cenas.Novo(nome, pa);
		g.transform.localPosition = local;
		return g;
	}

	/// <summary>Scenery switched renderer by renderer; two, since the checks read index 1.</summary>
	static GameObject MundoGrupo(string nome, GameObject pai)
	{
		GameObject g = Cenas.Novo(nome, pai);
		Cenas.Novo("Malha1", g, typeof(MeshRenderer));
		Cenas.Novo("Malha2", g, typeof(MeshRenderer));
		return g;
	}

	static void MundoPortoes()
	{
		Cenas.Novo("PortaAbrindo", null, typeof(AudioSource));
		Cenas.Novo("PortaFechando", null, typeof(AudioSource));
		PortaoHolder h = Cenas.Novo("SeguraPortao", null, typeof(PortaoHolder)).GetComponent<PortaoHolder>();
		// the dealership: the gate tilts on z and rises from y 3.02; the door swings on raw y from -0.721
		h.portaoConce = Cenas.Em("PortaoConce", null, new Vector3(100, 3.02f, 0));
		h.portaConce = Cenas.Em("PortaConce", null, new Vector3(100, 0, 40));
		h.portaConce.transform.rotation = new Quaternion(0, -0.721f, 0, 0.693f);
		h.macanetaPortaConce = Cenas.Novo("MacanetaPortaConce", h.portaConce);
		h.macanetaPortaConce.transform.localPosition = new Vector3(0.8f, 1, 0);
		// the lifts in the workshop rise on local y from their bottom stops
		h.elevadorTuning = MundoNoPai("ElevadorTuning", "FossoTuning", -100, 0, -20, new Vector3(0, -42.34319f, 0));
		h.elevadorAjustes = MundoNoPai("ElevadorAjustes", "FossoAjustes", -100, 0, 20, new Vector3(0, -42.36f, 0));
		// the houses' gates slide from their closed local stops; gate 3 tilts and rises like the rest
		h.portaoCasa2 = MundoNoPai("PortaoCasa2", "Casa2", 0, 0, 200, new Vector3(15.797f, 0, 0));
		h.portaoCasa5 = MundoNoPai("PortaoCasa5", "Casa5", 100, 0, 200, new Vector3(0, 0, 82.79649f));
		h.portaoCasa6 = MundoNoPai("PortaoCasa6", "Casa6", 200, 0, 200, new Vector3(0, 0, 47.71888f));
		h.portao3 = Cenas.Em("Portao3", null, new Vector3(300, 3.02f, 200));
		// the city building, the back gate and the condominium (up the hill: stand at y 10)
		h.portaoPredio = Cenas.Em("PortaoPredio", null, new Vector3(0, 2.93f, 400));
		h.portaoFundo = Cenas.Em("PortaoFundo", null, new Vector3(0, 2.93f, 600));
		h.portaoCF = Cenas.Em("PortaoCF", null, new Vector3(200, 9.92f, 400));
	}

	static void MundoZonas()
	{
		GameObject zonas = Cenas.Novo("Zonas", null, typeof(ObjetosDasZonas));
		ObjetosDasZonas z = zonas.GetComponent<ObjetosDasZonas>();
		// the road to the track: show the city within 40 of either entrance, hide it within 40 of the exit
		z.zonaAtivar = Cenas.Em("zonaAtivar", zonas, new Vector3(1200, 0, 0));
		z.zonaAtivar2 = Cenas.Em("zonaAtivar2", zonas, new Vector3(1200, 0, 300));
		z.zonaDesativar = Cenas.Em("zonaDesativar", zonas, new Vector3(1300, 0, 0));
		z.zonaCones1 = Cenas.Em("zonaCones1", zonas, new Vector3(2500, 0, 0));
		z.zonaCones2 = Cenas.Em("zonaCones2", zonas, new Vector3(2500, 0, 1500));
		z.cones1 = new[] { Cenas.Novo("Cone1", z.zonaCones1, typeof(MeshRenderer)), Cenas.Novo("Cone2", z.zonaCones1, typeof(MeshRenderer)) };
		z.cones2 = new[] { Cenas.Novo("Cone3", z.zonaCones2, typeof(MeshRenderer)), Cenas.Novo("Cone4", z.zonaCones2, typeof(MeshRenderer)) };
		z.zonaRampa1 = Cenas.Em("zonaRampa1", zonas, new Vector3(2600, 0, 0));
		z.zonaRampa2 = Cenas.Em("zonaRampa2", zonas, new Vector3(2600, 0, 100));
		z.zonaRampa3 = Cenas.Em("zonaRampa3", zonas, new Vector3(2600, 0, 200));
		z.zonaRampa4 = Cenas.Em("zonaRampa4", zonas, new Vector3(2600, 0, 300));
		z.zonaRampa5 = Cenas.Em("zonaRampa5", zonas, new Vector3(2600, 0, 400));
		// the city's places, each radius divided by the deconstruction factor
		z.zonaOficina = Cenas.Em("zonaOficina", zonas, new Vector3(-100, 0, 0));
		z.zonaConce = Cenas.Em("zonaConce", zonas, new Vector3(100, 0, 20));
		z.zonaCasaPosto = Cenas.Em("zonaCasaPosto", zonas, new Vector3(-500, 0, 0));
		z.zonaPosto = Cenas.Em("zonaPosto", zonas, new Vector3(-500, 0, -100));
		z.quadra1 = Cenas.Em("quadra1", zonas, new Vector3(0, 0, 800));
		z.quadra2 = Cenas.Em("quadra2", zonas, new Vector3(0, 0, -800));
		z.quadra3 = Cenas.Em("quadra3", zonas, new Vector3(800, 0, 800));
		z.zonaFabrica = Cenas.Em("zonaFabrica", zonas, new Vector3(-800, 0, -800));
		z.zonaMercado = Cenas.Em("zonaMercado", zonas, new Vector3(800, 0, -800));
		// what they switch
		z.cidade = MundoGrupo("cidade", zonas);
		z.pista = MundoGrupo("pista", zonas);
		z.chaoReserva = Cenas.Novo("chaoReserva", zonas, typeof(MeshRenderer));
		z.chaoReserva.GetComponent<MeshRenderer>().enabled = false;
		z.oficinaLdDentro = MundoGrupo("oficinaLdDentro", zonas);
		z.conceLdDentro = MundoGrupo("conceLdDentro", zonas);
		z.casaPosto = MundoGrupo("casaPosto", zonas);
		z.moveisCasaPosto = Cenas.Novo("moveisCasaPosto", zonas);
		z.objetoPostoDistancia = MundoGrupo("objetoPostoDistancia", zonas);
		z.objetoQuadra1 = MundoGrupo("objetoQuadra1", zonas);
		z.objetoQuadra2 = MundoGrupo("objetoQuadra2", zonas);
		z.objetoQuadra3 = MundoGrupo("objetoQuadra3", zonas);
		z.chaoQuadra1e2 = Cenas.Novo("chaoQuadra1e2", zonas);
		z.chaoQuadra1e2.SetActive(false);
		z.objetoFabrica = MundoGrupo("objetoFabrica", zonas);
		z.mercado = MundoGrupo("mercado", zonas);
	}

	static void MundoEfeitos()
	{
		Cenas.Em("Plataforma", null, new Vector3(0, 0, -200), typeof(BoxCollider), typeof(DetectaCarro));
		// a hard hit on the first sign knocks the second down with it
		GameObject placa1 = Cenas.Em("Placa1", null, new Vector3(50, 0, -200), typeof(BoxCollider), typeof(Rigidbody), typeof(ScriptQuebraPlaca));
		GameObject placa2 = Cenas.Em("Placa2", null, new Vector3(52, 0, -200), typeof(BoxCollider), typeof(Rigidbody), typeof(ScriptQuebraPlaca));
		foreach (GameObject p in new[] { placa1, placa2 })
		{
			p.GetComponent<Rigidbody>().isKinematic = true;
			p.GetComponent<ScriptQuebraPlaca>().intensidadeColisao = 10;
			p.GetComponent<ScriptQuebraPlaca>().triggerOutro = new GameObject[0];
		}
		placa1.GetComponent<ScriptQuebraPlaca>().triggerOutro = new[] { placa2 };
		Cenas.Em("Semaforo", null, new Vector3(100, 0, -200), typeof(MeshRenderer), typeof(SinalDeTransito)).GetComponent<MeshRenderer>().materials = Modelos.Materiais("Semaforo.", 5);
		GameObject sinaleira = Cenas.Em("Sinaleira", null, new Vector3(150, 0, -200), typeof(PiscarSinaleira));
		Cenas.Novo("Lampada1", sinaleira, typeof(Light));
		Cenas.Novo("Lampada2", sinaleira, typeof(Light));
		Cenas.Em("Icone", null, new Vector3(200, 1, -200), typeof(IconeGiratorio));
		Cenas.Em("TrocaMaterial", null, new Vector3(250, 0, -200), typeof(MeshRenderer), typeof(MaterialManager)).GetComponent<MaterialManager>().materials = Modelos.Materiais("TrocaMaterial.", 2);
		Cenas.Em("TesteCor", null, new Vector3(300, 0, -200), typeof(MeshRenderer), typeof(ColorTest)).GetComponent<MeshRenderer>().materials = Modelos.Materiais("TesteCor.", 3);
	}
}
