/*
 * Blinks one material of a traffic signal's mesh. Start copies the renderer's materials. Then two
 * methods alternate material index 4 between a bright and a dark color, and each schedules the
 * other one second later.
 */
using UnityEngine;

[System.Serializable]
public class SinalDeTransito : MonoBehaviour
{
    public Material[] materiaisSinal;

    public virtual void Start ()
    {
        materiaisSinal = ((MeshRenderer)gameObject.GetComponent(typeof(MeshRenderer))).materials;
        Invoke("AcenderAmarelo", 1F);
    }

    public virtual void Update (){}

    public virtual void AcenderAmarelo ()
    {
        materiaisSinal[4].color = new Color(1F, 0.683F, 0F, 1F);

        Invoke("ApagarAmarelo", 1F);
    }

    public virtual void ApagarAmarelo ()
    {
        materiaisSinal[4].color = new Color(0.309F, 0.211F, 0F, 1F);

        Invoke("AcenderAmarelo", 1F);
    }
}
