/*
 * Removes its game object from the network once SetDestruct is set, but only on the peer that owns
 * the network view.
 */
using UnityEngine;

[System.Serializable]
public class Ragdestruct : MonoBehaviour
{
    public bool SetDestruct;

    public virtual void  Start ()
    {
    }

    public virtual void  Update ()
    {
        if(SetDestruct == true && networkView.isMine)
        {
            Network.RemoveRPCs(networkView.viewID);
            Network.Destroy(gameObject);
            SetDestruct = false;
        }

    }
}
