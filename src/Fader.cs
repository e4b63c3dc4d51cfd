/*
 * Runs a splash screen that fades painelCL toward white for the first 1.5 s of tempo and counts on
 * to just past 6 s. It then fades the panel toward black and loads the scene "Cena Inicial" 1.3 s
 * later, or 1.3 s after the first touch.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Fader : MonoBehaviour
{
	public RawImage painelCL;

	public bool sceneLoaded;

	public float tempo;

	public bool fade;

	public bool carregando;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Lerping by Time.deltaTime * 2 closes a fraction of the remaining gap each frame, so the
		// color nears white without reaching it at a set time.
		if (!(tempo >= 1.5f))
		{
			painelCL.color = Color.Lerp(painelCL.color, new Color(1, 1, 1, 1), Time.deltaTime * 2);
			tempo = tempo + Time.deltaTime;
		}
		if (!(tempo < 6))
			FadeOutLogo();
		// tempo stops growing once it passes 6, and FadeOutLogo then runs every frame.
		if (!(tempo < 1.5f) && !(tempo > 6))
			this.tempo += Time.deltaTime;
		if (fade)
			this.FadeOutLogo();

		// carregando makes the menu load get scheduled only once, 1.3 s after the 6 s mark or a tap.
		if (!(tempo < 6) && ! carregando)
		{
			Invoke("CarregarMenu", 1.3f);
			carregando = true;
		}
		if (Input.touchCount > 0)
			if (Input.GetTouch(0).phase == TouchPhase.Began && ! carregando)
			{
				fade = true;
				Invoke("CarregarMenu", 1.3f);
				carregando = true;
			}
	}

	public virtual void FadeOutLogo()
	{
		painelCL.color = Color.Lerp(painelCL.color, new Color(0, 0, 0, 1), Time.deltaTime * 2);
	}

	public virtual void CarregarMenu()
	{
		Application.LoadLevel("Cena Inicial");
	}
}
