/*
 * Stores a myName string on the object; it has no logic.
 */
using UnityEngine;

public class NameHolder : MonoBehaviour {
    public string myName;
    public virtual void Start() {

	}
    
    public virtual void Update() {
    
    }
}
