/*
 * For the locally owned player, the Reseter button moves the character while it is not in a
 * vehicle, switching between two places on each press. alterna records which place comes next:
 * false sends the player onto the first object tagged Carro, or to a fixed point when there is
 * none; true sends it to the fixed point. Copies owned by other machines ignore the button.
 */
using UnityEngine;

[System.Serializable]
public class RestrictCharacterController : MonoBehaviour
{

    public GameObject FirstPersonCamera;
    public GameObject mainCamera;
    public bool alterna;

    /// <summary>
    /// Another player's copy here does not look through its camera: only this machine's own is on.
    /// </summary>
    void Start()
    {
        if (!networkView.isMine)
            FirstPersonCamera.camera.enabled = false;
    }

    void Update()
    {
        if (networkView.isMine && CrossPlatformInput.GetButtonDown("Reseter"))
        {
            // While UserInterface has a vehicle set, presses are ignored and alterna stays
            // unchanged.
            if (((UserInterface)gameObject.GetComponent(typeof(UserInterface))).VeiculoQueEntrei == null)
            {
                if(alterna == false)
                {
					GameObject[] objetos;
	                objetos = GameObject.FindGameObjectsWithTag ("Carro");
	                float novaAltura;
	
	                if(objetos.Length > 0){
						// Takes the car's position and rotation, then lifts the player by 0.5; a
						// car at y 1.2 puts the player at y 1.7.
						gameObject.transform.position = objetos[0].transform.position;
						gameObject.transform.rotation = objetos[0].transform.rotation;
						novaAltura = transform.position.y + 0.5f;
	                    gameObject.transform.position = new Vector3(gameObject.transform.position.x,novaAltura,gameObject.transform.position.z);
	                }
					else{
						// With no cars, the fixed point is used and alterna still becomes true, so
						// the next press lands there again, at y 2.9 instead of 2.88.
						gameObject.transform.position = new Vector3(64.07f, gameObject.transform.position.y, gameObject.transform.position.z);
						gameObject.transform.position = new Vector3(gameObject.transform.position.x, 2.88f, gameObject.transform.position.z);
						gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -83.63f);
					}
					alterna = true;
                
				}
                else{
                    gameObject.transform.position = new Vector3(64.07f, gameObject.transform.position.y, gameObject.transform.position.z);
                    gameObject.transform.position = new Vector3(gameObject.transform.position.x, 2.9f, gameObject.transform.position.z);
                    gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -83.63f);
                    alterna = false;
                }
            }
        }
    }
}
