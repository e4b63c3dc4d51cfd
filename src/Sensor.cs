/*
 * Works as a race finish sensor. Each physics step it casts a ray along its local up axis and
 * reports cars that cross it to the GerenciadorDeCorridas on the "RaceIcon" object. In a two-car
 * race, a hit car's drivetrain speed is recorded, the car is marked done and its slot is cleared.
 * In a solo race, veiculo1's speed and completion are recorded, guarded by veiculo1Completou.
 */
using UnityEngine;

[System.Serializable]
public class Sensor : MonoBehaviour
{
    /** Max Ray Distance controlled from the editor.*/
    public float               maxRayDistance;
    public LayerMask            layerMask;
    public Transform            target;
    public GerenciadorDeCorridas gerenScript;
    public GameObject gerenciadorDeCorridas;

    /// <summary>
    /// Starts at 10 units, and a value set in the editor replaces it.
    /// </summary>
    public Sensor ()
    {
        maxRayDistance  = 10;
    }

    public virtual void Start ()
    {
        gerenciadorDeCorridas = GameObject.Find("RaceIcon");
        gerenScript = (GerenciadorDeCorridas)gerenciadorDeCorridas.GetComponent(typeof(GerenciadorDeCorridas));

    }

    public virtual void FixedUpdate ()
     {
         if(gerenScript)
         {
             RaycastHit hit;
             // TransformDirection turns local up into world space, so rotating the sensor aims the
             // ray.
             Vector3 direcao = gameObject.transform.TransformDirection (Vector3.up);
             Vector3 pos = transform.position;

             if(gerenScript.corridaIniciada == true)
             {
                 // layerMask.value limits which layers the ray can hit.
                 if (Physics.Raycast (pos, direcao, out hit, maxRayDistance, layerMask.value))
                 {
                     // Taking the root of the hit collider means a hit on any child part of a car
                     // resolves to the whole car, whose tag is then checked.
                     target = hit.collider.gameObject.transform.root;

                     if(target.gameObject.tag == "Carro")
                     {
                         if(target.gameObject == gerenScript.veiculo1)
                         {
                             gerenScript.velocidadeVeiculo1 = ((CarDrivetrain)(target.GetComponent(typeof(CarDrivetrain)))).Speed;
                             gerenScript.veiculo1Completou = true;
                             // Clearing the slot means a later frame can't match this car again,
                             // so its finish is counted once.
                             gerenScript.veiculo1 = null;
                         }
                         if(target.gameObject == gerenScript.veiculo2)
                         {
                             gerenScript.velocidadeVeiculo2 = ((CarDrivetrain)(target.GetComponent(typeof(CarDrivetrain)))).Speed;
                             gerenScript.veiculo2Completou = true;
                             gerenScript.veiculo2 = null;
                         }
                     }
                 }
             }

             // In a solo race veiculo1 stays set for the race manager to close the run, so only the
             // first frame over the sensor records its speed.
             if(gerenScript.corridaSozinhoIniciada == true)
             {
                 if (Physics.Raycast (pos, direcao, out hit, maxRayDistance, layerMask.value))
                 {
                     target = hit.collider.gameObject.transform.root;

                     if(target.gameObject.tag == "Carro" && target.gameObject == gerenScript.veiculo1 && !gerenScript.veiculo1Completou)
                     {
                         gerenScript.velocidadeVeiculo1 = ((CarDrivetrain)(target.GetComponent(typeof(CarDrivetrain)))).Speed;
                         gerenScript.veiculo1Completou = true;
                     }
                 }
             }
         }
     }
}
