using UnityEngine;

/// <summary>
/// Behaviour with no logic; Start, Update and Main are empty.
/// </summary>
public class Graficos : MonoBehaviour {
    public virtual void Start() {

    }
    
    public virtual void Update() {
    
    }
    
    public virtual void Main() {
		
	}
}
