/*
 * On start, assigns the second entry of materials to the renderer.
 */
using UnityEngine;

public class MaterialManager : MonoBehaviour {
	public Material[] materials;

    public virtual void Start() {
		renderer.material = materials[1];	
	}
    
    public virtual void Update() {
    
    }
}
