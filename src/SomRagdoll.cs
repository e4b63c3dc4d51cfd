/*
 * Plays a collision sound on a ragdoll part when an impact sharply raises its vertical velocity.
 * Sounds are locked out for half a second at start and after each play.
 */
using UnityEngine;

[System.Serializable]
public class SomRagdoll : MonoBehaviour
{
    public AudioSource somColisao;
    public bool delay;
    public float lastVelocity;

    public virtual void Start ()
    {
        delay = true;
        Invoke("Delay", 0.5F);
    }

    public virtual void Update ()
    {
        lastVelocity = gameObject.rigidbody.velocity.y;
    }

    public virtual void OnCollisionEnter ( Collision collision )
    {
        if(!delay)
        {
            // Plays when y velocity rose by more than 2 since the last Update. Example: -5 before
            // and -2.5 after gives -2.5, which is below -2.
            if(!(lastVelocity - gameObject.rigidbody.velocity.y >= -2))
            {
                if(!somColisao.isPlaying)
                {
                    somColisao.Play();
                    delay = true;
                    Invoke("Delay", 0.5F);
                }
            }
        }

    }

    public virtual void Delay ()
    {
        delay = false;
    }
}
