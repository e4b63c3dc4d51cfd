using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MundoTestes : Jogo
{
	static bool Liga(string nome) { return Obj(nome).activeInHierarchy; }
	static float Longe(string camera) { return Comp<Camera>(camera).farClipPlane; }
	static string Vidro(string carro) { return Obj(carro).transform.Find("high-polyMesh/Janela0").GetComponent<MeshRenderer>().materials[carro == "Pajero" ? 0 : 1].name; }
	static bool[] Rodas(string carro) { return Obj(carro).GetComponentsInChildren<WheelAlignment>().Select(w => w.fumacaHabilitada).ToArray(); }

	/// <summary>Hosted, another player's Palio and then our Pajero side by side, the exterior camera by them, and we drive the Pajero.</summary>
	GameObject NoPajero()
	{
		GameObject player = Hospedar();
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Palio 80 2.9 -83.63", "click CarSpawnerIcon SpawnPajero",
			"move MainCamera 77.5 3 -83.63", "move Player(Clone) 75 1 -88", "button BotaoEntrar", "wait 1");
		Assert.Same(Obj("Pajero"), player.GetComponent<UserInterface>().VeiculoQueEntrei);
		return player;
	}





	/// <summary>The world pose of a gate, door or lift: position and the raw rotation the code edits.</summary>
	static float[] Pose(string nome)
	{
		Transform t = Obj(nome).transform;
		return new[] { t.position.x, t.position.y, t.position.z, t.rotation.x, t.rotation.y, t.rotation.z, t.rotation.w };
	}

	static float Diferenca(float[] a, float[] b) { return a.Zip(b, (x, y) => Mathf.Abs(x - y)).Max(); }



	static bool Visivel(string grupo) { return Obj("Zonas/" + grupo).GetComponentsInChildren<MeshRenderer>().All(r => r.enabled); }
	static bool Escondido(string grupo) { return Obj("Zonas/" + grupo).GetComponentsInChildren<MeshRenderer>().All(r => !r.enabled); }

	void Ir(string onde) { Comandos("move Player(Clone) " + onde, "wait 2"); }



	[Fact]
	public void PecasDoJogador_ReseterMarcadorControlesNomesECamera()
	{
		GameObject player = Hospedar();
		Assert.Equal(player.transform.position, Obj("Marcador").transform.position);
		Comandos("click CarSpawnerIcon SpawnPajero", "move Player(Clone) 0 1 0", "button Reseter");
		Assert.Equal(new Vector3(75, 3.4f, -83.63f), player.transform.position);
		Comandos("button Reseter");
		Assert.Equal(new Vector3(64.07f, 2.9f, -83.63f), player.transform.position);
		Comandos("move Player(Clone) 75 1 -88", "button BotaoEntrar", "frames 1", "button Reseter");
		Assert.Equal(new Vector3(75, 1, -88), player.transform.position);
		Assert.Equal(player.transform.position, Obj("Marcador").transform.position);
		Comandos("button SaiCarro", "frames 1");

		// Another player: its touch controls hidden here, its name tag turned to our camera.
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 70 1 -60", "set #2002 Camera.enabled false", "frames 1");
		Assert.False(Obj("#2001").transform.Find("Turn Swipe Touchpad").gameObject.activeSelf || Obj("#2001").transform.Find("CarAccelerator").gameObject.activeSelf);
		Assert.True(Liga("Player(Clone)/Turn Swipe Touchpad") && Liga("Player(Clone)/TiltSteerInput"));
		Transform nome = Obj("#2003").transform, camera = Obj("Player(Clone)/First Person Camera").transform;
		Assert.Equal(Quaternion.LookRotation(camera.position - nome.position).eulerAngles, nome.rotation.eulerAngles);
		Assert.Equal(Quaternion.identity, Obj("#1003").transform.rotation);
		Comandos("set \"Player(Clone)/First Person Camera\" Camera.enabled false", "frames 1");
		Assert.Equal(Quaternion.LookRotation(Obj("MainCamera").transform.position - nome.position).eulerAngles, nome.rotation.eulerAngles);

		// Below the ground the camera is held at 0.3.
		Comandos("move Player(Clone) 64 -10 -83", "set \"Player(Clone)/First Person Camera\" Camera.enabled true");
		Assert.Equal(0.3f, camera.position.y, 3);
		SemErros();
	}

	[Fact]
	public void Destruicao_SoODonoDestroiPelaRede()
	{
		GameObject player = Hospedar();
		Comandos("remote-join 127.0.0.2", "remote-spawn 1 Player 70 1 -60", "set #2001 Destruct.SetDestruction true", "set #2001 Ragdestruct.SetDestruct true", "frames 1");
		Assert.True(Obj("#2001") != null && Obj("#2001").GetComponent<Destruct>().SetDestruction);
		Comandos("net", "set Player(Clone) Destruct.SetDestruction true", "frames 1");
		Assert.True(player == null);
		Assert.Contains("Destroy #1001", Comandos("net"));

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
		Comandos("click CarSpawnerIcon SpawnPajero", "click Pajero PortaChamaDerrubaPlayer #1001");
		Assert.True(rag.caiuNoChao);
		Comandos("click Player(Clone) Pos");
		Assert.False(rag.ragdollParada);
		Vector3 quadril = Obj("Player(Clone)/Boneco/hipes").transform.position;
		Comandos(FormattableString.Invariant($"set Player(Clone) Ragdolly.posx {quadril.x}"), FormattableString.Invariant($"set Player(Clone) Ragdolly.posy {quadril.y}"),
			FormattableString.Invariant($"set Player(Clone) Ragdolly.posz {quadril.z}"), "click Player(Clone) Pos");
		Assert.True(rag.ragdollParada && !rag.caiuNoChao && rag.hips == null);
		Assert.False(rag.IsGrounded());
		Comandos("move Player(Clone) 0 1.05 -200");
		Assert.True(rag.IsGrounded());
		SemErros();
	}

}
