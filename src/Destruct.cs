using UnityEngine;

public class Destruct : MonoBehaviour {

	public bool SetDestruction;
	// Use this for initialization
	void Start () 
	{
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (SetDestruction == true) 
		{
			// Only the owning peer may network-destroy; buffered RPCs are removed first so late
			// joiners do not replay them.
			if(networkView.isMine)
			{
				Network.RemoveRPCs(networkView.viewID);
				Network.Destroy(this.gameObject);
				SetDestruction = false;
			}
		}
	}

	
}
