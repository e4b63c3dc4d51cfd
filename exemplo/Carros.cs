// The car prefabs, one per model: the parts that the car's scripts look up or hold, named as the
// code names them, with blank materials in as many slots as the scripts index. One builder for all
// the models; what differs is the model flag, the model's Especifico script and its slot counts.
using System;
using UnityEngine;

public static partial class Modelos
{
	static partial void Carros()
	{
		// The paints and window tints, shared by the body (Especifico*.cores) and the wheels
		// (GerenciadorDeTuning.cores): 27 colours and 10 tints, as EspecificoPalio lists them.
		Material[] cores = Materiais("cor", 27);
		Material[] vidros = Materiais("vidro", 10);
		// Per model: the slots each panel and window needs (the highest slot its Especifico file
		// writes, plus one), the stock wheels' slots, and whether the stock wheels mark their
		// painted mesh with IsMeshRoda (GerenciadorDeTuning.ChangeCorRoda/PegarMaterialOriginalRoda).
		Carro("Gg1", typeof(EspecificoGg1), new[] { 2, 3, 4, 3, 3, 4, 2, 2, 2 }, new[] { 4, 5, 4, 6 }, 1, false, cores, vidros);
		Carro("Palio", typeof(EspecificoPalio), new[] { 1, 1, 1, 5, 6, 1, 1, 1, 10, 1, 1, 1 }, new[] { 2, 4, 14, 2 }, 1, false, cores, vidros);
		Carro("Opala", typeof(EspecificoOpala), new[] { 19, 1 }, new[] { 8 }, 1, true, cores, vidros);
		Carro("Gg4", typeof(EspecificoGg4), new[] { 1, 2, 1, 1, 3, 2, 2, 1, 7, 4, 4, 5 }, new[] { 2, 2, 2, 2, 5 }, 1, false, cores, vidros);
		Carro("Uno", typeof(EspecificoUno), new[] { 1, 19, 1 }, new[] { 2, 17 }, 2, true, cores, vidros);
		Carro("Fusca", typeof(EspecificoFusca), new[] { 1, 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 4, 4 }, new[] { 1, 1, 2, 1, 2, 1, 2 }, 1, true, cores, vidros);
		Carro("Pajero", typeof(EspecificoPajero), new[] { 1 }, new[] { 1 }, 3, true, cores, vidros);
	}

