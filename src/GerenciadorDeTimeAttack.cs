/*
 * Runs a solo timed lap started from a marker. CheckPos polls every 1.5 s and shows a button when
 * the player is within 4 units and no race is on. Pressing it while in a vehicle starts a 3-2-1
 * countdown through Tres, Dois, Um and Vai, during which ChecaSeSaiu cancels the start if the
 * player moves off the spot. Once running, FixedUpdate adds time, requires checkpoints 0 to 3 in
 * order and a finish at checkPoints 4 or 5, and resets everything on finishing or after 23 s.
 * DarPremio pays gold, silver or bronze by time into the player's UserInterface.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GerenciadorDeTimeAttack : MonoBehaviour {
	    public GameObject MeuPlayer;
	    public GameObject mensagemCorrida;
	    public bool botaoMostrado;
	    public GameObject carro;
	    public GameObject infoNaTela;
	    public GameObject tempoCorridaSolo;
	    /// <summary>
	    /// Seconds elapsed in the current run; built up in FixedUpdate and cleared by the timeout
	    /// or by DarPremio.
	    /// </summary>
	    public float tempo;
	    public bool correndo;
	    public GameObject botaoCorridaSolo;
	    public Vector3 posicaoCorrida;
	    /// <summary>
	    /// True only during the countdown; each countdown step checks it, so clearing it stops the
	    /// chain midway.
	    /// </summary>
	    public bool prepararCorrida;
	    public GameObject indicadoresCorrida;
	    /// <summary>
	    /// Needs at least six entries: 0 to 3 are the ordered checkpoints, and 4 and 5 are
	    /// alternative finish points.
	    /// </summary>
	    public GameObject[] checkPoints;
	    public bool checkpoint1;
	    public bool checkpoint2;
	    public bool checkpoint3;
	    public bool checkpoint4;
	    public GameObject textoCheckPoints;
	    public int checkpointsConcluidos;
	    /// <summary>
	    /// Index 0, 1 and 2 are the gold, silver and bronze displays; SumirInfo hides every entry.
	    /// </summary>
	    public GameObject[] trofeis;
	    // Use this for initialization
	    void  Start (){
	        Invoke("CheckPos", 1.5f);
	        mensagemCorrida = GameObject.Find("MensagemCorridaSolo");
	        infoNaTela = GameObject.Find("InfoNaTela");
	        tempoCorridaSolo = GameObject.Find("TempoCorridaSolo");
	        botaoCorridaSolo = GameObject.Find("BotaoCorridaSolo");
	        textoCheckPoints = GameObject.Find("TextoCheckPoints");
	    }

	    void  FixedUpdate (){
	        if(correndo) {
	            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so tempo advances at
	            // the physics rate; at 23 s the run is dropped as too slow and all checkpoints are
	            // shown again.
	            if((tempo < 23)) {
	                tempo+=Time.deltaTime;
	                // F3 gives three decimals, e.g. 12.3456 is shown as 12.346.
	                textoCheckPoints.guiText.text = String.Format("CheckPoints: {0} \nTempo:{1}", checkpointsConcluidos, tempo.ToString("F3"));
	            } else  {
	                infoNaTela.guiText.text = "Muito Lento!";
	                Invoke("SumirInfo", 2f);
	                checkpoint1 = false;
	                checkpoint2 = false;
	                checkpoint3 = false;
	                checkpoint4 = false;
	                textoCheckPoints.guiText.text = string.Empty;
	                tempo = 0;
	                correndo = false;
	                indicadoresCorrida.SetActive(false);
	                int i = 0;
	                while ((i < checkPoints.Length)){
	                    checkPoints[i].SetActive(true);
	                    i++;
	                }
	                checkpointsConcluidos = 0;
	            }
	            // Each checkpoint counts once within 20 units and only after the previous one, so
	            // driving past checkpoint 2 before checkpoint 1 earns nothing.
	            float distancia = Vector3.Distance(checkPoints[0].transform.position, MeuPlayer.transform.position);
	            if((distancia < 20)) {
	                if(!(checkpoint1)) {
	                    checkpoint1 = true;
	                    checkPoints[0].SetActive(false);
	                    checkpointsConcluidos++;
	                }
	            }
	            if(checkpoint1) {
	                distancia = Vector3.Distance(checkPoints[1].transform.position, MeuPlayer.transform.position);
	                if((distancia < 20)) {
	                    if(!(checkpoint2)) {
	                        checkpoint2 = true;
	                        checkPoints[1].SetActive(false);
	                        checkpointsConcluidos++;
	                    }
	                }
	                if(checkpoint2) {
	                    distancia = Vector3.Distance(checkPoints[2].transform.position, MeuPlayer.transform.position);
	                    if((distancia < 20)) {
	                        if(!(checkpoint3)) {
	                            checkpoint3 = true;
	                            checkPoints[2].SetActive(false);
	                            textoCheckPoints.guiText.text = "CheckPoints: 3";
	                            checkpointsConcluidos++;
	                        }
	                    }
	                    if(checkpoint3) {
	                        distancia = Vector3.Distance(checkPoints[3].transform.position, MeuPlayer.transform.position);
	                        if((distancia < 20)) {
	                            if(!(checkpoint4)) {
	                                checkpoint4 = true;
	                                checkPoints[3].SetActive(false);
	                                textoCheckPoints.guiText.text = "CheckPoints: 4";
	                                checkpointsConcluidos++;
	                            }
	                        }
	                    }
	                    if(checkpoint4) {
	                        distancia = Vector3.Distance(checkPoints[4].transform.position, MeuPlayer.transform.position);
	                        float distancia2 = Vector3.Distance(checkPoints[5].transform.position, MeuPlayer.transform.position);
	                        // The finish uses a tighter 16-unit check against either of two
	                        // points; finishing shows all checkpoints again and pays before the
	                        // counter is reset.
	                        if((distancia < 16) || (distancia2 < 16)) {
	                            correndo = false;
	                            checkpoint1 = false;
	                            checkpoint2 = false;
	                            checkpoint3 = false;
	                            checkpoint4 = false;
	                            textoCheckPoints.guiText.text = string.Empty;
	                            indicadoresCorrida.SetActive(false);
	                            int i = 0;
	                            while ((i < checkPoints.Length)){
	                                checkPoints[i].SetActive(true);
	                                i++;
	                            }
	                            // DarPremio reads tempo, so it has to run before anything clears
	                            // it; it clears tempo itself when done.
	                            DarPremio();
	                            checkpointsConcluidos = 0;
	                        }
	                    }
	                }
	            }
	        }
	    }

	    public virtual void  DarPremio (){
	        // Tiers: up to 12 s is gold for 700, above 12 and under 15 is silver for 500, and 15
	        // to 23 is bronze for 200; e.g. 13.5 gives silver.
	        if((tempo <= 12)) {
	            infoNaTela.guiText.text = String.Format("OURO! +R$700 \nTempo:{0}", tempo.ToString("F3"));
	            trofeis[0].guiTexture.enabled = true;
	            Invoke("SumirInfo", 4f);
	            ((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).grana=((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).grana+700;
	        } else if ((tempo > 12) && (tempo < 15)) {
	            infoNaTela.guiText.text = String.Format("Prata +R$500 \nTempo:{0}", tempo.ToString("F3"));
	            trofeis[1].guiTexture.enabled = true;
	            Invoke("SumirInfo", 4f);
	            ((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).grana=((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).grana+500;
	        } else if ((tempo >= 15) && (tempo <= 23)) {
	            trofeis[2].guiTexture.enabled = true;
	            infoNaTela.guiText.text = String.Format("Bronze +R$200 \nTempo:{0}", tempo.ToString("F3"));
	            Invoke("SumirInfo", 4f);
	            ((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).grana=((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).grana+200;
	        }
	        ((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).AtualizarGranaUI();
	        tempo = 0;
	    }

	    // Update is called once per frame
	    void  Update (){
	        // The else branch belongs to the inner if: it runs only when the shown button is pressed
	        // with no vehicle entered.
	        if(botaoMostrado && CrossPlatformInput.GetButtonDown("CorridaSolo")) if((((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei != null)) {
	            // Keeps the vehicle and the start spot; posicaoCorrida is set in this same frame,
	            // before the first ChecaSeSaiu check runs at 0.5 s.
	            carro = ((UserInterface)MeuPlayer.GetComponent(typeof(UserInterface))).VeiculoQueEntrei;
	            Invoke("ChecaSeSaiu", 0.5f);
	            prepararCorrida = true;
	            Tres();
	            infoNaTela.guiText.text = "Dê a volta no quarteirão o mais rápido que conseguir!";
	            Invoke("SumirInfo", 2f);
	            posicaoCorrida = MeuPlayer.transform.position;
	        } else  {
	            infoNaTela.guiText.text = "Você precisa de um veículo.";
	            Invoke("SumirInfo", 3f);
	        }
	    }

	    /// <summary>
	    /// Each countdown step shows its number and queues the next 1 s later, so Vai runs about 3
	    /// s after the press.
	    /// </summary>
	    public virtual void  Tres (){
	        if(prepararCorrida) {
	            mensagemCorrida.guiText.text = "3";
	            Invoke("Dois", 1f);
	        }
	    }

	    public virtual void  Dois (){
	        if(prepararCorrida) {
	            mensagemCorrida.guiText.text = "2";
	            Invoke("Um", 1f);
	        }
	    }

	    public virtual void  Um (){
	        if(prepararCorrida) {
	            mensagemCorrida.guiText.text = "1";
	            Invoke("Vai", 1f);
	        }
	    }

	    /// <summary>
	    /// Clears old checkpoint flags, cancels the leave-the-mark polling and switches from
	    /// preparing to running.
	    /// </summary>
	    public virtual void  Vai (){
	        if(prepararCorrida) {
	            checkpoint1 = false;
	            checkpoint2 = false;
	            checkpoint3 = false;
	            checkpoint4 = false;
	            indicadoresCorrida.SetActive(true);
	            CancelInvoke("ChecaSeSaiu");
	            mensagemCorrida.guiText.text = "VAI!";
	            Invoke("SumirMensagem", 1.5f);
	            textoCheckPoints.guiText.text = "CheckPoints: 0";
	            prepararCorrida = false;
	            correndo = true;
	        }
	    }

	    /// <summary>
	    /// Does the same cancel as the leave branch of ChecaSeSaiu: it clears the countdown text
	    /// and ends preparation, so pending countdown steps do nothing.
	    /// </summary>
	    public virtual void  SaiuDoCarro (){
	        mensagemCorrida.guiText.text = string.Empty;
	        infoNaTela.guiText.text = "Você saiu da marca.";
	        Invoke("SumirInfo", 3f);
	        prepararCorrida = false;
	        indicadoresCorrida.SetActive(false);
	    }

	    /// <summary>
	    /// Repeats every 0.5 s while the player stays within 0.1 units of the start spot; any
	    /// larger move ends the start and stops by not rescheduling.
	    /// </summary>
	    public virtual void  ChecaSeSaiu (){
	        float distancia = Vector3.Distance(posicaoCorrida, MeuPlayer.transform.position);
	        if(!(distancia <= 0.1f)) {
	            mensagemCorrida.guiText.text = string.Empty;
	            infoNaTela.guiText.text = "Você saiu da marca.";
	            Invoke("SumirInfo", 3f);
	            prepararCorrida = false;
	            indicadoresCorrida.SetActive(false);
	        } else Invoke("ChecaSeSaiu", 0.5f);
	    }

	    /// <summary>
	    /// Reschedules itself every 1.5 s even when MeuPlayer is unset; the button hides once the
	    /// player is 4 or more units away or a race is preparing or running.
	    /// </summary>
	    public virtual void  CheckPos (){
	        if(MeuPlayer) {
	            float distancia = Vector3.Distance(MeuPlayer.transform.position, transform.position);
	            if((distancia < 4) && !correndo && !prepararCorrida) {
	                if(!(botaoMostrado)) MostrarBotao();
	            } else if(botaoMostrado) HideBotao();
	        }
	        Invoke("CheckPos", 1.5f);
	    }

	    public virtual void  MostrarBotao (){
	        botaoCorridaSolo.guiTexture.enabled = true;
	        botaoMostrado = true;
	    }

	    public virtual void  HideBotao (){
	        botaoCorridaSolo.guiTexture.enabled = false;
	        botaoMostrado = false;
	    }

	    /// <summary>
	    /// Clears the info text and hides every trophy, so a trophy shown by DarPremio goes away
	    /// with its message after 4 s.
	    /// </summary>
	    public virtual void  SumirInfo (){
	        infoNaTela.guiText.text = string.Empty;
	        int i = 0;
	        while ((i < trofeis.Length)){
	            trofeis[i].guiTexture.enabled = false;
	            i++;
	        }
	    }

	    public virtual void  SumirMensagem (){
	        mensagemCorrida.guiText.text = string.Empty;
	    }
	}
