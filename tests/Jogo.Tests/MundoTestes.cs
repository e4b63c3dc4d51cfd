/*
 * Tests the hosted map: options reaching cameras, cars and the player; gates and lifts; zone
 * streaming; the player's parts; destruction over the network; the ragdoll; and world effects.
 * Each test hosts through Jogo, then drives the world with move, click, collide, set and wait
 * commands. The remote-join and remote-spawn commands add another machine's objects, which appear
 * under names such as #2001. Small helpers read state back: far clip planes, glass material names,
 * tyre smoke flags, raw poses, and whether every renderer in a zone is on or off. Most tests end
 * with SemErros, so no script may have thrown along the way.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MundoTestes : Jogo
{
	/// <summary>
	/// Uses activeInHierarchy, so a child under an inactive parent counts as off. Tests that ask
	/// about the object itself use activeSelf instead.
	/// </summary>
	static bool Liga(string nome) { return Obj(nome).activeInHierarchy; }
	static float Longe(string camera) { return Comp<Camera>(camera).farClipPlane; }
	/// <summary>
	/// Returns the name of the material on the Janela0 window, read from slot 0 on the Pajero and
	/// slot 1 on every other car.
	/// </summary>
	static string Vidro(string carro) { return Obj(carro).transform.Find("high-polyMesh/Janela0").GetComponent<MeshRenderer>().materials[carro == "Pajero" ? 0 : 1].name; }
	/// <summary>
	/// Returns each wheel's tyre smoke flag, one per WheelAlignment found under the car.
	/// </summary>
	static bool[] Rodas(string carro) { return Obj(carro).GetComponentsInChildren<WheelAlignment>().Select(w => w.fumacaHabilitada).ToArray(); }

	/// <summary>Hosted, another player's Palio and then our Pajero side by side, the exterior camera by them, and we drive the Pajero.</summary>
	GameObject NoPajero()
	{
		// The remote Palio sits on the same z line as the spawned Pajero. Standing at 75 2.9 -88
		// puts the player at the Pajero's trigger, as in Jogo.Entrar, and the wait lets the entry
		// finish.
		GameObject player = Hospedar();
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Palio 80 2.9 -83.63", "click CarSpawnerIcon SpawnPajero",
			"move MainCamera 77.5 3 -83.63", "move Player(Clone) 75 2.9 -88", "button BotaoEntrar", "wait 1");
		Assert.Same(Obj("Pajero"), player.GetComponent<UserInterface>().VeiculoQueEntrei);
		return player;
	}

	[Fact]
	public void OpcoesNoMapa_ChegamACadaCarroEAoJogador()
	{
		GameObject player = NoPajero();
		Comandos("key escape");
		// On the map, escape opens the options screen together with the host's admin panel button
		// and hides the touch driving controls.
		Assert.True(Liga("OpcoesUI") && Liga("BotaoPainelAdmin"));
		Assert.False(Liga("Turn Swipe Touchpad") || Liga("UpDown"));

		Comandos("slide ViewSlider 0.5", "slide TextureSlider 0", "toggle BotaoAntiAliasing on", "toggle BotaoFiltro off", "slide DesconstrucaoSlider 0.5");
		// The 650 view distance set once must reach all five cameras, including the remote Palio's
		// interior camera.
		foreach (string c in new[] { "MainCamera", "First Person Camera", "Pajero/EnterTrigger/interiorCamera", "Pajero/EnterTrigger/rearCamera", "Palio/EnterTrigger/interiorCamera2" })
			Assert.Equal(650, Longe(c));
		Assert.Equal(3, QualitySettings.masterTextureLimit);
		Assert.Equal(2, QualitySettings.antiAliasing);
		Assert.Equal(AnisotropicFiltering.Disable, QualitySettings.anisotropicFiltering);
		Assert.Equal(0.5f, player.GetComponent<DistanciaObjetos>().fatorConstrucao);

		// Interiors off: details hidden, dark glass, the driver taken out of the interior camera.
		Comandos("set Pajero/EnterTrigger/interiorCamera Camera.enabled true", "set MainCamera Camera.enabled false",
			"set Pajero EspecificoPajero.vidroInstalado 3", "toggle BotaoInterior off", "frames 1");
		foreach (string carro in new[] { "Pajero", "Palio" })
		{
			Assert.False(Obj(carro).transform.Find("Interior").gameObject.activeSelf || Obj(carro).transform.Find("Acessorios").gameObject.activeSelf);
			Assert.Equal("vidro8", Vidro(carro));
		}
		Assert.False(Comp<Camera>("Pajero/EnterTrigger/interiorCamera").enabled);
		Assert.True(Comp<Camera>("MainCamera").enabled);
		Comandos("toggle BotaoInterior on", "frames 1");
		Assert.True(Liga("Pajero/Interior") && Liga("Palio/Acessorios"));
		Assert.Equal("vidro3", Vidro("Pajero"));

		// Drivers inside, tyre smoke, steering.
		Comandos("toggle BotaoBoneco off", "toggle BotaoBoneco on");
		Assert.True(Liga("Pajero/EnterTrigger/humanoInside"));
		Assert.False(Obj("Palio").transform.Find("EnterTrigger/humanoInside").gameObject.activeSelf);
		Comandos("toggle BotaoBoneco off");
		Assert.False(Obj("Pajero").transform.Find("EnterTrigger/humanoInside").gameObject.activeSelf);
		Comandos("toggle BotaoFumaca off");
		Assert.All(Rodas("Pajero").Concat(Rodas("Palio")), Assert.False);
		// Tilt and arrow steering exclude each other. Turning one on clears the other toggle, sets
		// tiltSteer on every car, and swaps which brake pedal control is shown.
		Comandos("toggle BotaoTilt on");
		Assert.False(Comp<Toggle>("BotaoSetas").isOn);
		Assert.True(Comp<CarInput>("Pajero").tiltSteer && Comp<CarInput>("Palio").tiltSteer);
		Assert.False(Liga("setaEsquerda") || Liga("pedalFreioSetas"));
		Assert.True(Liga("pedalFreioTilt"));
		Comandos("toggle BotaoSetas on");
		Assert.False(Comp<Toggle>("BotaoTilt").isOn || Comp<CarInput>("Palio").tiltSteer);
		Assert.True(Liga("setaEsquerda") && Liga("setaDireita") && Liga("pedalFreioSetas"));

		// Closing the options hides the admin button again and brings back the touch controls.
		Comandos("key escape");
		Assert.False(Liga("OpcoesUI") || Liga("BotaoPainelAdmin"));
		Assert.True(Liga("Turn Swipe Touchpad") && Liga("UpDown"));
		SemErros();
	}

	[Fact]
	public void OpcoesDoMenu_SaoAsDoMapaAoChegar()
	{
		NoMenu();
		// Every option is changed in the menu before the map exists, so whatever the map shows
		// must have been carried over.
		Comandos("click NetworkManager ShowOpcoes", "slide ViewSlider 0.5", "slide TextureSlider 1", "slide DesconstrucaoSlider 1",
			"toggle BotaoAntiAliasing on", "toggle BotaoFiltro off", "toggle BotaoInterior off", "toggle BotaoBoneco off",
			"toggle BotaoFumaca off", "toggle BotaoTilt on", "click NetworkManager HideOpcoes");
		GameObject player = Hospedar();
		Opcoes o = Comp<Opcoes>("GerenciadorDeOpcoes");
		// Compares all nine options at once: view 650, texture 1, deconstruction 1 and
		// anti-aliasing on, with filter, interiors, drivers and smoke off and tilt on.
		Assert.Equal(new object[] { 650f, 1, 1f, true, false, false, false, false, true },
			new object[] { o.fatorView, o.qualidadeTexturas, o.fatorDesconstrucao, o.antiAliasing, o.filtroAnistropico, o.interioresHabilitado, o.bonecosInside, o.fumacaHabilitada, o.tiltSteer });
		Assert.True(Comp<Toggle>("BotaoTilt").isOn);
		Assert.False(Comp<Toggle>("BotaoSetas").isOn || Comp<Toggle>("BotaoInterior").isOn);
		Assert.Equal(650, Longe("MainCamera"));
		Assert.Equal(1, QualitySettings.masterTextureLimit);
		Assert.Equal(2, QualitySettings.antiAliasing);
		Assert.Equal(AnisotropicFiltering.Disable, QualitySettings.anisotropicFiltering);
		Assert.True(Liga("pedalFreioTilt"));
		Assert.Equal(1, player.GetComponent<DistanciaObjetos>().fatorConstrucao);
		Assert.False(Liga("OpcoesUI"));
		// On the map the options come from GerenciadorDeOpcoes, and the menu's
		// GerenciadorDeOpcoes2 stays disabled.
		Assert.False(Comp<Opcoes>("GerenciadorDeOpcoes2").enabled);

		// The cars that come later take the options at their start.
		Comandos("click CarSpawnerIcon SpawnPajero", "frames 1");
		// The Pajero spawned after arrival picks up tilt, dark glass (interiors are off) and the
		// 650 view distance on its rear camera.
		Assert.True(Comp<CarInput>("Pajero").tiltSteer);
		Assert.Equal("vidro8", Vidro("Pajero"));
		Assert.Equal(650, Longe("Pajero/EnterTrigger/rearCamera"));
		SemErros();
	}

	[Fact]
	public void OpcoesNoCliente_BotaoOpicionesSemPainelAdmin()
	{
		NoMenu();
		// Joins a listed remote server as a client, so the options the player sees are a client's.
		Comandos("type InputNome Bia", "remote-host 10.1.2.3 Sala 1 3", "click NetworkManager ShowHosts", "frames 1",
			"click NetworkManager ShowHosts", "click BotaoServidor(Clone)[1] SendMyNumber", "frames 1", "button Opiciones");
		Assert.True(Liga("OpcoesUI"));
		// A client's options have no admin panel button. UpDown hides while the options are open
		// and returns when they close.
		Assert.False(Liga("BotaoPainelAdmin") || Liga("UpDown"));
		Comandos("button Opiciones");
		Assert.False(Liga("OpcoesUI"));
		Assert.True(Liga("UpDown"));
	}

	[Fact]
	public void DistanciaDeVisao_AbaixoDe50_Fica50ENaoMudaOsCarros()
	{
		NoPajero();
		// The slider goes to 0.5 first, so the cars hold 650 before it drops. At 0.01 the main
		// camera is held at 50, while the Pajero's interior camera keeps 650.
		Comandos("key escape", "slide ViewSlider 0.5", "slide ViewSlider 0.01");
		Assert.Equal(50, Comp<Opcoes>("GerenciadorDeOpcoes").fatorView);
		Assert.Equal(50, Longe("MainCamera"));
		Assert.Equal(650, Longe("Pajero/EnterTrigger/interiorCamera"));
	}

	/// <summary>The world pose of a gate, door or lift: position and the raw rotation the code edits.</summary>
	static float[] Pose(string nome)
	{
		Transform t = Obj(nome).transform;
		// Returns position then the quaternion's x, y, z, w, so any move or turn shows up as a
		// change in some component.
		return new[] { t.position.x, t.position.y, t.position.z, t.rotation.x, t.rotation.y, t.rotation.z, t.rotation.w };
	}

	/// <summary>
	/// Returns the largest gap between matching components. The tests read below 1e-4 as still,
	/// below 0.02 as back in place, and above 0.5 as truly opened.
	/// </summary>
	static float Diferenca(float[] a, float[] b) { return a.Zip(b, (x, y) => Mathf.Abs(x - y)).Max(); }

	[Fact]
	public void Portoes_EPertoDeCadaUm_AbreEDepoisFecha()
	{
		Hospedar();
		Comandos("wait 5");
		// Five seconds after hosting, the dealership gate stands at height 5.76, and the player's
		// Portoes already marks it open.
		Assert.Equal(5.76f, Obj("PortaoConce").transform.position.y, 2);
		Assert.True(Comp<Portoes>("Player(Clone)").portaoConceAberto);

		// Each entry names the object, the spot to stand on, and the input that works it. Some
		// answer the e key and others the Action button.
		var portoes = new (string nome, string onde, string tecla)[] {
			("PortaConce", "100 1 42", "key e"), ("PortaoConce", "100 0 5", "button Action"), ("PortaoCasa2", "0 0 200", "key e"),
			("Portao3", "300 0 200", "key e"), ("PortaoCasa5", "100 0 200", "button Action"), ("PortaoCasa6", "200 0 200", "key e"),
			("ElevadorTuning", "-100 0 -20", "key e"), ("ElevadorAjustes", "-100 0 20", "key e"), ("PortaoPredio", "0 0 400", "key e"),
			("PortaoFundo", "0 0 600", "key e"), ("PortaoCF", "200 10 400", "key e") };
		foreach (var p in portoes)
		{
			float[] antes = Pose(p.nome);
			// One frame after the input the pose must differ. After 5 s it must have stopped, at
			// least 0.5 from its start. The same input then brings it back within 0.02 in another
			// 5 s.
			Comandos("move Player(Clone) " + p.onde, p.tecla, "frames 1");
			Assert.True(Diferenca(antes, Pose(p.nome)) > 1e-4f, p.nome + " did not move");
			Comandos("wait 5");
			float[] parado = Pose(p.nome);
			Comandos("wait 1");
			Assert.True(Diferenca(parado, Pose(p.nome)) < 1e-4f, p.nome + " still moving");
			Assert.True(Diferenca(antes, parado) > 0.5f, p.nome + " half way");
			Comandos(p.tecla, "wait 5");
			Assert.True(Diferenca(antes, Pose(p.nome)) < 0.02f, p.nome + " not back");
		}
		// After the loop both the opening and the closing door sounds are expected to be playing.
		Assert.True(Comp<AudioSource>("PortaAbrindo").isPlaying && Comp<AudioSource>("PortaFechando").isPlaying);

		// The lifts also answer their buttons from anywhere.
		float[] embaixo = Pose("ElevadorTuning");
		// At z -2000 the player is far from both lifts, yet the remote buttons raise them to local
		// heights of at least -38.99 and -38.95 within 4 s.
		Comandos("move Player(Clone) 0 0 -2000", "click Player(Clone) SubirElevadorRemoto", "click Player(Clone) SubirElevador2Remoto", "wait 4");
		Assert.True(Obj("ElevadorTuning").transform.localPosition.y >= -38.99f && Obj("ElevadorAjustes").transform.localPosition.y >= -38.95f);
		Comandos("click Player(Clone) DescerElevadorRemoto", "click Player(Clone) DescerElevador2Remoto", "wait 4");
		Assert.True(Diferenca(embaixo, Pose("ElevadorTuning")) < 0.02f);
		// Lowered remotely, the tuning lift returns to its starting pose and the adjustment lift
		// rests at local height -42.36.
		Assert.Equal(-42.36f, Obj("ElevadorAjustes").transform.localPosition.y, 3);
		SemErros();
	}

	[Fact]
	public void Portoes_SoOJogadorLocalAtendeATecla_ELongeNadaAbre()
	{
		Hospedar();
		// The remote player stands at PortaoCasa5's spot while the local player is still at the
		// spawn. The key reaches only the local player, who is near nothing.
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 100 0 200", "wait 5", "net", "key e", "wait 1");
		// Nothing moves and no RPC appears in the network dump taken after the key. PortaoCasa5
		// stays at local z 82.796, and PortaConce keeps rotation y -0.721.
		Assert.Equal(82.79649f, Obj("PortaoCasa5").transform.localPosition.z, 3);
		Assert.DoesNotContain("RPC", Comandos("net"));
		Assert.Equal(-0.721f, Obj("PortaConce").transform.rotation.y, 3);
	}

	/// <summary>
	/// All renderers must be on. A zone with some renderers on and some off counts as neither
	/// visible nor hidden.
	/// </summary>
	static bool Visivel(string grupo) { return Obj("Zonas/" + grupo).GetComponentsInChildren<MeshRenderer>().All(r => r.enabled); }
	static bool Escondido(string grupo) { return Obj("Zonas/" + grupo).GetComponentsInChildren<MeshRenderer>().All(r => !r.enabled); }

	/// <summary>
	/// The 2 s wait gives streaming time to update after the jump.
	/// </summary>
	void Ir(string onde) { Comandos("move Player(Clone) " + onde, "wait 2"); }

	[Fact]
	public void Streaming_CadaZonaMostraPertoEEscondeLonge()
	{
		Hospedar();
		// Deconstruction factor 1 makes the radii finite. The 2.5 s wait lets the first streaming
		// pass hide everything far from the spawn.
		Comandos("key escape", "slide DesconstrucaoSlider 1", "key escape", "wait 2.5");
		var lugares = new (string onde, string grupo)[] {
			("-100 0 0", "oficinaLdDentro"), ("100 0 20", "conceLdDentro"), ("-500 0 0", "casaPosto"), ("-500 0 -100", "objetoPostoDistancia"),
			("0 0 800", "objetoQuadra1"), ("0 0 -800", "objetoQuadra2"), ("800 0 800", "objetoQuadra3"), ("-800 0 -800", "objetoFabrica"), ("800 0 -800", "mercado") };
		foreach (var l in lugares) Assert.True(Escondido(l.grupo), l.grupo + " at the spawn");
		Assert.False(Obj("moveisCasaPosto").activeSelf);
		Assert.True(Escondido("pista") && Visivel("cidade"));
		foreach (var l in lugares)
		{
			Ir(l.onde);
			Assert.True(Visivel(l.grupo), l.grupo);
			// Returning to 0 0 -2000 between places puts the player far from every zone, so each
			// zone must hide again before the next one is checked.
			Ir("0 0 -2000");
			Assert.True(Escondido(l.grupo), l.grupo + " far");
		}
		// The gas-station furniture has a tighter range than its zone: it shows at z -10 and is
		// gone at z -30.
		Ir("-500 0 -10");
		Assert.True(Obj("moveisCasaPosto").activeSelf);
		Ir("-500 0 -30");
		Assert.False(Obj("moveisCasaPosto").activeSelf);

		// The road to the track: the city goes, the track and the cones near it come; back, the city returns.
		Ir("1300 0 0");
		Assert.True(Escondido("cidade") && Visivel("pista"));
		Ir("2500 0 1400");
		Assert.True(Escondido("zonaCones1") && Visivel("zonaCones2"));
		Ir("2500 0 100");
		Assert.True(Visivel("zonaCones1") && Escondido("zonaCones2"));
		Ir("1200 0 300");
		Assert.True(Visivel("cidade") && Escondido("pista"));
		SemErros();
	}

	[Fact]
	public void Streaming_APistaAltaVoltaACadaSubida_EOFatorMudaOsRaios()
	{
		GameObject player = Hospedar();
		Comandos("wait 2.5");
		// With factor 0 the far market and factory show from the spawn.
		Assert.True(Visivel("mercado") && Visivel("objetoFabrica"));  // factor 0: every radius is infinite
		foreach (int i in new[] { 1, 2 })
		{
			// Twice over, climbing to y 20 shows both the track and the city, and dropping to y 1
			// hides the track again. The rule must hold on each climb, not just the first.
			Ir("0 20 -2000");
			Assert.True(Visivel("pista") && Visivel("cidade"), "up " + i);
			Ir("0 1 -2000");
			Assert.True(Escondido("pista"), "down " + i);
		}
		Comandos("key escape", "slide DesconstrucaoSlider 0.5", "key escape");
		Ir("-100 0 150");  // 150 from the workshop: within 85 / 0.5
		Assert.True(Visivel("oficinaLdDentro"));
		// At factor 1 the workshop radius is 85, so the same spot 150 away now hides it.
		Comandos("slide DesconstrucaoSlider 1");
		Ir("-100 0 150");
		Assert.True(Escondido("oficinaLdDentro"));

		// Another player's copy does not stream the map here.
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player -100 0 0", "wait 2");
		Assert.True(Escondido("oficinaLdDentro"));
		Assert.Empty(Obj("#2001").GetComponent<DistanciaObjetos>().componentesPista);
		SemErros();
	}

	[Fact]
	public void PecasDoJogador_ReseterMarcadorControlesNomesECamera()
	{
		GameObject player = Hospedar();
		// The map marker starts on the player.
		Assert.Equal(player.transform.position, Obj("Marcador").transform.position);
		Comandos("click CarSpawnerIcon SpawnPajero", "move Player(Clone) 0 1 0", "button Reseter");
		// With a Pajero spawned, the first reset puts the player at 75 3.4 -83.63, and a second
		// reset at 64.07 2.9 -83.63.
		Assert.Equal(new Vector3(75, 3.4f, -83.63f), player.transform.position);
		Comandos("button Reseter");
		Assert.Equal(new Vector3(64.07f, 2.9f, -83.63f), player.transform.position);
		Comandos("move Player(Clone) 75 2.9 -88", "button BotaoEntrar", "frames 1", "button Reseter");
		// Reset from inside the car places the player at 75 2.9 -83.63, and the marker follows.
		Assert.Equal(new Vector3(75, 2.9f, -83.63f), player.transform.position);
		Assert.Equal(player.transform.position, Obj("Marcador").transform.position);
		Comandos("button SaiCarro", "frames 1");

		// Another player: its touch controls and camera off here, its name tag turned to our camera, not reset by our button.
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 70 1 -60", "frames 1", "button Reseter");
		// The remote player's camera (#2002) is off here. Its body (#2001) ignores our reset and
		// keeps its touch controls and accelerator inactive, while ours stay active.
		Assert.False(Comp<Camera>("#2002").enabled);
		Assert.Equal(new Vector3(70, 1, -60), Obj("#2001").transform.position);
		Assert.False(Obj("#2001").transform.Find("Turn Swipe Touchpad").gameObject.activeSelf || Obj("#2001").transform.Find("CarAccelerator").gameObject.activeSelf);
		Assert.True(Liga("Player(Clone)/Turn Swipe Touchpad") && Liga("Player(Clone)/TiltSteerInput"));
		Transform nome = Obj("#2003").transform, camera = Obj("Player(Clone)/First Person Camera").transform;
		// The remote name tag (#2003) turns to face our first-person camera, and turns to the main
		// camera once that camera is off. Our own tag (#1003) keeps the identity rotation.
		Assert.Equal(Quaternion.LookRotation(camera.position - nome.position).eulerAngles, nome.rotation.eulerAngles);
		Assert.Equal(Quaternion.identity, Obj("#1003").transform.rotation);
		Comandos("set \"Player(Clone)/First Person Camera\" Camera.enabled false", "frames 1");
		Assert.Equal(Quaternion.LookRotation(Obj("MainCamera").transform.position - nome.position).eulerAngles, nome.rotation.eulerAngles);

		// Below the ground the camera is held at 0.3.
		Comandos("move Player(Clone) 64 -10 -83", "set \"Player(Clone)/First Person Camera\" Camera.enabled true");
		// Moving the player to y -10 must still leave the first-person camera at height 0.3.
		Assert.Equal(0.3f, camera.position.y, 3);
		SemErros();
	}

	[Fact]
	public void Destruicao_SoODonoDestroiPelaRede()
	{
		GameObject player = Hospedar();
		// Turning on destruction on the remote copy leaves it in place, with the flag still set.
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 70 1 -60", "set #2001 Destruct.SetDestruction true", "set #2001 Ragdestruct.SetDestruct true", "frames 1");
		Assert.True(Obj("#2001") != null && Obj("#2001").GetComponent<Destruct>().SetDestruction);
		Comandos("net", "set Player(Clone) Destruct.SetDestruction true", "frames 1");
		// On our own player the object is destroyed, which Unity's overloaded == reports as null,
		// and the network dump shows Destroy #1001.
		Assert.True(player == null);
		Assert.Contains("Destroy #1001", Comandos("net"));

		// A fresh host checks that Ragdestruct alone also destroys our own player.
		Hospedeiro.Iniciar();
		player = Hospedar();
		Comandos("set Player(Clone) Ragdestruct.SetDestruct true", "frames 1");
		Assert.True(player == null);
	}

	[Fact]
	public void SomERagdoll_OSomSoAoPousarDepoisDeMeioSegundo_EOEstadoDoBoneco()
	{
		GameObject player = Hospedar();
		AudioSource som = player.GetComponent<AudioSource>();
		// A landing at speed 5 right after hosting plays no sound. After 0.5 s a speed-1 landing
		// is too soft, but a speed-5 landing plays the sound and sets delay, which clears another
		// 0.5 s later.
		Comandos("set Player(Clone) Rigidbody.velocity 0 -5 0", "collide Player(Clone) Plataforma 5 0 0 0");
		Assert.False(som.isPlaying);
		Comandos("wait 0.5", "set Player(Clone) Rigidbody.velocity 0 -1 0", "collide Player(Clone) Plataforma 1 0 0 0");
		Assert.False(som.isPlaying);
		Comandos("set Player(Clone) Rigidbody.velocity 0 -5 0", "collide Player(Clone) Plataforma 5 0 0 0");
		Assert.True(som.isPlaying);
		Assert.True(player.GetComponent<SomRagdoll>().delay);
		Comandos("wait 0.5");
		Assert.False(player.GetComponent<SomRagdoll>().delay);

		// Knocked down by a car door, the figure rests where its hips stopped; grounded just above a floor.
		Ragdolly rag = player.GetComponent<Ragdolly>();
		// A Pajero door knocking down player #1001 sets caiuNoChao.
		Comandos("click CarSpawnerIcon SpawnPajero", "click Pajero PortaChamaDerrubaPlayer #1001");
		Assert.True(rag.caiuNoChao);
		Comandos("click Player(Clone) Pos");
		Assert.False(rag.ragdollParada);
		Vector3 quadril = Obj("Player(Clone)/Boneco/hipes").transform.position;
		// Copying the hips position into posx, posy and posz makes Pos see a resting figure. That
		// sets ragdollParada, clears caiuNoChao and drops hips. Invariant formatting keeps the
		// decimal point whatever the culture.
		Comandos(FormattableString.Invariant($"set Player(Clone) Ragdolly.posx {quadril.x}"), FormattableString.Invariant($"set Player(Clone) Ragdolly.posy {quadril.y}"),
			FormattableString.Invariant($"set Player(Clone) Ragdolly.posz {quadril.z}"), "click Player(Clone) Pos");
		Assert.True(rag.ragdollParada && !rag.caiuNoChao && rag.hips == null);
		Assert.False(rag.IsGrounded());
		// Not grounded where it lies, but grounded once placed at y 1.05 over the platform area.
		Comandos("move Player(Clone) 0 1.05 -200");
		Assert.True(rag.IsGrounded());
		SemErros();
	}

	[Fact]
	public void EfeitosDoMundo_PlataformaPlacasSinaisIconeEMateriais()
	{
		Hospedar();
		// The car, placed on the platform at 0 1 -200, moves with it to 0 6 -210. Once the contact
		// ends it is unparented and stays there when the platform goes back.
		Comandos("click CarSpawnerIcon SpawnPajero", "move Pajero 0 1 -200", "collide Plataforma Pajero 3", "move Plataforma 0 5 -210");
		Assert.Equal(new Vector3(0, 6, -210), Obj("Pajero").transform.position);
		Comandos("collide-end Plataforma Pajero", "move Plataforma 0 0 -200");
		Assert.Null(Obj("Pajero").transform.parent);
		Assert.Equal(new Vector3(0, 6, -210), Obj("Pajero").transform.position);

		// A hit at speed 5 leaves both signs kinematic. A hit at 15 frees only the sign that was
		// hit.
		Comandos("collide Placa1 Pajero 5");
		Assert.True(Comp<Rigidbody>("Placa1").isKinematic && Comp<Rigidbody>("Placa2").isKinematic);
		Comandos("collide Placa2 Pajero 15");
		Assert.True(Comp<Rigidbody>("Placa1").isKinematic);
		Assert.False(Comp<Rigidbody>("Placa2").isKinematic);
		Comandos("collide Placa1 Pajero 15");
		Assert.False(Comp<Rigidbody>("Placa1").isKinematic);

		// Reads the light's fifth material, which blinks yellow.
		Material amarelo = Comp<MeshRenderer>("Semaforo").materials[4];
		float giro = Obj("Icone").transform.eulerAngles.y;
		Comandos("wait 1");
		// At 1 s the yellow is bright, both lamps are on, and the icon has turned 100 degrees.
		// Adding 360 before the modulo keeps the angle difference between 0 and 360.
		Assert.Equal(new Color(1, 0.683f, 0, 1), amarelo.color);
		Assert.True(Comp<Light>("Sinaleira/Lampada1").enabled && Comp<Light>("Sinaleira/Lampada2").enabled);
		Assert.Equal(100, (Obj("Icone").transform.eulerAngles.y - giro + 360) % 360, 1);
		Comandos("wait 1");
		// At 2 s the yellow is dim and both lamps are off. At 2.8 s lamp 1 is lit again.
		Assert.Equal(new Color(0.309f, 0.211f, 0, 1), amarelo.color);
		Assert.False(Comp<Light>("Sinaleira/Lampada1").enabled || Comp<Light>("Sinaleira/Lampada2").enabled);
		Comandos("wait 0.8");
		Assert.True(Comp<Light>("Sinaleira/Lampada1").enabled);

		// The renderer of TrocaMaterial uses the manager's second material, and TesteCor's third
		// material is blue.
		Assert.Same(Comp<MaterialManager>("TrocaMaterial").materials[1], Comp<MeshRenderer>("TrocaMaterial").material);
		Assert.Equal(Color.blue, Comp<MeshRenderer>("TesteCor").materials[2].color);
		SemErros();
	}
}
