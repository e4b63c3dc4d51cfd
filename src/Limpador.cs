/*
 * Each frame it fetches the Animation component, calls Play, and sets every animation state's
 * speed to velolimpador.
 */
using UnityEngine;

public class Limpador : MonoBehaviour {
	public Animation anim;
	public float velolimpador;
	
    public virtual void Start() {
    
	}
    
    public virtual void Update() {
		anim = GetComponent<Animation>();
		anim.Play();
                
        foreach (AnimationState state in anim) state.speed = velolimpador;
    }
}
