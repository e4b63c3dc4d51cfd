/*
 * A collision faster than intensidadeColisao switches this object's Rigidbody from kinematic to
 * simulated, and the same happens to each linked object in triggerOutro.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ScriptQuebraPlaca : MonoBehaviour {
	    public int intensidadeColisao;
	    public GameObject[] triggerOutro;
	    // Use this for initialization
	    void  Start (){
	    }

	    // Update is called once per frame
	    void  Update (){
	    }

	    public virtual void  OnCollisionEnter (Collision collision){
	        int i;
	        // The int threshold is compared with the float speed, e.g. a threshold of 5 and an
	        // impact of 5.3 breaks it; linked objects are released but don't release their own
	        // links.
	        if((collision.relativeVelocity.magnitude > intensidadeColisao)) {
	            ((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).isKinematic = false;
	            if((triggerOutro.Length != 0)) {
	                i = 0;
	                while ((i < triggerOutro.Length)){
	                    ((ScriptQuebraPlaca)triggerOutro[i].GetComponent(typeof(ScriptQuebraPlaca))).FoiTriggered();
	                    i++;
	                }
	            }
	        }
	    }

	    public virtual void  FoiTriggered (){
	        ((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).isKinematic = false;
	    }
	}
