/*
 * Pays a cash bonus for high jumps made near ramps. Once a vehicle is set, CheckRampas polls every
 * 0.2 s and marks a jump when this object is within 10 units of any of the five ramp zones
 * gathered by PegaZonas. FixedUpdate builds the bonus while the vehicle is above 18 and pays it
 * through DarBonus when it drops below 17. DesSaltar pays instead if the jump hasn't ended 10 s
 * after a ramp hit. Setting cancelarInvoke stops the polling so it can start again.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GerenciadorDeStunt : MonoBehaviour {
	    public bool emSalto;
	    /// <summary>
	    /// True once the vehicle has passed 18 in this jump; landing only counts after that, so
	    /// being below 17 on the ramp approach doesn't end the jump.
	    /// </summary>
	    public bool efetivouSalto;
	    public GameObject zonaRampa1;
	    public GameObject zonaRampa2;
	    public GameObject zonaRampa3;
	    public GameObject zonaRampa4;
	    public GameObject zonaRampa5;
	    public GameObject gerenciadorDeZonas;
	    public GameObject VeiculoQueEntrei;
	    /// <summary>
	    /// When set, the next physics step cancels pending CheckRampas calls and clears
	    /// checkRodando, so polling restarts on the following step while a vehicle is set.
	    /// </summary>
	    public bool cancelarInvoke;
	    public float bonus;
	    public GameObject mensagemStunt;
	    /// <summary>
	    /// Keeps FixedUpdate from starting a second CheckRampas chain each step; CheckRampas
	    /// reschedules itself, so one start keeps it running.
	    /// </summary>
	    public bool checkRodando;
	    // Use this for initialization
	    void  Start (){
	        mensagemStunt = GameObject.Find("MensagemStunt");
	        PegaZonas();
	    }

	    void  FixedUpdate (){
	        if((VeiculoQueEntrei != null)) {
	            if(!checkRodando) {
	                Invoke("CheckRampas", 0.2f);
	                checkRodando = true;
	            }
	            if(emSalto == true) {
	                // Each physics step above y 18 adds y/45, fractions kept, so at y 30 three
	                // steps add 2; the whole part is what gets paid.
	                if((VeiculoQueEntrei.transform.position.y > 18)) {
	                    if(!(efetivouSalto)) efetivouSalto = true;
	                    bonus = bonus + VeiculoQueEntrei.transform.position.y / 45;
	                }
	                // Below 17, one unit under the 18 start line, the jump ends and every queued
	                // DesSaltar is cancelled, so no fallback fires later for this jump.
	                if(efetivouSalto == true) if((VeiculoQueEntrei.transform.position.y < 17)) {
	                    CancelInvoke("DesSaltar");
	                    emSalto = false;
	                    efetivouSalto = false;
	                    if((bonus > 0)) DarBonus();
	                }
	            }
	        }
	        if(cancelarInvoke) {
	            CancelInvoke("CheckRampas");
	            cancelarInvoke = false;
	            checkRodando = false;
	        }
	    }

	    /// <summary>
	    /// Each zone within 10 units queues its own DesSaltar, and an object that stays near a ramp
	    /// queues another every 0.2 s; CancelInvoke by name later drops all of them.
	    /// </summary>
	    public virtual void  CheckRampas (){
	        float distancia = Vector3.Distance(zonaRampa1.transform.position, transform.position);
	        if((distancia < 10)) {
	            emSalto = true;
	            Invoke("DesSaltar", 10f);
	        }
	        distancia = Vector3.Distance(zonaRampa2.transform.position, transform.position);
	        if((distancia < 10)) {
	            emSalto = true;
	            Invoke("DesSaltar", 10f);
	        }
	        distancia = Vector3.Distance(zonaRampa3.transform.position, transform.position);
	        if((distancia < 10)) {
	            emSalto = true;
	            Invoke("DesSaltar", 10f);
	        }
	        distancia = Vector3.Distance(zonaRampa4.transform.position, transform.position);
	        if((distancia < 10)) {
	            emSalto = true;
	            Invoke("DesSaltar", 10f);
	        }
	        distancia = Vector3.Distance(zonaRampa5.transform.position, transform.position);
	        if((distancia < 10)) {
	            emSalto = true;
	            Invoke("DesSaltar", 10f);
	        }
	        Invoke("CheckRampas", 0.2f);
	    }

	    /// <summary>
	    /// Runs 10 s after a ramp hit: if the jump hasn't already ended by landing, it pays
	    /// whatever bonus has built up, e.g. 3.4 pays 3.
	    /// </summary>
	    public virtual void  DesSaltar (){
	        if(emSalto) {
	            emSalto = false;
	            efetivouSalto = false;
	            if((bonus > 0)) DarBonus();
	        }
	    }

	    /// <summary>
	    /// Reads and writes grana on a UserInterface on this same object, truncates the bonus with
	    /// the int cast, shows it, then zeroes it so the next jump starts from nothing; the message
	    /// clears after 3 s.
	    /// </summary>
	    public virtual void  DarBonus (){
	        ((UserInterface)GetComponent(typeof(UserInterface))).grana=((UserInterface)GetComponent(typeof(UserInterface))).grana+(int)bonus;
	        mensagemStunt.guiText.text = String.Format("Bônus De Stunt Insano +R${0}", (int)bonus);
	        ((UserInterface)GetComponent(typeof(UserInterface))).AtualizarGranaUI();
	        bonus = 0;
	        Invoke("LimparMensagem", 3f);
	    }

	    public virtual void  LimparMensagem (){
	        mensagemStunt.guiText.text = String.Empty;
	    }

	    /// <summary>
	    /// Needs an object named Zonas carrying ObjetosDasZonas; the five ramp references are
	    /// copied once at Start, so later reassignments there aren't seen here.
	    /// </summary>
	    public virtual void  PegaZonas (){
	        gerenciadorDeZonas = GameObject.Find("Zonas");
	        zonaRampa1 = ((ObjetosDasZonas)gerenciadorDeZonas.GetComponent(typeof(ObjetosDasZonas))).zonaRampa1;
	        zonaRampa2 = ((ObjetosDasZonas)gerenciadorDeZonas.GetComponent(typeof(ObjetosDasZonas))).zonaRampa2;
	        zonaRampa3 = ((ObjetosDasZonas)gerenciadorDeZonas.GetComponent(typeof(ObjetosDasZonas))).zonaRampa3;
	        zonaRampa4 = ((ObjetosDasZonas)gerenciadorDeZonas.GetComponent(typeof(ObjetosDasZonas))).zonaRampa4;
	        zonaRampa5 = ((ObjetosDasZonas)gerenciadorDeZonas.GetComponent(typeof(ObjetosDasZonas))).zonaRampa5;
	    }
	}
