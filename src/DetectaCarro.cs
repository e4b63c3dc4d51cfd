using UnityEngine;

public class DetectaCarro : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	void FixedUpdate () 
	{



	}
	
	void OnCollisionEnter (Collision collision) 
	{
		Debug.Log ("col enter");
		//Checa se o colisor é um jogador e checa se o veículo não tem um parente
		if (collision.collider.gameObject.transform.root.tag == "Carro" && collision.collider.gameObject.transform.root.parent == null) 
		{
			//Seta o veiculo como parente do pivo do exterior que ele colidiu
			collision.collider.gameObject.transform.root.parent = this.gameObject.transform;
		}
	}
	void OnCollisionExit (Collision collisionInfo) 
	{
		//Checa se o colisor tem este objeto como parente
		if (collisionInfo.gameObject.transform.parent == this.gameObject.transform) 
		{
			//Colisor sai do relacionamento de parentesco
			collisionInfo.gameObject.transform.parent = null;

		}
	}



}
