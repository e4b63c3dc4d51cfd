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

		GameObject linhaPlayer = Cenas.Novo("LinhaPlayer", null);
		Cenas.Novo("Text", linhaPlayer, typeof(Text));
		Prefab("LinhaPlayer", linhaPlayer);

		Prefab("Player", Player());
		Carros();
	}

	/// <summary>The player: its own scripts, its camera, its name tag and its touch controls.</summary>
	static GameObject Player()
	{
		GameObject player = Cenas.Novo("Player", null, typeof(NetworkView), typeof(Rigidbody), typeof(CapsuleCollider), typeof(UserInterface),
			typeof(GerenciadorDeStunt), typeof(RestrictCharacterController), typeof(Portoes), typeof(DistanciaObjetos), typeof(Ragdolly), typeof(NetworkRestrict),
			typeof(Destruct), typeof(Ragdestruct), typeof(AudioSource), typeof(SomRagdoll));
		player.tag = "Player";
		GameObject camera = Cenas.Novo("First Person Camera", player, typeof(Camera), typeof(NetworkView), typeof(CameraControl), typeof(AntiChao));
		// At eye level, inside the capsule (2 high, about the pivot).
		camera.transform.localPosition = new Vector3(0, 0.8f, 0);
		CameraControl olhar = camera.GetComponent<CameraControl>();
		olhar.Player = player;
		olhar.layerMask = -1;
		olhar.BotaoEntrar = Cenas.Novo("BotaoEntrar", player, typeof(GUITexture));
		olhar.EntrarText = Cenas.Novo("EntrarText", player, typeof(GUIText));
		olhar.EntrarText.GetComponent<GUIText>().text = "Entrar";
		olhar.BotaoEntrar.GetComponent<GUITexture>().enabled = false;
		olhar.EntrarText.GetComponent<GUIText>().enabled = false;
		olhar.veiculoOcupado = Cenas.Novo("VeiculoOcupado", player, typeof(GUIText));
		olhar.veiculoOcupado.GetComponent<GUIText>().text = "Veículo ocupado";
		olhar.veiculoOcupado.GetComponent<GUIText>().enabled = false;
		GameObject tag = Cenas.Novo("TagName", player, typeof(TextMesh), typeof(NetworkView), typeof(PlayerNames));
		tag.tag = "TagName";
		tag.transform.localPosition = new Vector3(0, 2.2f, 0);
		Ragdolly ragdolly = player.GetComponent<Ragdolly>();
		ragdolly.FirstPersonCamera = camera;
		ragdolly.playerTagName = tag;
		// The figure whose hips ("hipes") Ragdolly.Pos watches; the landing sound is the player's own.
		ragdolly.meuBoneco = Cenas.Novo("Boneco", player);
		Cenas.Novo("hipes", ragdolly.meuBoneco);
		player.GetComponent<SomRagdoll>().somColisao = player.GetComponent<AudioSource>();
		RestrictCharacterController restrito = player.GetComponent<RestrictCharacterController>();
		restrito.FirstPersonCamera = camera;
		NetworkRestrict controles = player.GetComponent<NetworkRestrict>();
		controles.turnSwipe = Cenas.Novo("Turn Swipe Touchpad", player);
		controles.lookUpDown = Cenas.Novo("UpDown", player);
		controles.tiltSteer = Cenas.Novo("TiltSteerInput", player, typeof(GUITexture));
		controles.tiltSteer.guiTexture.enabled = false;
		controles.carAccelerator = Cenas.Novo("CarAccelerator", player);
		controles.carBrakePedal = Cenas.Novo("CarBrakePedal", player);
		return player;
	}

	/// <summary>One prefab per car model (Gg1, Palio, Opala, Gg4, Uno, Fusca, Pajero), in Carros.cs.</summary>
	static partial void Carros();
}
