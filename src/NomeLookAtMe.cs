using UnityEngine;

[System.Serializable]
public class NomeLookAtMe : MonoBehaviour
{

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        // se a camera estiver ligada, todos os nomes dos outros carros vão ficar virados para a camera
        if(gameObject.camera.enabled == true)
	    {
            // pega todos os objetos com a tag "TagName"
		    GameObject[] nomesdosCarros = GameObject.FindGameObjectsWithTag("TagName");
		    // Labels are found again every frame, so names of players who join later are picked up
		    // without any registration.
		    for (int i = 0, L = nomesdosCarros.Length; i < L; i++)
            {
                // se não for meu o objeto, faz todos virarem para essa camera
                if (!nomesdosCarros[i].networkView.isMine)
                {
                    // Labels owned by this client are skipped, so only other players' names face
                    // this camera.
                    nomesdosCarros[i].transform.LookAt(gameObject.transform);
                }
            }
        }
	}
}
