/*
 * Spins the object around its local y axis at 100 degrees per second.
 */
using UnityEngine;

public class IconeGiratorio : MonoBehaviour {
    public virtual void Start() {

    }
    
    public virtual void Update() {
        transform.Rotate(Vector3.up * Time.deltaTime * 100);
    }
}