	static void Carro(string nome, Type especifico, int[] paineis, int[] janelas, int slotsRoda, bool meshRoda, Material[] cores, Material[] vidros)
	{
		GameObject carro = Cenas.Novo(nome, null, typeof(NetworkView), typeof(Rigidbody), typeof(BoxCollider), typeof(CarDrivetrain), typeof(CarInput),
			typeof(GerenciadorDeTuning), especifico, typeof(GerenciadorDeAjustes), typeof(GerenciadorDePortas), typeof(GerenciadorDeInstancia), typeof(Desnecessaurus));
		carro.tag = "Carro";
		// The body's box sits above the wheels, so the wheels' ground rays do not hit it.
		BoxCollider caixa = carro.GetComponent<BoxCollider>();
		caixa.center = new Vector3(0, 1, 0);
		caixa.size = new Vector3(1.8f, 1, 4.2f);

		CarDrivetrain motor = carro.GetComponent<CarDrivetrain>();
		motor.EngineTorque = motor.potenciaOriginal = 200;
		motor.nitroBottle = Cenas.Novo("NitroBottle", carro);
		motor.nitroBottle.SetActive(false);

		WheelCollider fl = Eixo("WheelFL", carro, -0.8f, 1.3f), fr = Eixo("WheelFR", carro, 0.8f, 1.3f);
		WheelCollider rl = Eixo("WheelRL", carro, -0.8f, -1.3f), rr = Eixo("WheelRR", carro, 0.8f, -1.3f);
		WheelCollider[] eixos = { fl, fr, rl, rr };

		// The wheel sets, each with a WheelAlignment wheel on every collider; only the stock set is
		// on. Its rear pair is a set of its own, swapped with the drag wheels by GerenciadorDeAjustes.
		GerenciadorDeTuning tuning = carro.GetComponent<GerenciadorDeTuning>();
		typeof(GerenciadorDeTuning).GetField(nome).SetValue(tuning, true);
		tuning.cores = cores;
		tuning.wheelFLCO = fl; tuning.wheelFRCO = fr; tuning.wheelRLCO = rl; tuning.wheelRRCO = rr;
		tuning.todasAsRodas = Cenas.Novo("TodasAsRodas", carro);
		tuning.rodasOriginais = Cenas.Novo("RodasOriginais", tuning.todasAsRodas);
		tuning.rodasOriginaisTraseiras = Cenas.Novo("RodasOriginaisTraseiras", tuning.rodasOriginais);
		// The stock wheels share their materials, as one rim does on a car (PegarMaterialOriginalRoda).
		Material[] rodaOriginal = Materiais("RodaOriginal.", slotsRoda);
		foreach (WheelCollider eixo in eixos)
		{
			GameObject roda = Roda(eixo, eixo == fl || eixo == fr ? tuning.rodasOriginais : tuning.rodasOriginaisTraseiras);
			roda.AddComponent<MeshRenderer>().materials = rodaOriginal;
			if (meshRoda) roda.AddComponent<IsMeshRoda>();
		}
		// Slots as ChangeCorRoda/SairCorRodaMostruario paint them: rodas1 0, 1, 5; rodas5 0, 1;
		// rodas8 0-5; rodasBB 0; rodas9 0, 1; rodasBBCH only its meshes named "Mesh6", 0, 1.
		tuning.rodas1 = Rodas("Rodas1", tuning.todasAsRodas, eixos, 6);
		tuning.rodas5 = Rodas("Rodas5", tuning.todasAsRodas, eixos, 2);
		tuning.rodas8 = Rodas("Rodas8", tuning.todasAsRodas, eixos, 6);
		tuning.rodasBB = Rodas("RodasBB", tuning.todasAsRodas, eixos, 1);
		tuning.rodas9 = Rodas("Rodas9", tuning.todasAsRodas, eixos, 2);
		tuning.rodasBBCH = Rodas("RodasBBCH", tuning.todasAsRodas, eixos, 0);
		foreach (Transform roda in tuning.rodasBBCH.transform) Malha(Cenas.Novo("Mesh6", roda.gameObject), 2);

		GerenciadorDeAjustes ajustes = carro.GetComponent<GerenciadorDeAjustes>();
		ajustes.wheelFLCO = fl; ajustes.wheelFRCO = fr; ajustes.wheelRLCO = rl; ajustes.wheelRRCO = rr;
		ajustes.rodasOriginaisTraseiras = tuning.rodasOriginaisTraseiras;
		ajustes.rodasDrag = Rodas("RodasDrag", tuning.todasAsRodas, new[] { rl, rr }, 0);
		ajustes.customDragRadius = 0.4f;

		// The body: the panels and windows that the model's script paints and tints.
		GameObject corpo = Cenas.Novo("high-polyMesh", carro);
		dynamic modelo = carro.GetComponent(especifico);
		modelo.panels = Malhas("Painel", corpo, paineis);
		modelo.janelas = Malhas("Janela", corpo, janelas);
		modelo.cores = cores;
		modelo.materiaisVidros = vidros;
		GameObject limpador = Cenas.Novo("Limpador", corpo, typeof(Animation), typeof(Limpador));
		limpador.GetComponent<Animation>().AddClip("Limpar");
		limpador.GetComponent<Limpador>().velolimpador = 1;

		// Details hidden by distance (CheckViews measures to COM) or with the interiors option.
		Desnecessaurus detalhes = carro.GetComponent<Desnecessaurus>();
		detalhes.COM = Cenas.Novo("COM", carro, typeof(Acompanhar));
		GameObject interior = Cenas.Novo("Interior", carro);
		detalhes.LowDist = new[] { interior };
		detalhes.MedDist = new[] { Cenas.Novo("Acessorios", carro) };
		detalhes.HighDist = new[] { Cenas.Novo("Detalhes", carro) };
		Cenas.Novo("Cambio", interior, typeof(Animation), typeof(GearAnim)).GetComponent<Animation>().AddClip("Marchas");

		// The doors hinge on Y and read 90 degrees when shut (PortaVeiculoEsq/Dir); the trunk on X at 0.
		GerenciadorDePortas portas = carro.GetComponent<GerenciadorDePortas>();
		portas.portaMotorista = Porta("PortaMotorista", carro, typeof(PortaVeiculoEsq), new Vector3(-0.9f, 1, 0.6f), 90);
		portas.portaLatEsquerda = Porta("PortaLatEsquerda", carro, typeof(PortaVeiculoEsq), new Vector3(-0.9f, 1, -0.6f), 90);
		portas.portaCarona = Porta("PortaCarona", carro, typeof(PortaVeiculoDir), new Vector3(0.9f, 1, 0.6f), 90);
		portas.portaLatDireita = Porta("PortaLatDireita", carro, typeof(PortaVeiculoDir), new Vector3(0.9f, 1, -0.6f), 90);
		portas.portaMalas = Porta("PortaMalas", carro, typeof(PortaMalas), new Vector3(0, 1.1f, -2.1f), 0);
		portas.portaMalas.rigidbody.useGravity = false;

		// Getting in and out: the trigger the player looks at (a box around the body), its cameras,
		// the driver figure and where the player steps out.
		GameObject gatilho = Cenas.Novo("EnterTrigger", carro, typeof(NetworkView), typeof(BoxCollider), typeof(EnterExit));
		BoxCollider area = gatilho.GetComponent<BoxCollider>();
		area.isTrigger = true;
		area.center = new Vector3(0, 1.1f, 0);
		area.size = new Vector3(2.4f, 1.2f, 4.8f);
		EnterExit entrada = gatilho.GetComponent<EnterExit>();
		entrada.interiorCamera = Cenas.Novo("interiorCamera", gatilho, typeof(Camera));
		entrada.interiorCamera2 = Cenas.Novo("interiorCamera2", gatilho, typeof(Camera));
		entrada.rearCamera = Cenas.Novo("rearCamera", gatilho, typeof(Camera));
		entrada.GetOutPosition = Cenas.Novo("GetOutPosition", gatilho).transform;
		entrada.GetOutPosition.localPosition = new Vector3(-2, 0, 0.6f);
		entrada.humanoInside = Cenas.Novo("humanoInside", gatilho);
		entrada.humanoInside.SetActive(false);

		GameObject placa = Cenas.Novo("CarTagName", carro, typeof(NetworkView), typeof(TextMesh), typeof(CarNames));
		placa.tag = "TagName";
		placa.transform.localPosition = new Vector3(0, 2.5f, 0);

		Prefab(nome, carro);
	}

