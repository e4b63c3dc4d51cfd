/*
 * Loads the scene "Mapa 1 - Sol" as soon as this object starts.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour {
    public virtual void Start() {
		Application.LoadLevel("Mapa 1 - Sol");
	}
    
    public virtual void Update() {
    
    }
}
