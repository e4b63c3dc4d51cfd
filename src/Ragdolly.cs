/*
 * Holds references to a player's ragdoll, cameras and meshes, and offers two checks on them. Start
 * finds the object named "RagCamFollow" and stores half the collider's height as distToGround. Pos
 * compares the stored posx, posy and posz with a small box around the hips' current position. When
 * the point is inside, Pos marks the ragdoll as stopped. IsGrounded casts a ray downward just past
 * the collider's half-height.
 */
using UnityEngine;

[System.Serializable]
public class Ragdolly : MonoBehaviour
{
    public GameObject meuBoneco;
    public bool OnlyOnce;
    public GameObject Ragdoll;
    public bool AcabouDeSair;
    public GameObject RagCamera;
    public GameObject RagDollCamera;
    public GameObject FirstPersonCamera;
    public GameObject[] Humano3DMeshes;
    public SkinnedMeshRenderer EspecialSkinMesh;
    public GameObject hips;
    public float distToGround;
    public float posx;
    public float posx2n;
    public float posy;
    public float posy2n;
    public float posz;
    public float posz2n;
    public float posx2p;
    public float posy2p;
    public float posz2p;
    public bool ragdollParada;
    public bool caiuNoChao;
    public GameObject RgPlayer;
    public GameObject playerTagName;
    public GameObject humano3D;
    public bool EspecialDisable;

    public virtual void  Start ()
    {
        RagCamera = GameObject.Find("RagCamFollow");
        // extents.y is half the height of the collider bounds, and IsGrounded adds 0.1 to it for
        // the ray length.
        distToGround = collider.bounds.extents.y;

    }

    public virtual void  Pos ()
    {
        if(meuBoneco)
        {
            // The lookup runs only while hips is unset, so a reference assigned in the editor is
            // kept.
            if(!hips)
                hips = GameObject.Find("hipes");

            posx2n = (hips.transform.position.x - 0.01F);
            posy2n = (hips.transform.position.y - 0.01F);
            posz2n = (hips.transform.position.z - 0.01F);

            posx2p = (hips.transform.position.x + 0.01F);
            posy2p = (hips.transform.position.y + 0.01F);
            posz2p = (hips.transform.position.z + 0.01F);

            // All three axes must fall in an open range of ±0.01, e.g. hips x = 2.000 gives
            // 1.99..2.01, so posx = 2.005 passes and posx = 2.01 fails.
            if (posx > posx2n && posx < posx2p && posy > posy2n && posy < posy2p && posz > posz2n && posz < posz2p)
            {
                 ragdollParada = true;
                 caiuNoChao = false;
                 // Clearing hips makes the next Pos call look it up again by name.
                 hips = null;
            }
        }
    }

    public virtual void  DeSai ()
    {
        AcabouDeSair = false;
    }

    public virtual bool  IsGrounded ()
    {
        return Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1F);
    }
}
