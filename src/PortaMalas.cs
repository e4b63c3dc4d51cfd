/*
 * A car trunk lid hinged on a ConfigurableJoint and moved by physics forces. Setting abrirPorta
 * makes FixedUpdate call OperarPorta, which starts an opening phase (abriuPorta) or a closing
 * phase (fechouPorta). FixedUpdate then pushes the lid each step and watches its X angle to end
 * the phase. portaMotoristaOutsideRB is active while the lid is shut, and portaMotoristaInsideRB
 * while it is open or broken. Once it is marked broken, OperarPorta no longer opens or closes it.
 */
using UnityEngine;

public class PortaMalas : MonoBehaviour 
{
	public bool abrirPorta = false;
	public bool portaAberta = false;
	public bool abriuPorta = false;
	public bool fechouPorta = false;
	public GameObject portaMotoristaInsideRB;
	public GameObject portaMotoristaOutsideRB;
	public bool portaQuebrada = false;
	/// <summary>
	/// Reused as scratch: SoftJointLimit is a struct, so each assignment to a joint limit copies
	/// the current value, and changing limite.limit afterwards leaves limits already set untouched.
	/// </summary>
	public SoftJointLimit limite;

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
		
		// An open lid with no opening push relocks once its X angle returns to zero; Euler angles
		// lie in 0..360, so this only matches 0 to 0.01 degrees.
		if (portaAberta && !abriuPorta)
		{
			if (transform.localEulerAngles.x <= 0.01f)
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
		
		if (abriuPorta)
		{
			// The push continues below 77 degrees and above 300, which covers small negative
			// angles reported wrapped, such as -10 read as 350.
			if(transform.localEulerAngles.x <= 77 || transform.localEulerAngles.x > 300)
				((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).AddRelativeForce(Vector3.up*50);
			
			
			if (transform.localEulerAngles.x >= 77)
			{
				if(transform.localEulerAngles.x < 100)
				{
					// Setting both bounds to -80 holds the joint's X rotation at one angle,
					// keeping the lid propped open.
					limite.limit = -80;
					((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).lowAngularXLimit = limite;
					((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).highAngularXLimit = limite;
					portaAberta = true;
					abriuPorta = false;
				}
			}
		}
		
		if(fechouPorta)
		{
			// The limits widen to -80..0 so the lid can swing back, and a downward push of 100
			// drives it shut.
			limite.limit = -80;
			((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).lowAngularXLimit = limite;
			limite.limit = 0;
			((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).highAngularXLimit = limite;
			((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).AddRelativeForce(-Vector3.up*100);
			
			// Closed means exactly 0, or within 4 degrees below it, read as 356 to 360.
			if (transform.localEulerAngles.x <= 0 || transform.localEulerAngles.x >= 356)
			{
				portaAberta = false;
				fechouPorta = false;
				((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).angularXMotion = ConfigurableJointMotion.Locked;
				portaMotoristaInsideRB.SetActive(false);
				portaMotoristaOutsideRB.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// A missing joint means it already broke, so the lid is marked broken and neither phase
	/// starts.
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
	
	public void AbrirPorta ()
	{
		abriuPorta = true;
		portaMotoristaInsideRB.SetActive(true);
		portaMotoristaOutsideRB.SetActive(false);
		((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).angularXMotion = ConfigurableJointMotion.Limited;
		((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).useGravity = true;
		((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakForce = 1000;
		((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakTorque = 1000;
	}
	
	public void FecharPorta ()
	{
		// Only an open lid closes. Gravity is switched off and the joint made unbreakable so the
		// closing push cannot snap it.
		if(portaAberta)
		{
			((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).useGravity = false;
			((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakForce = Mathf.Infinity;
			((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakTorque = Mathf.Infinity;
			fechouPorta = true;
		}
	}
	
	/// <summary>
	/// Once the joint breaks, the trunk counts as broken and ends any swing, is unparented from the
	/// car, falls under gravity, and gets mass 10.
	/// </summary>
	public void OnJointBreak(float breakForce)
	{
		portaQuebrada = true;
		abriuPorta = false;
		fechouPorta = false;
		((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).useGravity = true;
		portaMotoristaOutsideRB.SetActive(false);
		portaMotoristaInsideRB.SetActive(true);
		gameObject.transform.SetParent(null);
		((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).mass = 10;
	}
	
	public void OnCollisionEnter(Collision other)
	{
		if(portaQuebrada == false)
		{
			// A hit on an open lid releases the hold by restoring the -80..0 range with gravity,
			// letting it swing.
			if(portaAberta)
			{
				limite.limit = -80;
				((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).lowAngularXLimit = limite;
				limite.limit = 0;
				((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).highAngularXLimit = limite;
				((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).angularXMotion = ConfigurableJointMotion.Limited;
				((Rigidbody)gameObject.GetComponent(typeof(Rigidbody))).useGravity = true;		
			}
			
			// Zero thresholds make the joint break under any load, which then runs OnJointBreak.
			if (other.relativeVelocity.magnitude > 40)
			{
				if(((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))))
					((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakForce = 0;
				if(((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))))
					((ConfigurableJoint)gameObject.GetComponent(typeof(ConfigurableJoint))).breakTorque = 0;
			}
		}
		
		if (other.gameObject.tag == "Player" && gameObject.transform.root.tag == "Carro")
		{
			// A player hit harder than 5 units is reported to the car's drivetrain, using the
			// player's view ID; a trunk that broke off is no longer under the car.
			if (other.relativeVelocity.magnitude > 5)
			{
				((CarDrivetrain)gameObject.transform.root.GetComponent(typeof(CarDrivetrain))).PortaChamaDerrubaPlayer(other.gameObject.networkView.viewID);
			}
		}
	}
	
	/// <summary>
	/// Breaks the lid on demand by zeroing both thresholds; the joint then snaps and OnJointBreak
	/// detaches it.
	/// </summary>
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
