using UnityEngine;

public class PlayerFollow : MonoBehaviour {

	public GameObject[] Player;
	public int i;
	public bool achou;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Marker is moved onto the player whose networkView is owned locally.
		// Once the local player is found, the tag search stops and the cached array is reused each
		// frame.
		if(achou == false)
			Player = GameObject.FindGameObjectsWithTag("Player");
		
		if(Player.Length>0)
		{
		for(i=0; i<Player.Length;i++)
		{
			if (Player[i] && Player[i].networkView.isMine)
			{
				gameObject.transform.position = Player[i].transform.position;
				achou= true;
			}
		}
		}
	}
}
