/*
 * On start, marks its game object to survive later scene loads.
 */
using UnityEngine;

public class NaoDestruir : MonoBehaviour {

    public virtual void Start() {
        DontDestroyOnLoad (gameObject);
    }
    
    public virtual void Update() {
    
    }
}
