// The map's objects that the car's scripts look up by name or tag: the main camera with the car's
// HUD (CarGUIDisable) and the distance check (CheckViews), the driving buttons that EnterExit
// finds, and the far objects that CheckViews switches.
using UnityEngine;
using UnityEngine.UI;

public static partial class Mapa
{
	static partial void HudDoCarro()
	{
		GameObject camera = Cenas.Novo("MainCamera", null, typeof(Camera), typeof(CarGUIDisable), typeof(CheckViews));
		camera.tag = "MainCamera";
		CarGUIDisable hud = camera.GetComponent<CarGUIDisable>();
		foreach (string campo in new[] { "velocimetro", "velocimetroDigital", "cambioDigital", "cambioCima", "cambioBaixo", "indicadorCambio",
			"agulha", "agulhaTaco", "tacometro", "botaoNitro", "setaEsquerda", "setaDireita", "pedalFreioSetas", "pedalFreioTilt" })
			typeof(CarGUIDisable).GetField(campo).SetValue(hud, Cenas.Novo(campo, null));
		hud.nitroBar = Cenas.Novo("nitroBar", null, typeof(Scrollbar), typeof(NitroBarScript));
		hud.nitroBar.GetComponent<NitroBarScript>().scroll = hud.nitroBar.GetComponent<Scrollbar>();
		// The brake pedal starts laid out for the arrows, the default steering (Opcoes).
		hud.pedalFreioTilt.SetActive(false);

		// The driving buttons and the handbrake's images are shown while driving (EnterExit); the
		// reset button on foot.
		HandbButtonDown freio = Cenas.Novo("Handbrak", null, typeof(HandbButtonDown)).GetComponent<HandbButtonDown>();
		freio.ImagemAlavanca = Cenas.Novo("ImagemAlavanca", freio.gameObject, typeof(GUITexture));
		freio.Apoio = Cenas.Novo("Apoio", freio.gameObject, typeof(GUITexture));
		freio.ImagemAlavanca.guiTexture.enabled = freio.Apoio.guiTexture.enabled = false;
		foreach (string botao in new[] { "SaiCarro", "NextCamera", "LigaCarro", "CameraMovement", "Resetator", "HornButton" })
			Cenas.Novo(botao, null, typeof(GUITexture)).guiTexture.enabled = botao == "Resetator";

		// CheckViews hides its tenth far object at start and switches them all at 200 units.
		for (int i = 0; i < 10; i++)
		{
			GameObject longe = Cenas.Novo("DistanceObject" + i, null);
			longe.tag = "DistanceObject";
			longe.transform.position = new Vector3(50 * i, 0, 0);
		}
	}
}
