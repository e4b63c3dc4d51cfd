/*
 * Remote calls that give an existing network view a new ID: each Change method finds the view
 * holding the old ID, keeps it and its game object in fields, and writes the new ID into that
 * object's network view. ClearEnterRPCS drops the buffered calls for one view ID.
 */
using System;
using UnityEngine;

[Serializable]
public class GerenciadorDeNetworkView : MonoBehaviour
{
    public GameObject target;
    public GameObject targeto;
    public NetworkViewID ID;
    public NetworkViewID TargetID;
    public NetworkViewID CarTargetID;
    public NetworkView view;
    public NetworkView Carview;

    public GameObject objetoTrigger;
    public NetworkView Triggerview;
    public NetworkViewID EnterTriggerTargetID;

    public GameObject objetoTagName;
    public NetworkView Tagnameview;
    public NetworkViewID tagNameID;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    [RPC]
    public virtual void ChangeViewTagName(NetworkViewID novaViewTagName, NetworkViewID tagNameID)
    {
        // The parameter hides the tagNameID field, so the field never changes; if no view has that
        // ID, Tagnameview becomes null and nothing is re-keyed.
        Tagnameview = NetworkView.Find(tagNameID);
        if (Tagnameview)
        {
            objetoTagName = Tagnameview.gameObject;
            if (objetoTagName)
                objetoTagName.networkView.viewID = novaViewTagName;
        }
    }

    [RPC]
    public virtual void ChangeViewTrigger(NetworkViewID novaViewTrigger, NetworkViewID EnterTriggerTargetID)
    {
        Triggerview = NetworkView.Find(EnterTriggerTargetID);
        if (Triggerview != null)
        {
            objetoTrigger = Triggerview.gameObject;
            if (objetoTrigger != null)
                objetoTrigger.networkView.viewID = novaViewTrigger;
        }
    }

    [RPC]
    public virtual void ChangeView(NetworkViewID novaViewCarro, NetworkViewID CarTargetID)
    {
        Carview = NetworkView.Find(CarTargetID);
        if (Carview)
        {
            targeto = Carview.gameObject;
            if (targeto)
                targeto.networkView.viewID = novaViewCarro;
        }
    }

    [RPC]
    public virtual void ClearEnterRPCS(NetworkViewID triggerNetID)
    {
        // Removes the calls buffered under that view ID, so clients that join later do not replay
        // them.
        Network.RemoveRPCs(triggerNetID);
    }
}
