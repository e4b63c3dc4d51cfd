using UnityEngine;

/// <summary>
/// Behaviour with no logic; Start and Update are empty.
/// </summary>
public class Graficos : MonoBehaviour {
    public virtual void Start() {

    }
    
    public virtual void Update() {
    
    }
}
