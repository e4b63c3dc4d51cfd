/*
 * A right-hand car door hinged on a ConfigurableJoint, swung by relative forces and judged by its
 * local Y angle. Setting abrirPorta makes FixedUpdate call OperarPorta, which either unlocks the
 * joint and pushes the door open or pushes it back shut. FixedUpdate marks the door open once it
 * swings past its threshold. It relocks the door when it returns to about 90 degrees and swaps the
 * outside and inside objects back. Hard impacts, QuebrarPorta or a snapped joint free it from the
 * car.
 */
using UnityEngine;

public class PortaVeiculoDir : MonoBehaviour 
{
	public bool abrirPorta = false;
	public bool portaAberta = false;
	public bool abriuPorta = false;

	public GameObject portaMotoristaInsideRB;
	public GameObject portaMotoristaOutsideRB;
	public bool portaQuebrada = false;
	
	// Use this for initialization
	void Start ()
	{
		portaMotoristaOutsideRB.SetActive(true);
		portaMotoristaInsideRB.SetActive(false);
	}
	
	void FixedUpdate ()
	{
		if(abrirPorta)
		{
			OperarPorta();
			
			abrirPorta = false;
		}
		
		// Opening lowers the Y angle from about 90; below 50 the door counts as open and the
		// opening phase ends, so a reading of 49 sets portaAberta.
		if(abriuPorta)
		{
			if(transform.localEulerAngles.y < 50)
			{
				if (portaAberta == false)
				{
					portaAberta = true;
					abriuPorta = false;
				}
			}
		}
		
		if(portaAberta && !abriuPorta)
		{
			// The relock window is 89 to 91 degrees, exclusive, so a door swinging back at 90.5
			// locks, while one at 92 waits for later steps.
			if (transform.localEulerAngles.y > 89)
			{
				if (transform.localEulerAngles.y < 91)
				{
					ConfigurableJoint jointP = (ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint));
					
					if(jointP)
					{
						jointP.angularXMotion = ConfigurableJointMotion.Locked;
						portaAberta = false;
						portaMotoristaOutsideRB.SetActive(true);
						portaMotoristaInsideRB.SetActive(false);
					}
					
					else
						portaQuebrada = true;
				}
			}

		}
	}
	
	/// <summary>
	/// Without a joint the door is marked broken; OnJointBreak never sets the flag, so this is
	/// where a snapped door stops toggling.
	/// </summary>
	public void OperarPorta ()
	{
		ConfigurableJoint joint = (ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint));
		
		if(!joint)
			portaQuebrada = true;
		
		if (portaQuebrada == false)
		{
			if(portaAberta == false)
			{
				AbrirPorta();
			}
			
			else 
				FecharPorta();
		}
	}
	
	/// <summary>
	/// The push of 1000 along +X starts the swing, and thresholds of 500 let a strong knock tear
	/// the door off while it is unlocked.
	/// </summary>
	public void AbrirPorta ()
	{
		portaMotoristaInsideRB.SetActive(true);
		portaMotoristaOutsideRB.SetActive(false);
		((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).angularXMotion = ConfigurableJointMotion.Limited;
		abriuPorta = true;
		((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).AddRelativeForce(Vector3.right*1000);
		((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakForce = 500;
		((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakTorque = 500;

	}
	
	/// <summary>
	/// Closing only pushes back with 1500 along -X and makes the joint unbreakable; the relock
	/// window in FixedUpdate ends the move, with no extra flag.
	/// </summary>
	public void FecharPorta ()
	{
		if(portaAberta)
		{
			((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).AddRelativeForce(-Vector3.right*1500);
			((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakForce = Mathf.Infinity;
			((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakTorque = Mathf.Infinity;
		}
	}
	
	public void OnJointBreak(float breakForce)
	{
		((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).useGravity = true;
		portaMotoristaOutsideRB.SetActive(false);
		portaMotoristaInsideRB.SetActive(true);

		gameObject.transform.SetParent(null);
	}
	
	public void OnCollisionEnter(Collision other)
	{
		if(other != null)
		{
			// Any impact faster than 35 zeros both thresholds so the joint snaps.
			if (other.relativeVelocity.magnitude > 35)
			{
				if(((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))))
					((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakForce = 0;
				if(((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))))
					((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakTorque = 0;
			}
			
			// The drivetrain is only called when the root carries the "Carro" tag.
			if (other.gameObject.tag == "Player" && gameObject.transform.root.tag == "Carro")
			{
				((CarDrivetrain)gameObject.transform.root.GetComponent(typeof(CarDrivetrain))).PortaChamaDerrubaPlayer(other.gameObject.networkView.viewID);
			}
		}
	}
	
	public void QuebrarPorta()
	{
		portaMotoristaOutsideRB.SetActive(false);
		portaMotoristaInsideRB.SetActive(true);
		
		if(((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))))
			((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakForce = 0;
		if(((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))))
			((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakTorque = 0;
	}
}
