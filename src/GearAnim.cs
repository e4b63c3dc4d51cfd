/*
 * Poses an animation at a time chosen by Marcha and freezes it there.
 */
using UnityEngine;
using System;

[Serializable]
public class GearAnim : MonoBehaviour
{
	public UnityEngine.Animation anim;

	public int Marcha;

	public bool trocouMarcha;

	public virtual void Start()
	{
		anim = GetComponent<Animation>();
	}

	public virtual void Update()
	{
		// The first state to match sets trocouMarcha, so per change only that state gets its time,
		// and other code must reset trocouMarcha to apply a new Marcha; Marcha 7 maps to time 6.
		foreach (AnimationState g in anim)
		{
			if (Marcha == 0 && !trocouMarcha)
			{
				anim.Play();
				g.time = 0;
				trocouMarcha = true;
			}
			if (Marcha == 1 && !trocouMarcha)
			{
				anim.Play();
				g.time = 1;
				trocouMarcha = true;
			}
			if (Marcha == 2 && !trocouMarcha)
			{
				anim.Play();
				g.time = 2;
				trocouMarcha = true;
			}
			if (Marcha == 3 && !trocouMarcha)
			{
				anim.Play();
				g.time = 3;
				trocouMarcha = true;
			}
			if (Marcha == 4 && !trocouMarcha)
			{
				anim.Play();
				g.time = 4;
				trocouMarcha = true;
			}
			if (Marcha == 5 && !trocouMarcha)
			{
				anim.Play();
				g.time = 5;
				trocouMarcha = true;
			}
			if (Marcha == 7 && !trocouMarcha)
			{
				anim.Play();
				g.time = 6;
				trocouMarcha = true;
			}
			// Speed 0 on every state each frame keeps the clip frozen at the chosen time.
			g.speed = 0;
		}
	}
}
