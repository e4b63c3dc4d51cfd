/*
 * Has no fields, and its Start and Update methods are empty.
 */
using UnityEngine;

public class IsMeshRoda : MonoBehaviour {
    public virtual void Start() {

    }
    
    public virtual void Update() {
    
    }
}
