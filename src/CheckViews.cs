using UnityEngine;

public class CheckViews : MonoBehaviour {

	public GameObject[] Carros;//Lista de objetos com a tag Carro
	public GameObject[] ObjetosDistance;//Lista de objetos com a tag DistanceObject
	public GameObject COMDistance;//Variavel temporaria que salva o objeto COM
	public int i;//Váriavel do For para o controle dos carros
	public int k;//Váriavel do For para o controle dos objetos de distância
	public float Distancia;//Váriavel da distância temporaria


	void Start () 
	{
		// The scenery list is captured once here; the cars are found again at each check, so cars
		// spawned later are checked too.
		ObjetosDistance = GameObject.FindGameObjectsWithTag("DistanceObject");
		//Desativará um objeto que está sempre ativado 
		ObjetosDistance[9].SetActive(false);
		//Chama-se a função para começar o processo
		CheckDistance ();
	}

	/// <summary>
	/// Re-arms itself every second via Invoke, so a single call from Start keeps the checks running
	/// for the object's lifetime.
	/// </summary>
	public void CheckDistance()
	{
		Carros = GameObject.FindGameObjectsWithTag("Carro");
		// With no cars found, neither loop runs, including the scenery loop nested inside the car
		// loop.
		if (Carros.Length > 0) 
		{
			//Checa cada carro dentro da área da lista de Carros
			for (i = 0; i < Carros.Length; i++) 
			{
				//Verifica se existe o script Desnecessaurus no carro atual
				if (Carros[i].GetComponent("Desnecessaurus"))
				{
					//Pega as informações do COM do carro atual
					COMDistance = Carros[i].GetComponent<Desnecessaurus>().COM;
					//Calcula a distância entre o carro x e este objeto de distância
					float Distance = Vector3.Distance(this.transform.position, COMDistance.transform.position);

					//Se a distância for maior ou igual a 10, esconde os detalhes baixos, senão os mostra
					if (Distance >= 10) { Carros[i].GetComponent<Desnecessaurus>().escondaLow = true; }
					else { Carros[i].GetComponent<Desnecessaurus>().escondaLow = false;}
					
					//Se a distância for maior ou igual a 30, esconde os detalhes médios, senão os mostra
					if (Distance >= 30) { Carros[i].GetComponent<Desnecessaurus>().escondaMed = true; }
					else { Carros[i].GetComponent<Desnecessaurus>().escondaMed = false;}
					
					//Se a distância for maior ou igual a 50, esconde os detalhes altos, senão os mostra
					if (Distance >= 50) { Carros[i].GetComponent<Desnecessaurus>().escondaHigh = true; }
					else { Carros[i].GetComponent<Desnecessaurus>().escondaHigh = false;}

				}

				//Checa cada objeto na área da lista de objetos de distancia
				for (k = 0; k < ObjetosDistance.Length; k++)
				{
					// This pass repeats once per car with identical results; 200 or more units
					// deactivates, anything closer reactivates, undoing the Start deactivation
					// when in range.
					Distancia = Vector3.Distance(this.transform.position, ObjetosDistance[k].transform.position);
					//Se a distância for maior ou igual a 200, desativa o objeto, senão o ativa
					if (Distancia >= 200) { ObjetosDistance[k].SetActive(false); }
					else { ObjetosDistance[k].SetActive(true); }
				}
			}
		}
		//No fim de tudo, chama-se uma function em 1 segundo para fazer a checagem novamente
		Invoke ("CheckDistance", 1f);
	}

}