	/// <summary>n blank materials, named nome0, nome1...</summary>
	public static Material[] Materiais(string nome, int n)
	{
		Material[] m = new Material[n];
		for (int i = 0; i < n; i++) m[i] = new Material { name = nome + i };
		return m;
	}

	/// <summary>A renderer with that many blank material slots, named after it ("Painel0.0").</summary>
	static GameObject Malha(GameObject g, int slots)
	{
		Material[] m = new Material[slots];
		for (int i = 0; i < slots; i++) m[i] = new Material { name = g.name + "." + i };
		g.AddComponent<MeshRenderer>().materials = m;
		return g;
	}

	static GameObject[] Malhas(string nome, GameObject pai, int[] slots)
	{
		GameObject[] g = new GameObject[slots.Length];
		for (int i = 0; i < slots.Length; i++) g[i] = Malha(Cenas.Novo(nome + i, pai), slots[i]);
		return g;
	}

	static WheelCollider Eixo(string nome, GameObject carro, float x, float z)
	{
		WheelCollider w = Cenas.Novo(nome, carro, typeof(WheelCollider)).GetComponent<WheelCollider>();
		w.transform.localPosition = new Vector3(x, 0.3f, z);
		w.radius = 0.3f;
		w.suspensionDistance = 0.2f;
		// A stock sideways grip of its own, so that the drag wheels' 10000 tells from it.
		WheelFrictionCurve atrito = w.sidewaysFriction;
		atrito.asymptoteValue = 5000;
		w.sidewaysFriction = atrito;
		return w;
	}

	/// <summary>A wheel that WheelAlignment keeps on its collider ("RodaFL" on "WheelFL").</summary>
	static GameObject Roda(WheelCollider eixo, GameObject pai)
	{
		GameObject roda = Cenas.Novo("Roda" + eixo.name.Substring(5), pai, typeof(WheelAlignment));
		roda.GetComponent<WheelAlignment>().CorrespondingCollider = eixo;
		return roda;
	}

	/// <summary>A wheel set, off until installed; with renderers of that many slots unless 0.</summary>
	static GameObject Rodas(string nome, GameObject pai, WheelCollider[] eixos, int slots)
	{
		GameObject conjunto = Cenas.Novo(nome, pai);
		foreach (WheelCollider eixo in eixos)
		{
			GameObject roda = Roda(eixo, conjunto);
			if (slots > 0) Malha(roda, slots);
		}
		conjunto.SetActive(false);
		return conjunto;
	}

	/// <summary>A door on a joint to the car, shut, with its inside and outside pieces (the outside
	/// one breaks the door on a hard hit, DetectaColisao).</summary>
	static GameObject Porta(string nome, GameObject carro, Type tipo, Vector3 posicao, float giroY)
	{
		GameObject porta = Cenas.Novo(nome, carro, typeof(Rigidbody), typeof(ConfigurableJoint), tipo);
		porta.transform.localPosition = posicao;
		porta.transform.localEulerAngles = new Vector3(0, giroY, 0);
		porta.GetComponent<ConfigurableJoint>().connectedBody = carro.rigidbody;
		GameObject dentro = Cenas.Novo("InsideRB", porta, typeof(BoxCollider));
		GameObject fora = Cenas.Novo("OutsideRB", porta, typeof(BoxCollider), typeof(DetectaColisao));
		dentro.GetComponent<BoxCollider>().size = fora.GetComponent<BoxCollider>().size = Vector3.one * 0.5f;
		fora.GetComponent<DetectaColisao>().portaPivo = porta;
		dynamic script = porta.GetComponent(tipo);
		script.portaMotoristaInsideRB = dentro;
		script.portaMotoristaOutsideRB = fora;
		return porta;
	}
}
