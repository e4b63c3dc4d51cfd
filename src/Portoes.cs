/*
 * Animates a set of scene doors, gates and two lifts by moving each object's transform a fixed
 * amount on every physics tick, and keeps them in step across the network. Start looks up two
 * audio sources and a holder object by name and copies the object references from the holder's
 * PortaoHolder component. Update, on the locally owned copy only, turns a key press near an object
 * into a buffered RPC sent to every peer. Each RPC only raises a request flag. FixedUpdate calls
 * the matching step method while that flag is set, and the step clears it and records the new open
 * or raised state once the target is reached.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Portoes : MonoBehaviour {

	
	/// <summary>
	/// Scene object found by name in Start; when it is absent, none of the object references below
	/// are filled in and the dealership gate is not set to open.
	/// </summary>
	public  GameObject portaoHolder;
	
	/// <summary>
	/// Each object has three flags: a request to open (or raise), a request to close (or lower),
	/// and its resting state. FixedUpdate steps the object while a request flag is true, and the
	/// step method clears that flag when it finishes.
	/// </summary>
	public  bool abrirPortaoConce;
	public  bool fecharPortaoConce;
	public  GameObject portaoConce;
	public  GameObject portaConce;
	public  GameObject macanetaPortaConce;
	public  bool portaConceAberta;
	public  bool abrirPortaConce;
	public  bool fecharPortaConce;
	public  bool portaoConceAberto; 

	public  GameObject portaoCasa2;
	public  bool abrirPortao2;
	public  bool fecharPortao2;
	public  bool portao2Aberto;
	
	/// <summary>
	/// For the two lifts the position flag flips when a move starts, not when it ends, so the next
	/// key press reverses a lift that is still moving.
	/// </summary>
	public  GameObject elevadorTuning;
	public  bool elevadorTuningPos;
	public  bool subirElevador;
	public  bool descerElevador;

	public  GameObject elevadorAjustes;
	public  bool elevadorAjustesPos;
	public  bool subirElevador2;
	public  bool descerElevador2;
	
	public  GameObject portaoCasa5;
	public  bool abrirPortao5;
	public  bool fecharPortao5;
	public  bool portao5Aberto;
	
	public  GameObject portaoCasa6;
	public  bool abrirPortao6;
	public  bool fecharPortao6;
	public  bool portao6Aberto;
	
	public  GameObject portao3;
	public  bool abrirPortao3;
	public  bool fecharPortao3;
	public  bool portao3Aberto;
	
	public  GameObject portaoPredio;
	public  bool abrirPortaoPredio;
	public  bool fecharPortaoPredio;
	public  bool portaoPredioAberto;
	
	public  GameObject portaoFundo;
	public  bool abrirPortaoFundo;
	public  bool fecharPortaoFundo;
	public  bool portaoFundoAberto;
	
	public  GameObject portaoCF;
	public  bool abrirPortaoCF;
	public  bool fecharPortaoCF;
	public  bool portaoCFAberto;
	
	
	/// <summary>
	/// Found by name in Start; only the dealership door's open and close steps play them.
	/// </summary>
	public  AudioSource audioPortaAbrindo;
	public  AudioSource audioPortaFechando;
	
	
	/// <summary>
	/// Must run before the first Update or FixedUpdate, since both read the references filled in
	/// here.
	/// </summary>
	public  void Start ()
	{
		audioPortaAbrindo = (AudioSource)GameObject.Find("PortaAbrindo").GetComponent(typeof(AudioSource));
		audioPortaFechando = (AudioSource)GameObject.Find("PortaFechando").GetComponent(typeof(AudioSource));
		
		portaoHolder = GameObject.Find("SeguraPortao");
		
		if (portaoHolder)
		{
			// Each reference is copied once, so later changes to the holder's fields are not seen
			// here.
			portaConce = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).portaConce;
			portaoConce = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).portaoConce;
			
			portaoCasa2 = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).portaoCasa2;
			
			elevadorTuning = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).elevadorTuning;
			elevadorAjustes = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).elevadorAjustes;
			
			portaoCasa5 = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).portaoCasa5;
			portaoCasa6 = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).portaoCasa6;
			
			portao3 = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).portao3;
			
			portaoPredio = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).portaoPredio;
			portaoFundo = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).portaoFundo;
			
			portaoCF = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).portaoCF;
			
			macanetaPortaConce = ((PortaoHolder)portaoHolder.GetComponent(typeof(PortaoHolder))).macanetaPortaConce;

			// Starts the dealership gate opening on every copy as soon as the scene loads, with no
			// RPC, so each peer runs this locally.
			abrirPortaoConce = true;
		}
		
	}
	
	/// <summary>
	/// Runs once per physics tick, so the per-step amounts below are distances per tick, not per
	/// second. Each object is handled on its own; for any one object an open or raise request wins
	/// over a close or lower request set at the same time.
	/// </summary>
	public  void FixedUpdate()
	{
		// The door and the gate at the dealership are separate objects with separate flags, so
		// both can move in the same tick.
		if (abrirPortaConce == true)
		{
			AbrirPortaConce();	
		}
		else if (fecharPortaConce == true)
		{
			FecharPortaConce();	
		}
		
		if (abrirPortaoConce == true)
		{
			AbrirPortaoConce();	
		}
		else if (fecharPortaoConce)
		{
			FecharPortaoConce();
		}
		
		if (abrirPortao2 == true)
		{
			AbrirPortao2();	
		}
		else if (fecharPortao2)
		{
			FecharPortao2();	
		}
		
		// The lift blocks never see both flags true, because each lift RPC clears the opposite
		// flag before setting its own.
		if (subirElevador == true)
		{
			SubirElevador();	
		}
		else if (descerElevador)
		{
			DescerElevador();
		}
		
		if (subirElevador2 == true)
		{
			SubirElevador2();	
		}
		else if (descerElevador2)
		{
			DescerElevador2();
		}
		
		if (abrirPortao5 == true)
		{
			AbrirPortao5();	
		}
		else if (fecharPortao5)
		{
			FecharPortao5();	
		}
		
		if (abrirPortao6 == true)
		{
			AbrirPortao6();	
		}
		else if (fecharPortao6)
		{
			FecharPortao6();	
		}
		
		if (abrirPortao3 == true)
		{
			AbrirPortao3();	
		}
		else if (fecharPortao3)
		{
			FecharPortao3();	
		}
		
		if (abrirPortaoPredio == true)
		{
			AbrirPortaoPredio();	
		}
		else if (fecharPortaoPredio)
		{
			FecharPortaoPredio();	
		}
		
		if (abrirPortaoFundo == true)
		{
			AbrirPortaoFundo();	
		}
		else if (fecharPortaoFundo)
		{
			FecharPortaoFundo();	
		}
		
		if (abrirPortaoCF == true)
		{
			AbrirPortaoCF();	
		}
		else if (fecharPortaoCF)
		{
			FecharPortaoCF();	
		}
		
		
		
	}
	
	public  void Update()
	{
		// One press checks every object in turn, so a player within range of two of them toggles
		// both. The door uses 2.5 units, the gates and lifts near the houses 15, and the last
		// three gates 10. Only the local player's copy answers the local key.
		if(networkView.isMine && (Input.GetKeyDown("e") || CrossPlatformInput.GetButtonDown("Action")))
		{
			// Distances are measured from this component's own transform, so the range is taken
			// from wherever this object stands.
			float distanciaMacaneta = Vector3.Distance(macanetaPortaConce.transform.position, transform.position);
			
			if (distanciaMacaneta <= 2.5f)
			{
				// A request is sent only when no move in the same direction is already pending, so
				// repeated presses during a swing send nothing. A close cannot be requested
				// mid-opening either, because the open state is set only at the end of the swing.
				if (portaConceAberta == false && abrirPortaConce == false)
				{
					// AllBuffered runs the call on every peer, this one included, and keeps it for
					// peers that join later, who replay each buffered call in order and reach the
					// same flags.
					networkView.RPC("AbrirPortaConceRPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (portaConceAberta == true && fecharPortaConce == false)
				{
					networkView.RPC("FecharPortaConceRPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			float distanciaPortaoConce = Vector3.Distance(portaoConce.transform.position, transform.position);
			
			if (distanciaPortaoConce <= 15)
			{
				if (portaoConceAberto == false && abrirPortaoConce == false)
				{
					networkView.RPC("AbrirPortaoConceRPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (portaoConceAberto == true && fecharPortaoConce == false)
				{
					networkView.RPC("FecharPortaoConceRPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			float distanciaPortao2 = Vector3.Distance(portaoCasa2.transform.position, transform.position);
			
			if (distanciaPortao2 <= 15)
			{
				if (portao2Aberto == false && abrirPortao2 == false)
				{
					networkView.RPC("AbrirPortao2RPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (portao2Aberto == true && fecharPortao2 == false)
				{
					networkView.RPC("FecharPortao2RPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			
			float distanciaElevadorTuning = Vector3.Distance(elevadorTuning.transform.position, transform.position);
			
			if (distanciaElevadorTuning <= 15)
			{
				// Unlike the gates, a lift whose position flag has already flipped can get the
				// opposite request while moving, which reverses it in place.
				if (elevadorTuningPos == false && subirElevador == false)
				{
					networkView.RPC("SubirElevadorRPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (elevadorTuningPos == true && descerElevador == false)
				{
					networkView.RPC("DescerElevadorRPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			float distanciaElevadorAjustes = Vector3.Distance(elevadorAjustes.transform.position, transform.position);
			
			if (distanciaElevadorAjustes <= 15)
			{
				if (elevadorAjustesPos == false && subirElevador2 == false)
				{
					networkView.RPC("SubirElevador2RPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (elevadorAjustesPos == true && descerElevador2 == false)
				{
					networkView.RPC("DescerElevador2RPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			
			float distanciaPortao5 = Vector3.Distance(portaoCasa5.transform.position, transform.position);
			
			if (distanciaPortao5 <= 15)
			{
				if (portao5Aberto == false && abrirPortao5 == false)
				{
					networkView.RPC("AbrirPortao5RPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (portao5Aberto == true && fecharPortao5 == false)
				{
					networkView.RPC("FecharPortao5RPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			float distanciaPortao6 = Vector3.Distance(portaoCasa6.transform.position, transform.position);
			
			if (distanciaPortao6 <= 15)
			{
				if (portao6Aberto == false && abrirPortao6 == false)
				{
					networkView.RPC("AbrirPortao6RPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (portao6Aberto == true && fecharPortao6 == false)
				{
					networkView.RPC("FecharPortao6RPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			
			float distanciaPortao3 = Vector3.Distance(portao3.transform.position, transform.position);
			
			if (distanciaPortao3 <= 15)
			{
				if (portao3Aberto == false && abrirPortao3 == false)
				{
					networkView.RPC("AbrirPortao3RPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (portao3Aberto == true && fecharPortao3 == false)
				{
					networkView.RPC("FecharPortao3RPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			// The last three gates answer only within 10 units, a tighter range than the 15 used
			// above.
			float distanciaPortaoPredio = Vector3.Distance(portaoPredio.transform.position, transform.position);
			
			if (distanciaPortaoPredio <= 10)
			{
				if (portaoPredioAberto == false && abrirPortaoPredio == false)
				{
					networkView.RPC("AbrirPortaoPredioRPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (portaoPredioAberto == true && fecharPortaoPredio == false)
				{
					networkView.RPC("FecharPortaoPredioRPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			float distanciaPortaoFundo = Vector3.Distance(portaoFundo.transform.position, transform.position);
			
			if (distanciaPortaoFundo <= 10)
			{
				if (portaoFundoAberto == false && abrirPortaoFundo == false)
				{
					networkView.RPC("AbrirPortaoFundoRPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (portaoFundoAberto == true && fecharPortaoFundo == false)
				{
					networkView.RPC("FecharPortaoFundoRPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			float distanciaPortaoCF = Vector3.Distance(portaoCF.transform.position, transform.position);
			
			if (distanciaPortaoCF <= 10)
			{
				if (portaoCFAberto == false && abrirPortaoCF == false)
				{
					networkView.RPC("AbrirPortaoCFRPC", RPCMode.AllBuffered, new object[0]);	
				}
				else if (portaoCFAberto == true && fecharPortaoCF == false)
				{
					networkView.RPC("FecharPortaoCFRPC", RPCMode.AllBuffered, new object[0]);	
				}
			}
			
			
			
			
			
		}
	}
	
	

	///////////////////////////////////////////////
	//Concessionária
	///////////////////////////////////////////////
	
	[RPC]
	public  void AbrirPortaoConceRPC()
	{
		// Each RPC handler only sets a flag; the movement itself happens in FixedUpdate on every
		// peer.
		abrirPortaoConce = true;
	}
	
	/// <summary>
	/// Does not clear the open flag, so if both were set FixedUpdate would keep opening first.
	/// </summary>
	[RPC]
	public  void FecharPortaoConceRPC()
	{
		fecharPortaoConce = true;
	}
	
	[RPC]
	public  void AbrirPortaConceRPC()
	{
		abrirPortaConce = true;
	}
	
	[RPC]
	public  void FecharPortaConceRPC()
	{
		fecharPortaConce = true;
	}
	
	
	/// <summary>
	/// Turns the door by adding 0.013 to the raw y component of its rotation quaternion (not an
	/// angle) per tick, from its closed value near -0.721 up to -0.05. Once y reaches -0.05 the
	/// door counts as open and the request ends.
	/// </summary>
	public virtual void AbrirPortaConce ()
	{
		// The opening sound starts only while y is still below -0.718, that is in the first tick
		// of the swing, before the step below. If the door starts from a half-open state, the sound
		// does not play.
		if (!audioPortaAbrindo.isPlaying)
		{
			if (portaConce.transform.rotation.y < -0.718f)
			{
				audioPortaAbrindo.Play();	
			}
		}
		
		if(portaConce.transform.rotation.y < -0.05f)
		{
			// The quaternion is read, edited in one component and written back, because a
			// component of transform.rotation cannot be assigned in place.
			float newY = portaConce.transform.rotation.y + 0.013f;
			Quaternion newRot = portaConce.transform.rotation;
			newRot.y = newY;
			portaConce.transform.rotation = newRot;	
		}
		
		if (portaConce.transform.rotation.y >= -0.05f)
		{
			portaConceAberta = true;
			abrirPortaConce = false;
		}
	}
	
	/// <summary>
	/// Mirrors the opening step, subtracting 0.013 per tick until the raw y component is at or
	/// below -0.721.
	/// </summary>
	public virtual void FecharPortaConce ()
	{
		// The closing sound is tied to a narrow band near the end of the swing, between -0.69 and
		// -0.68, and starts only if it is not already playing.
		if (portaConce.transform.rotation.y >= -0.69f)
		{
			if ((portaConce.transform.rotation.y <= -0.68f) && (!audioPortaFechando.isPlaying))
			{
				audioPortaFechando.Play();	
			}
		}
		
		if(portaConce.transform.rotation.y > -0.721f)
		{
			float newY = portaConce.transform.rotation.y - 0.013f;
			Quaternion newRot = portaConce.transform.rotation;
			newRot.y = newY;
			portaConce.transform.rotation = newRot;	
		}
		
		// No clamp sets y back to exactly -0.721, so the resting value can sit up to one step
		// below it.
		if (portaConce.transform.rotation.y <= -0.721f)
		{
			portaConceAberta = false;
			fecharPortaConce = false;
		}
	}
	
	/// <summary>
	/// Opening this gate combines two motions per tick: the raw z component of the rotation rises
	/// by 0.004 toward 0.7 and the world height rises by 0.0125 toward 5.76. Each motion is clamped
	/// to its target, and the gate counts as open only when both have arrived.
	/// </summary>
	public virtual void AbrirPortaoConce ()
	{
		if(portaoConce.transform.rotation.z < 0.7f)
		{
			float newZ = portaoConce.transform.rotation.z + 0.004f;
			Quaternion newRot = portaoConce.transform.rotation;
			newRot.z = newZ;
			portaoConce.transform.rotation = newRot;	
		}
		if(portaoConce.transform.rotation.z >= 0.7f)
		{
			float newZ = 0.7f;
			Quaternion newRot = portaoConce.transform.rotation;
			newRot.z = newZ;
			portaoConce.transform.rotation = newRot;
		}
		
		// From the closed height 3.02 the rise takes 2.74 / 0.0125, about 220 ticks.
		if(portaoConce.transform.position.y < 5.76f)
		{
			float newY = portaoConce.transform.position.y + 0.0125f;
			Vector3 newPos = portaoConce.transform.position;
			newPos.y = newY;
			portaoConce.transform.position = newPos;	
		}
		if(portaoConce.transform.position.y >= 5.76f)
		{
			float newY = 5.76f;
			Vector3 newPos = portaoConce.transform.position;
			newPos.y = newY;
			portaoConce.transform.position = newPos;
		}
		
		// Both checks are needed because the tilt and the height finish after different numbers of
		// ticks; the flags change only once the slower one is done.
		if (portaoConce.transform.rotation.z >= 0.7f)
		{
			if (portaoConce.transform.position.y >= 5.76f)
			{
			portaoConceAberto = true;
			abrirPortaoConce = false;
			}
		}
	}
	
	/// <summary>
	/// Reverses the opening: z falls by 0.004 toward 0, clamped, and the height falls by 0.0125
	/// toward 3.02.
	/// </summary>
	public virtual void FecharPortaoConce ()
	{
		if(portaoConce.transform.rotation.z > 0)
		{
			float newZ = portaoConce.transform.rotation.z - 0.004f;
			Quaternion newRot = portaoConce.transform.rotation;
			newRot.z = newZ;
			portaoConce.transform.rotation = newRot;	
		}
		if(portaoConce.transform.rotation.z <= 0)
		{
			float newZ = 0;
			Quaternion newRot = portaoConce.transform.rotation;
			newRot.z = newZ;
			portaoConce.transform.rotation = newRot;
		}
		
		// The height is not clamped here, so the last step can leave it up to 0.0125 below 3.02,
		// which still passes the finish test below.
		if(portaoConce.transform.position.y > 3.02f)
		{
			float newY = portaoConce.transform.position.y - 0.0125f;
			Vector3 newPos = portaoConce.transform.position;
			newPos.y = newY;
			portaoConce.transform.position = newPos;	
		}
		
		if (portaoConce.transform.rotation.z <= 0)
		{
			if (portaoConce.transform.position.y <= 3.02f)
			{
				portaoConceAberto = false;
				fecharPortaoConce = false;
			}
		}
	}
	
	///////////////////////////////////////////////
	//Casa 2
	///////////////////////////////////////////////
	[RPC]
	public  void AbrirPortao2RPC()
		{
			// Sets only the request; this house gate slides instead of turning.
			abrirPortao2 = true;
		}
		
		[RPC]
		public  void FecharPortao2RPC()
		{
			fecharPortao2 = true;
		}
	
	/// <summary>
	/// Slides the gate along local x by 0.0425 per tick from its rest position 15.797 toward 24,
	/// about 193 ticks.
	/// </summary>
	public virtual void AbrirPortao2 ()
	{
		// No clamp is applied on the way out, so the last step can stop slightly past 24; the open
		// state is recorded on the next tick, when x is no longer below 24.
		if(portaoCasa2.transform.localPosition.x < 24)
		{
			float newX = portaoCasa2.transform.localPosition.x + 0.0425f;
			Vector3 newPos = portaoCasa2.transform.localPosition;
			newPos.x = newX;
			portaoCasa2.transform.localPosition = newPos;
		}
		else
		{
			abrirPortao2 = false;	
			portao2Aberto = true;
		}
	}
	/// <summary>
	/// Slides back along local x by 0.0425 per tick until it is no longer above 15.797.
	/// </summary>
	public virtual void FecharPortao2 ()
	{
		if(portaoCasa2.transform.localPosition.x > 15.797f)
		{
			float newX = portaoCasa2.transform.localPosition.x - 0.0425f;
			Vector3 newPos = portaoCasa2.transform.localPosition;
			newPos.x = newX;
			portaoCasa2.transform.localPosition = newPos;
		}
		else
		{
			// A last step that passes the rest position is set back to exactly 15.797 before the
			// state changes, so repeated cycles start from the same point.
			if(portaoCasa2.transform.localPosition.x < 15.797f)
			{
				float newX = 15.797f;
				Vector3 newPos = portaoCasa2.transform.localPosition;
				newPos.x = newX;
				portaoCasa2.transform.localPosition = newPos;
			}
			fecharPortao2 = false;
			portao2Aberto = false;
		}
	}
	
	
	
	///////////////////////////////////////
	// Elevador Tuning
	///////////////////////////////////////
	
	public virtual void SubirElevadorRemoto()
	{
		// Sends the same buffered RPC as a key press, under the same guard, but without any
		// distance check or local-ownership test.
		if(elevadorTuningPos == false && subirElevador == false)
		{
			networkView.RPC("SubirElevadorRPC", RPCMode.AllBuffered, new object[0]);
		}
	}
	/// <summary>
	/// Lowers only when the lift is flagged up and not already lowering.
	/// </summary>
	public virtual void DescerElevadorRemoto()
	{
		if(elevadorTuningPos == true && descerElevador == false)
		{
			networkView.RPC("DescerElevadorRPC", RPCMode.AllBuffered, new object[0]);
		}
	}
	
	/// <summary>
	/// Same pattern for the second lift: lowers only when it is flagged up and not already
	/// lowering.
	/// </summary>
	public virtual void DescerElevador2Remoto()
	{
		if(elevadorAjustesPos == true && descerElevador2 == false)
		{
			networkView.RPC("DescerElevador2RPC", RPCMode.AllBuffered, new object[0]);
		}
	}
	/// <summary>
	/// Raises the second lift only when it is flagged down and not already rising.
	/// </summary>
	public virtual void SubirElevador2Remoto()
	{
		if(elevadorAjustesPos == false && subirElevador2  == false)
		{
			networkView.RPC("SubirElevador2RPC", RPCMode.AllBuffered, new object[0]);
		}
	}
	
	[RPC]
	public  void SubirElevadorRPC()
	{
		// Clearing the opposite flag first lets a raise request take over from a lowering already
		// in progress.
		descerElevador = false;
		subirElevador = true;
	}
	
	
	[RPC]
	public  void DescerElevadorRPC()
	{
		// Clearing the raise flag lets this request stop a lift that is still rising.
		subirElevador = false;
		descerElevador = true;
	}
		
	
	/// <summary>
	/// Marks the lift as up on its first tick, then raises its local y by 0.0225 per tick while it
	/// is below -38.99. From the lower stop -42.34319 that is about 149 ticks, and the last step
	/// can end slightly above -38.99.
	/// </summary>
	public virtual void SubirElevador ()
	{
		if(elevadorTuningPos == false)
		{
			elevadorTuningPos = true;
		}
		
		if(elevadorTuning.transform.localPosition.y < -38.99f)
		{
			float newY = elevadorTuning.transform.localPosition.y + 0.0225f;
			Vector3 newPos = elevadorTuning.transform.localPosition;
			newPos.y = newY;
			elevadorTuning.transform.localPosition = newPos;
		}
		else
		{
			// Only the request ends here; the position flag was already set at the start.
			subirElevador = false;	
		}
	}
	/// <summary>
	/// Marks the lift as down on its first tick, then lowers it by 0.0225 per tick until it is no
	/// longer above -42.34319.
	/// </summary>
	public virtual void DescerElevador ()
	{
		if(elevadorTuningPos == true)
		{
			elevadorTuningPos = false;
		}
		
		if(elevadorTuning.transform.localPosition.y > -42.34319f)
		{
			float newY = elevadorTuning.transform.localPosition.y - 0.0225f;
			Vector3 newPos = elevadorTuning.transform.localPosition;
			newPos.y = newY;
			elevadorTuning.transform.localPosition = newPos;
		}
		else
		{
			// A last step below the stop is set back to -42.34319 before the request ends.
			if(elevadorTuning.transform.localPosition.y < -42.34319f)
			{
				float newY = -42.34319f;
				Vector3 newPos = elevadorTuning.transform.localPosition;
				newPos.y = newY;
				elevadorTuning.transform.localPosition = newPos;
			}
			descerElevador = false;
			
		}
	}
	
	///////////////////////////////////////
	// Elevador Ajustes
	///////////////////////////////////////
	
	[RPC]
	public  void SubirElevador2RPC()
	{
		// Same takeover rule as the first lift: a raise cancels any lowering under way.
		descerElevador2 = false;
		subirElevador2 = true;
	}
	
	
	[RPC]
	public  void DescerElevador2RPC()
	{
		// Same takeover rule: a lower request cancels any raise under way.
		subirElevador2 = false;
		descerElevador2 = true;
	}
	
	
	/// <summary>
	/// Same motion as the first lift with slightly different stops: it rises while below -38.95,
	/// starting from about -42.36.
	/// </summary>
	public virtual void SubirElevador2 ()
	{
		if(elevadorAjustesPos == false)
		{
			elevadorAjustesPos = true;
		}
		
		// Not clamped, so the top position can end up to one 0.0225 step above -38.95.
		if(elevadorAjustes.transform.localPosition.y < -38.95f)
		{
			float newY = elevadorAjustes.transform.localPosition.y + 0.0225f;
			Vector3 newPos = elevadorAjustes.transform.localPosition;
			newPos.y = newY;
			elevadorAjustes.transform.localPosition = newPos;
		}
		else
		{
			subirElevador2 = false;	
		}
	}
	/// <summary>
	/// Lowers by 0.0225 per tick and settles exactly on -42.36, setting a last step that passes it
	/// back to that value.
	/// </summary>
	public virtual void DescerElevador2 ()
	{
		if(elevadorAjustesPos == true)
		{
			elevadorAjustesPos = false;
		}
		
		if(elevadorAjustes.transform.localPosition.y > -42.36f)
		{
			float newY = elevadorAjustes.transform.localPosition.y - 0.0225f;
			Vector3 newPos = elevadorAjustes.transform.localPosition;
			newPos.y = newY;
			elevadorAjustes.transform.localPosition = newPos;
		}
		else
		{
			if(elevadorAjustes.transform.localPosition.y < -42.36f)
			{
				float newY = -42.36f;
				Vector3 newPos = elevadorAjustes.transform.localPosition;
				newPos.y = newY;
				elevadorAjustes.transform.localPosition = newPos;
			}
			descerElevador2 = false;
			
		}
	}
	
	///////////////////////////////////////////////
	//Casa 5
	///////////////////////////////////////////////
	[RPC]
	public  void AbrirPortao5RPC()
		{
			// Sets only the request; this house gate slides along local z.
			abrirPortao5 = true;
		}
		
		[RPC]
		public  void FecharPortao5RPC()
		{
			fecharPortao5 = true;
		}
	
	/// <summary>
	/// Slides along local z by 0.0495 per tick from 82.79649 toward 92.36, about 194 ticks. As with
	/// the other sliding gates, opening is not clamped at its far end.
	/// </summary>
	public virtual void AbrirPortao5 ()
	{
		if(portaoCasa5.transform.localPosition.z < 92.36f)
		{
			float newZ = portaoCasa5.transform.localPosition.z + 0.0495f;
			Vector3 newPos = portaoCasa5.transform.localPosition;
			newPos.z = newZ;
			portaoCasa5.transform.localPosition = newPos;
		}
		else
		{
			abrirPortao5 = false;	
			portao5Aberto = true;
		}
	}
	/// <summary>
	/// Slides back by 0.0495 per tick and settles exactly on 82.79649, setting any overshoot back
	/// to it.
	/// </summary>
	public virtual void FecharPortao5 ()
	{
		if(portaoCasa5.transform.localPosition.z > 82.79649f)
		{
			float newZ = portaoCasa5.transform.localPosition.z - 0.0495f;
			Vector3 newPos = portaoCasa5.transform.localPosition;
			newPos.z = newZ;
			portaoCasa5.transform.localPosition = newPos;
		}
		else
		{
			if(portaoCasa5.transform.localPosition.z < 82.79649f)
			{
				float newZ = 82.79649f;
				Vector3 newPos = portaoCasa5.transform.localPosition;
				newPos.z = newZ;
				portaoCasa5.transform.localPosition = newPos;
			}
			fecharPortao5 = false;
			portao5Aberto = false;
		}
	}
	
	///////////////////////////////////////////////
	//Casa 6
	///////////////////////////////////////////////
	
	[RPC]
	public  void AbrirPortao6RPC()
	{
		// Sets only the request; the slide runs in FixedUpdate.
		abrirPortao6 = true;
	}
	
	[RPC]
	public  void FecharPortao6RPC()
	{
		fecharPortao6 = true;
	}
	
	/// <summary>
	/// Slides along local z by 0.0425 per tick toward 54.32; from the rest position 47.71888 that
	/// is about 156 ticks.
	/// </summary>
	public virtual void AbrirPortao6 ()
	{
		if(portaoCasa6.transform.localPosition.z < 54.32f)
		{
			float newZ = portaoCasa6.transform.localPosition.z + 0.0425f;
			Vector3 newPos = portaoCasa6.transform.localPosition;
			newPos.z = newZ;
			portaoCasa6.transform.localPosition = newPos;
		}
		else
		{
			abrirPortao6 = false;	
			portao6Aberto = true;
		}
	}
	/// <summary>
	/// Clears both the close request and the open state in the same tick, once the rest position is
	/// reached.
	/// </summary>
	public virtual void FecharPortao6 ()
	{
		// Sliding stops at the rest position 47.71888, and a last step past it is set back to it.
		if(portaoCasa6.transform.localPosition.z > 47.71888f)
		{
			float newZ = portaoCasa6.transform.localPosition.z - 0.0425f;
			Vector3 newPos = portaoCasa6.transform.localPosition;
			newPos.z = newZ;
			portaoCasa6.transform.localPosition = newPos;
		}
		else
		{
			if(portaoCasa6.transform.localPosition.z < 47.71888f)
			{
				float newZ = 47.71888f;
				Vector3 newPos = portaoCasa6.transform.localPosition;
				newPos.z = newZ;
				portaoCasa6.transform.localPosition = newPos;
			}
			fecharPortao6 = false;
			portao6Aberto = false;
		}
	}
	
	
	///////////////////////////////////////////////
	//Casa 3
	///////////////////////////////////////////////
	[RPC]
	public  void AbrirPortao3RPC()
	{
		// Sets only the request; this gate turns and rises together.
		abrirPortao3 = true;
	}
	
	[RPC]
	public  void FecharPortao3RPC()
	{
		fecharPortao3 = true;
	}
	
	/// <summary>
	/// Works like the dealership gate but turns around x: the raw x component rises by 0.005 toward
	/// 0.7 while the height rises by 0.0125 toward 4.86. Both are clamped, and the gate counts as
	/// open only when both have arrived.
	/// </summary>
	public virtual void AbrirPortao3 ()
	{
		if(portao3.transform.rotation.x < 0.7f)
		{
			float newX = portao3.transform.rotation.x + 0.005f;
			Quaternion newRot = portao3.transform.rotation;
			newRot.x = newX;
			portao3.transform.rotation = newRot;
		}
		if(portao3.transform.rotation.x >= 0.7f)
		{
			float newX = 0.7f;
			Quaternion newRot = portao3.transform.rotation;
			newRot.x = newX;
			portao3.transform.rotation = newRot;
		}
		
		// From the closed height 3.02 the rise takes 1.84 / 0.0125, about 148 ticks.
		if(portao3.transform.position.y < 4.86f)
		{
			float newY = portao3.transform.position.y + 0.0125f;
			Vector3 newPos = portao3.transform.position;
			newPos.y = newY;
			portao3.transform.position = newPos;
		}
		if(portao3.transform.position.y >= 4.86f)
		{
			float newY = 4.86f;
			Vector3 newPos = portao3.transform.position;
			newPos.y = newY;
			portao3.transform.position = newPos;
		}
		
		if (portao3.transform.rotation.x >= 0.7f)
		{
			if (portao3.transform.position.y >= 4.86f)
			{
				portao3Aberto = true;
				abrirPortao3 = false;
			}
		}
	}
	/// <summary>
	/// Reverses the motion: x falls by 0.005 toward 0, clamped, and the height falls toward 3.02
	/// without a clamp.
	/// </summary>
	public virtual void FecharPortao3 ()
	{
		if(portao3.transform.rotation.x > 0)
		{
			float newX = portao3.transform.rotation.x - 0.005f;
			Quaternion newRot = portao3.transform.rotation;
			newRot.x = newX;
			portao3.transform.rotation = newRot;
		}
		if(portao3.transform.rotation.x <= 0)
		{
			float newX = 0;
			Quaternion newRot = portao3.transform.rotation;
			newRot.x = newX;
			portao3.transform.rotation = newRot;
		}
		
		// The last step can leave the height up to 0.0125 below 3.02; the finish test below
		// accepts that.
		if(portao3.transform.position.y > 3.02f)
		{
			float newY = portao3.transform.position.y - 0.0125f;
			Vector3 newPos = portao3.transform.position;
			newPos.y = newY;
			portao3.transform.position = newPos;
		}
		
		if (portao3.transform.rotation.x <= 0)
		{
			if (portao3.transform.position.y <= 3.02f)
			{
				portao3Aberto = false;
				fecharPortao3 = false;
			}
		}
	}
	
	///////////////////////////////////////////////
	//Prédio da cidade
	///////////////////////////////////////////////
	[RPC]
	public  void AbrirPortaoPredioRPC()
	{
		// Sets only the request; the motion runs in FixedUpdate.
		abrirPortaoPredio = true;
	}
	
	[RPC]
	public  void FecharPortaoPredioRPC()
	{
		fecharPortaoPredio = true;
	}
	
	/// <summary>
	/// Tilts around x by 0.0042 per tick toward 0.7 and rises by 0.0125 per tick toward 5.36, both
	/// clamped. The open state is set when both have arrived.
	/// </summary>
	public virtual void AbrirPortaoPredio ()
	{
		if(portaoPredio.transform.rotation.x < 0.7f)
		{
			float newX = portaoPredio.transform.rotation.x + 0.0042f;
			Quaternion newRot = portaoPredio.transform.rotation;
			newRot.x = newX;
			portaoPredio.transform.rotation = newRot;
		}
		if(portaoPredio.transform.rotation.x >= 0.7f)
		{
			float newX = 0.7f;
			Quaternion newRot = portaoPredio.transform.rotation;
			newRot.x = newX;
			portaoPredio.transform.rotation = newRot;
		}
		
		if(portaoPredio.transform.position.y < 5.36f)
		{
			float newY = portaoPredio.transform.position.y + 0.0125f;
			Vector3 newPos = portaoPredio.transform.position;
			newPos.y = newY;
			portaoPredio.transform.position = newPos;
		}
		if(portaoPredio.transform.position.y >= 5.36f)
		{
			float newY = 5.36f;
			Vector3 newPos = portaoPredio.transform.position;
			newPos.y = newY;
			portaoPredio.transform.position = newPos;
		}
		
		if (portaoPredio.transform.rotation.x >= 0.7f)
		{
			// The height has already been clamped to exactly 5.36 above, so this looser 5.35 test
			// is met on the same tick.
			if (portaoPredio.transform.position.y >= 5.35f)
			{
				abrirPortaoPredio = false;
				portaoPredioAberto = true;
			}
		}
	}
	
	/// <summary>
	/// Closes a little faster than it opens, with a tilt step of 0.0045 against 0.0042, and lowers
	/// the height toward 2.93 without a clamp.
	/// </summary>
	public virtual void FecharPortaoPredio ()
	{
		if(portaoPredio.transform.rotation.x > 0)
		{
			float newX = portaoPredio.transform.rotation.x - 0.0045f;
			Quaternion newRot = portaoPredio.transform.rotation;
			newRot.x = newX;
			portaoPredio.transform.rotation = newRot;
		}
		if(portaoPredio.transform.rotation.x <= 0)
		{
			float newX = 0;
			Quaternion newRot = portaoPredio.transform.rotation;
			newRot.x = newX;
			portaoPredio.transform.rotation = newRot;
		}
		
		// The last step can leave the height up to 0.0125 below 2.93, which still satisfies the
		// finish test below.
		if(portaoPredio.transform.position.y > 2.93f)
		{
			float newY = portaoPredio.transform.position.y - 0.0125f;
			Vector3 newPos = portaoPredio.transform.position;
			newPos.y = newY;
			portaoPredio.transform.position = newPos;
		}
		
		if (portaoPredio.transform.rotation.x <= 0)
		{
			if (portaoPredio.transform.position.y <= 2.93f)
			{
				portaoPredioAberto = false;
				fecharPortaoPredio = false;
			}
		}
	}
	
	///////////////////////////////////////////////
	//Portão do Fundo Cidade
	///////////////////////////////////////////////
	[RPC]
	public  void AbrirPortaoFundoRPC()
	{
		// Sets only the request; the motion runs in FixedUpdate.
		abrirPortaoFundo = true;
	}
	
	[RPC]
	public  void FecharPortaoFundoRPC()
	{
		fecharPortaoFundo = true;
	}
	
	/// <summary>
	/// Same numbers as the city building gate: tilt step 0.0042 toward 0.7 and height toward 5.36,
	/// both clamped, with the finish height tested against 5.35.
	/// </summary>
	public virtual void AbrirPortaoFundo ()
	{
		if(portaoFundo.transform.rotation.x < 0.7f)
		{
			float newX = portaoFundo.transform.rotation.x + 0.0042f;
			Quaternion newRot = portaoFundo.transform.rotation;
			newRot.x = newX;
			portaoFundo.transform.rotation = newRot;
		}
		if(portaoFundo.transform.rotation.x >= 0.7f)
		{
			float newX = 0.7f;
			Quaternion newRot = portaoFundo.transform.rotation;
			newRot.x = newX;
			portaoFundo.transform.rotation = newRot;
		}
		
		if(portaoFundo.transform.position.y < 5.36f)
		{
			float newY = portaoFundo.transform.position.y + 0.0125f;
			Vector3 newPos = portaoFundo.transform.position;
			newPos.y = newY;
			portaoFundo.transform.position = newPos;
		}
		if(portaoFundo.transform.position.y >= 5.36f)
		{
			float newY = 5.36f;
			Vector3 newPos = portaoFundo.transform.position;
			newPos.y = newY;
			portaoFundo.transform.position = newPos;
		}
		
		if (portaoFundo.transform.rotation.x >= 0.7f)
		{
			if (portaoFundo.transform.position.y >= 5.35f)
			{
				abrirPortaoFundo = false;
				portaoFundoAberto = true;
			}
		}
	}
	
	/// <summary>
	/// Same numbers as the city building gate: tilt step 0.0045 down to 0 and height down toward
	/// 2.93 without a clamp.
	/// </summary>
	public virtual void FecharPortaoFundo ()
	{
		if(portaoFundo.transform.rotation.x > 0)
		{
			float newX = portaoFundo.transform.rotation.x - 0.0045f;
			Quaternion newRot = portaoFundo.transform.rotation;
			newRot.x = newX;
			portaoFundo.transform.rotation = newRot;
		}
		if(portaoFundo.transform.rotation.x <= 0)
		{
			float newX = 0;
			Quaternion newRot = portaoFundo.transform.rotation;
			newRot.x = newX;
			portaoFundo.transform.rotation = newRot;
		}
		
		if(portaoFundo.transform.position.y > 2.93f)
		{
			float newY = portaoFundo.transform.position.y - 0.0125f;
			Vector3 newPos = portaoFundo.transform.position;
			newPos.y = newY;
			portaoFundo.transform.position = newPos;
		}
		
		if (portaoFundo.transform.rotation.x <= 0)
		{
			if (portaoFundo.transform.position.y <= 2.93f)
			{
				portaoFundoAberto = false;
				fecharPortaoFundo = false;
			}
		}
	}
	
	///////////////////////////////////////////////
	//Portão do Condomínio
	///////////////////////////////////////////////
	[RPC]
	public  void AbrirPortaoCFRPC()
	{
		// Sets only the request; the motion runs in FixedUpdate.
		abrirPortaoCF = true;
	}
	
	[RPC]
	public  void FecharPortaoCFRPC()
	{
		fecharPortaoCF = true;
	}
	
	/// <summary>
	/// Uses a tilt step of 0.0045 in both directions and a much higher open height of 12.11. Both
	/// the tilt and the height are clamped, and the gate counts as open when both have arrived.
	/// </summary>
	public virtual void AbrirPortaoCF ()
	{
		if(portaoCF.transform.rotation.x < 0.7f)
		{
			float newX = portaoCF.transform.rotation.x + 0.0045f;
			Quaternion newRot = portaoCF.transform.rotation;
			newRot.x = newX;
			portaoCF.transform.rotation = newRot;
		}
		if(portaoCF.transform.rotation.x >= 0.7f)
		{
			float newX = 0.7f;
			Quaternion newRot = portaoCF.transform.rotation;
			newRot.x = newX;
			portaoCF.transform.rotation = newRot;
		}
		
		if(portaoCF.transform.position.y < 12.11f)
		{
			float newY = portaoCF.transform.position.y + 0.0125f;
			Vector3 newPos = portaoCF.transform.position;
			newPos.y = newY;
			portaoCF.transform.position = newPos;
		}
		if(portaoCF.transform.position.y >= 12.11f)
		{
			float newY = 12.11f;
			Vector3 newPos = portaoCF.transform.position;
			newPos.y = newY;
			portaoCF.transform.position = newPos;
		}
		
		if (portaoCF.transform.rotation.x >= 0.7f)
		{
			if (portaoCF.transform.position.y >= 12.11f)
			{
				abrirPortaoCF = false;
				portaoCFAberto = true;
			}
		}
	}
	
	/// <summary>
	/// Tilts back by 0.0045 per tick to 0 and lowers the height by 0.0125 per tick while it is
	/// above 2.93.
	/// </summary>
	public virtual void FecharPortaoCF ()
	{
		if(portaoCF.transform.rotation.x > 0)
		{
			float newX = portaoCF.transform.rotation.x - 0.0045f;
			Quaternion newRot = portaoCF.transform.rotation;
			newRot.x = newX;
			portaoCF.transform.rotation = newRot;
		}
		if(portaoCF.transform.rotation.x <= 0)
		{
			float newX = 0;
			Quaternion newRot = portaoCF.transform.rotation;
			newRot.x = newX;
			portaoCF.transform.rotation = newRot;
		}
		
		if(portaoCF.transform.position.y > 2.93f)
		{
			float newY = portaoCF.transform.position.y - 0.0125f;
			Vector3 newPos = portaoCF.transform.position;
			newPos.y = newY;
			portaoCF.transform.position = newPos;
		}
		
		if (portaoCF.transform.rotation.x <= 0)
		{
			// The finish test uses 9.92, not the 2.93 floor of the descent step above. As soon as
			// the tilt is 0 and the height is at or below 9.92, the request ends and FixedUpdate
			// stops moving the gate. From 12.11, reaching 9.92 takes 2.19 / 0.0125, about 176
			// ticks.
			if (portaoCF.transform.position.y <= 9.92f)
			{
				portaoCFAberto = false;
				fecharPortaoCF = false;
			}
		}
	}
}
