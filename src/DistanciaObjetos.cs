/*
 * Shows and hides the mesh renderers of map areas according to how far this object is from marker
 * objects, so that distant geometry is not drawn. On the locally owned network instance only,
 * Start copies scene references from the ObjetosDasZonas component on the "Zonas" object, collects
 * every MeshRenderer under each area and starts two self-rescheduling polls: CheckObjetos every
 * 1.5 s and CheckCones every 0.5 s. The polls compare distances against radii and call paired
 * Ativar/Desativar methods. Each of these methods toggles one renderer per call and re-invokes
 * itself until its array is done. Per-area bool flags and int cursors, shared between the polls
 * and the sweeps, keep a sweep from being started twice and let an interrupted sweep restart at
 * index zero.
 */
using UnityEngine;
using System;


	[System.Serializable]
	public class DistanciaObjetos : MonoBehaviour{

		  /// <summary>
		  /// Divisor for every area radius in CheckObjetos: a value of 2 turns the 250 radius into
		  /// 125. The literals are ints divided by a float, so a value of 0 gives positive infinity
		  /// and every area counts as in range.
		  /// </summary>
		  public float fatorConstrucao;
		  /// <summary>
		  /// Gates the casaPosto, quadra, fabrica, posto and mercado checks in CheckObjetos; Start
		  /// sets it to true.
		  /// </summary>
		  public bool desconstruirObjetos;

		  /// <summary>
		  /// Its renderer is enabled when the city starts hiding and disabled only after
		  /// DesativarCidade has hidden the last city renderer, so it stays drawn for the whole
		  /// sweep.
		  /// </summary>
		  public GameObject chaoReserva;

		  /// <summary>
		  /// Cone objects toggled as a group by CheckCones; entries without a MeshRenderer are
		  /// skipped.
		  /// </summary>
		  public GameObject[] cones1;
		  public GameObject[] cones2;
		  public GameObject cidade;
		  public GameObject pista;
		  public GameObject oficinaLdDentro;
		  public GameObject conceLdDentro;
		  public GameObject moveisCasaPosto;
		  public GameObject casaPosto;
		  public GameObject objetoQuadra1;
		  public GameObject objetoQuadra2;
		  public GameObject objetoQuadra3;
		  public GameObject chaoQuadra1e2;
		  public GameObject objetoPostoDistancia;
		  public GameObject objetoFabrica;
		  public GameObject mercado;

		  /// <summary>
		  /// Marker objects whose positions are measured against this object's position; filled by
		  /// ColetaObjetosDasZonas.
		  /// </summary>
		  public GameObject zonas;
		  public GameObject zonaCones1;
		  public GameObject zonaCones2;
		  public GameObject zonaAtivar;
		  public GameObject zonaAtivar2;
		  public GameObject zonaDesativar;
		  public GameObject zonaOficina;
		  public GameObject zonaConce;
		  public GameObject zonaCasaPosto;
		  public GameObject quadra1;
		  public GameObject quadra2;
		  public GameObject quadra3;
		  public GameObject zonaPosto;
		  public GameObject zonaMercado;
		  public GameObject zonaFabrica;

		  /// <summary>
		  /// Filled in Start with GetComponentsInChildren(MeshRenderer); each sweep walks one of
		  /// these by index. Most area checks also read element [1], so those arrays need at least
		  /// two entries.
		  /// </summary>
		  public Component[] componentesDaCidade;
		  public Component[] componentesDentroOficina;
		  public Component[] componentesDentroConce;
		  public Component[] componentesDaCasaPosto;
		  public Component[] componentesQuadra1;
		  public Component[] componentesQuadra2;
		  public Component[] componentesQuadra3;
		  public Component[] componentePostoDistancia;
		  public Component[] componentesMercado;
		  public Component[] componentesPista;
		  public Component[] componentesFabrica;

		  /// <summary>
		  /// Each sweep flips its area's flag on its first step, so CheckObjetos treats the area as
		  /// switched from the moment the sweep starts, not when it ends.
		  /// </summary>
		  public bool cidadeAtivada = true;
		  public bool pistaAtivada;
		  public bool interiorOficinaDesativado;
		  public bool interiorConceDesativado;
		  /// <summary>
		  /// Both start true, so the first CheckCones call made with the player beyond 650 units
		  /// hides the cones.
		  /// </summary>
		  private bool zonaCones1Ativada = true;
		  private bool zonaCones2Ativada = true;
		  /// <summary>
		  /// These stop a city sweep from being restarted on every poll while the player stays
		  /// inside a 40-unit trigger. Each is cleared by the opposite trigger and at the end of
		  /// its own sweep.
		  /// </summary>
		  public bool ativarChamado;
		  public bool desativarChamado;

		  public bool moveisCasaPostoDesativado;
		  public bool quadra1Desativada;
		  public bool quadra2Desativada;
		  public bool quadra3Desativada;
		  public bool fabricaDesativada;
		  public bool casaPostoDesativada;
		  public bool postoDistanciaDesativado;
		  public bool mercadoDesativado;

		  /// <summary>
		  /// Sweep cursors hold the index of the next renderer to toggle. Each returns to 0 when
		  /// its sweep finishes, and CheckObjetos zeroes some of them before starting or cancelling
		  /// a sweep.
		  /// </summary>
		  public int controlePista;
		  public int controleAtivarPista;
		  public int controleDesativarCidade;
		  public int controleAtivarCidade;
		  public int controleOficina;
		  public int controleDesativarOFicina;
		  public int controleAtivarInteriorConce;
		  public int controleDesativarInteriorConce;
		  public int controleAtivarQuadra1;
		  public int controleDesativarQuadra1;
		  public int controleAtivarQuadra2;
		  public int controleDesativarQuadra2;
		  public int controleAtivarQuadra3;
		  public int controleDesativarQuadra3;
		  public int controleAtivarFabrica;
		  public int controleDesativarFabrica;
		  public int controleAtivarPostoDistancia;
		  public int controleDesativarPostoDistancia;
		  public int controleAtivarCasaPosto;
		  public int controleDesativarCasaPosto;
		  public int controleAtivarMercado;
		  public int controleDesativarMercado;
		
		public void Start () {
			// Only the locally owned instance runs this setup; any other instance never schedules
			// the polls.
			if(networkView.isMine){
	   		desconstruirObjetos = true;
		    // This call must run before the GetComponentsInChildren calls below, which read the
		    // references it copies.
		    ColetaObjetosDasZonas();
			cidadeAtivada = true;
			// Marking these areas as hidden lets the first CheckObjetos start their show sweep
			// when the player is already in range.
			postoDistanciaDesativado = true;
			fabricaDesativada = true;
			mercadoDesativado = true;
			componentesDaCidade = cidade.GetComponentsInChildren(typeof(MeshRenderer));
			componentesDentroOficina = oficinaLdDentro.GetComponentsInChildren(typeof(MeshRenderer));
			componentesDentroConce = conceLdDentro.GetComponentsInChildren(typeof(MeshRenderer));
			componentesQuadra1 = objetoQuadra1.GetComponentsInChildren(typeof(MeshRenderer));
			componentesDaCasaPosto = casaPosto.GetComponentsInChildren(typeof(MeshRenderer));
			componentePostoDistancia = objetoPostoDistancia.GetComponentsInChildren(typeof(MeshRenderer));
			componentesMercado = mercado.GetComponentsInChildren(typeof(MeshRenderer));
			componentesPista = pista.GetComponentsInChildren(typeof(MeshRenderer));
			componentesQuadra2 = objetoQuadra2.GetComponentsInChildren(typeof(MeshRenderer));
			componentesQuadra3 = objetoQuadra3.GetComponentsInChildren(typeof(MeshRenderer));
			componentesFabrica = objetoFabrica.GetComponentsInChildren(typeof(MeshRenderer));

			// Hides the track at startup; controlePista is still 0, so the sweep covers the whole
			// array.
			DesativarPista();
			
			// The delays stagger the first polls; both methods then reschedule themselves.
			Invoke("CheckObjetos", 2f);
			Invoke("CheckCones", 0.5f);
		}
		}

		/// <summary>
		/// Polled visibility decision. The track is handled by height, the city by three 40-unit
		/// triggers and, while the city is shown, each area by a radius divided by fatorConstrucao.
		/// An area is shown only when its flag says hidden. It is hidden when its flag says shown,
		/// or when element [1] of its array still has a GameObject active in the hierarchy.
		/// </summary>
		public void CheckObjetos () {
			if(pistaAtivada == false){
				// Height 15.6 is the switch: at or above it the track is shown, and below it, with
				// the city shown, the track is hidden.
				if(gameObject.transform.position.y >= 15.6f){
					controleAtivarPista = 0;
					AtivarPista();
				}
			}

		    float distanceToAtivarCidade = Vector3.Distance(zonaAtivar.transform.position, transform.position);
            float distanceToAtivarCidade2 = Vector3.Distance(zonaAtivar2.transform.position, transform.position);
			// Either activation marker within 40 units starts the city show sweep once. Any
			// pending hide sweep is cancelled and its cursor zeroed, so a later hide starts at
			// index 0.
			if(distanceToAtivarCidade < 40 || distanceToAtivarCidade2 < 40){
				if(ativarChamado == false && cidadeAtivada == false){
					ativarChamado = true;
					controleDesativarCidade = 0;
					controlePista = 0;
					desativarChamado = false;
					CancelInvoke("DesativarCidade");

					AtivarCidade();
					// controlePista was zeroed above, so this hides the track from its first
					// renderer.
					DesativarPista();
				}
			}

            float distanceToDesativarCidade = Vector3.Distance(zonaDesativar.transform.position, transform.position);
			// Hide trigger: it enables chaoReserva, cancels any pending AtivarCidade, starts
			// hiding the city and starts showing the track. cidadeAtivada turns false on the first
			// DesativarCidade step, which skips the area checks below from the next poll on.
			if(distanceToDesativarCidade < 40){
				if(desativarChamado == false){
					if(cidadeAtivada == true){
						desativarChamado = true;
						ativarChamado = false;
						CancelInvoke("AtivarCidade");
						controleAtivarCidade = 0;
						controleAtivarPista = 0;
						chaoReserva.gameObject.GetComponent<MeshRenderer>().enabled = true;
						DesativarCidade();
						AtivarPista();
					}
				}
			}

			// Covers the case where the city is shown while the track is still visible and the
			// player has dropped below 15.6.
			if(pistaAtivada == true && cidadeAtivada == true){
				if(gameObject.transform.position.y < 15.6f){
					controlePista = 0;
					DesativarPista();
				}
			}
			// All areas below are checked only while the city is shown; while the city is hidden
			// they keep whatever state they had.
			if(cidadeAtivada == true){
		    float distanceToAtivarInteriorOficina = Vector3.Distance(zonaOficina.transform.position, transform.position);
			// Example: with fatorConstrucao 1 the interior shows within 85 units; with 2, within
			// 42.5.
			if(distanceToAtivarInteriorOficina <= 85/fatorConstrucao){
				if(interiorOficinaDesativado == true){
					AtivarInteriorOficina();
				}
			}else{
				// The second test reads index 1, so this interior needs at least two renderers.
				if(interiorOficinaDesativado == false || componentesDentroOficina[1].gameObject.activeInHierarchy == true){
					DesativarInteriorOficina();
				}
			}

		    float distanceToAtivarInteriorConce = Vector3.Distance(zonaConce.transform.position, transform.position);
			if(distanceToAtivarInteriorConce <= 85/fatorConstrucao){
				if(interiorConceDesativado == true){
					AtivarInteriorConce();
				}
			}else{
				if(interiorConceDesativado == false || componentesDentroConce[1].gameObject.activeInHierarchy == true){
					DesativarInteriorConce();
				}
			}

			if(desconstruirObjetos == true){
				float distanceToAtivarMoveisCasaPosto = Vector3.Distance(zonaCasaPosto.transform.position, transform.position);
				// The furniture uses SetActive on the whole object instead of a renderer sweep,
				// with the smallest radius, 20 / fatorConstrucao.
				if(distanceToAtivarMoveisCasaPosto <= 20/fatorConstrucao){
					if(moveisCasaPostoDesativado == true){
						moveisCasaPostoDesativado = false;
						moveisCasaPosto.SetActive(true);
					}
				}else{
					if(moveisCasaPostoDesativado == false || moveisCasaPosto.gameObject.activeInHierarchy == true){
						moveisCasaPostoDesativado = true;
						moveisCasaPosto.SetActive(false);
					}
				}

				// Same marker as the furniture but a wider radius, so at factor 1 the house is
				// drawn from 250 units and its furniture only from 20.
				float distanceToAtivarCasaPosto = Vector3.Distance(zonaCasaPosto.transform.position, transform.position);
				if(distanceToAtivarCasaPosto <= 250/fatorConstrucao){
					if(casaPostoDesativada == true){
						AtivarCasaPosto();
					}
				}else{
					if(casaPostoDesativada == false || componentesDaCasaPosto[1].gameObject.activeInHierarchy == true){
						DesativarCasaPosto();
					}
				}

				float distanceToAtivarQuadra1 = Vector3.Distance(quadra1.transform.position, transform.position);
				if(distanceToAtivarQuadra1 <= 350/fatorConstrucao){
					if(quadra1Desativada == true){
						// Cancelling the pending hide and zeroing its cursor stops two sweeps from
						// toggling the same renderers at once, and makes the next hide start at
						// index 0.
						CancelInvoke("DesativarQuadra1");
						controleDesativarQuadra1 = 0;
						AtivarQuadra1();
					}
				}else{
					if(quadra1Desativada == false || componentesQuadra1[1].gameObject.activeInHierarchy == true){
						CancelInvoke("AtivarQuadra1");
						controleAtivarQuadra1 = 0;
						DesativarQuadra1();
					}
				}

				float distanceToAtivarQuadra2 = Vector3.Distance(quadra2.transform.position, transform.position);
				// Radius 250 / fatorConstrucao; quadra1 uses 350 and quadra3 300.
				if(distanceToAtivarQuadra2 <= 250/fatorConstrucao){
					if(quadra2Desativada == true){
						CancelInvoke("DesativarQuadra2");
						controleDesativarQuadra2 = 0;
						AtivarQuadra2();
					}
				}else{
					if(quadra2Desativada == false || componentesQuadra2[1].gameObject.activeInHierarchy == true){
						CancelInvoke("AtivarQuadra2");
						controleAtivarQuadra2 = 0;
						DesativarQuadra2();
					}
				}

				float distanceToAtivarQuadra3 = Vector3.Distance(quadra3.transform.position, transform.position);
				if(distanceToAtivarQuadra3 <= 300/fatorConstrucao){
					if(quadra3Desativada == true){
						CancelInvoke("DesativarQuadra3");
						controleDesativarQuadra3 = 0;
						AtivarQuadra3();
					}
				}else{
					if(quadra3Desativada == false || componentesQuadra3[1].gameObject.activeInHierarchy == true){
						CancelInvoke("AtivarQuadra3");
						controleAtivarQuadra3 = 0;
						DesativarQuadra3();
					}
				}

				float distanceToAtivarFabrica = Vector3.Distance(zonaFabrica.transform.position, transform.position);
				// Radius 450 / fatorConstrucao, the largest of all the area radii.
				if(distanceToAtivarFabrica <= 450/fatorConstrucao){
					if(fabricaDesativada == true){
						CancelInvoke("DesativarFabrica");
						controleDesativarFabrica = 0;
						AtivarFabrica();
					}
				}else{
					if(fabricaDesativada == false || componentesFabrica[1].gameObject.activeInHierarchy == true){
						CancelInvoke("AtivarFabrica");
						controleAtivarFabrica = 0;
						DesativarFabrica();
					}
				}

				float distanceToAtivarPosto = Vector3.Distance(zonaPosto.transform.position, transform.position);
				// Radius 200 / fatorConstrucao; the market below uses 400.
				if(distanceToAtivarPosto <= 200/fatorConstrucao){
					if(postoDistanciaDesativado == true){
						CancelInvoke("DesativarPostoDistancia");
						controleDesativarPostoDistancia = 0;
						AtivarPostoDistancia();
					}
				}else{
					if(postoDistanciaDesativado == false || componentePostoDistancia[1].gameObject.activeInHierarchy == true){
						CancelInvoke("AtivarPostoDistancia");
						controleAtivarPostoDistancia = 0;
						DesativarPostoDistancia();
					}
				}

				float distanceToAtivarMercado = Vector3.Distance(zonaMercado.transform.position, transform.position);
				if(distanceToAtivarMercado <= 400/fatorConstrucao){
					if(mercadoDesativado == true){
						CancelInvoke("DesativarMercado");
						controleDesativarMercado = 0;
						AtivarMercado();
					}
				} else{
					if(mercadoDesativado == false || componentesMercado[1].gameObject.activeInHierarchy == true){
						CancelInvoke("AtivarMercado");
						controleAtivarMercado = 0;
						DesativarMercado();
					}
				}
			}
			}

			// Reschedules the poll. If any step above throws, this line is not reached and polling
			// stops.
			Invoke("CheckObjetos", 1.5f);
		}

		/// <summary>
		/// Hides the renderer at controlePista and re-invokes itself 0.001 s later until the last
		/// index. Example with 3 renderers: it hides 0 and moves to 1, hides 1 and moves to 2, then
		/// hides 2; 2 &lt; 2 fails, so the cursor returns to 0.
		/// </summary>
		public void DesativarPista(){
			pistaAtivada = false;
			componentesPista[controlePista].GetComponent<MeshRenderer>().enabled = false;

			if(controlePista < componentesPista.Length - 1){
				controlePista++;
				Invoke("DesativarPista", 0.001f);
			}else{
				controlePista = 0;
			}
		}

		/// <summary>
		/// Mirror of DesativarPista using controleAtivarPista. pistaAtivada becomes true on the
		/// first step, so CheckObjetos does not start a second show sweep.
		/// </summary>
		public void AtivarPista(){
			if(pistaAtivada == false){
				pistaAtivada = true;
			}
			componentesPista[controleAtivarPista].GetComponent<MeshRenderer>().enabled = true;

			if(controleAtivarPista < componentesPista.Length - 1){
				controleAtivarPista++;
				Invoke("AtivarPista", 0.001f);
			}else{
				controleAtivarPista = 0;
			}
		}

		/// <summary>
		/// Hides city renderers one per call. After the last one it resets the cursor, clears
		/// desativarChamado and disables chaoReserva.
		/// </summary>
		public void DesativarCidade(){
			componentesDaCidade[controleDesativarCidade].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(cidadeAtivada == true)
				cidadeAtivada = false;
			if(controleDesativarCidade < componentesDaCidade.Length - 1){
				controleDesativarCidade++;
				Invoke("DesativarCidade", 0.001f);
			}else{
				controleDesativarCidade = 0;
				desativarChamado = false;
				chaoReserva.gameObject.GetComponent<MeshRenderer>().enabled = false;
			}
		}

		/// <summary>
		/// Shows city renderers one per call. The end of the sweep clears ativarChamado, so the
		/// activation trigger can fire again after a later hide.
		/// </summary>
		public void AtivarCidade(){
			componentesDaCidade[controleAtivarCidade].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(cidadeAtivada == false)
				cidadeAtivada = true;
			if(controleAtivarCidade < componentesDaCidade.Length - 1){
				controleAtivarCidade++;
				Invoke("AtivarCidade", 0.001f);
			}else{
				controleAtivarCidade = 0;
				cidadeAtivada = true;
				ativarChamado = false;
			}
		}

		/// <summary>
		/// Same one-renderer-per-call pattern for the interior; the flag flips on the first step.
		/// </summary>
		public void AtivarInteriorOficina(){
			componentesDentroOficina[controleOficina].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(interiorOficinaDesativado == true)
				interiorOficinaDesativado = false;
			if(controleOficina < componentesDentroOficina.Length - 1){
				controleOficina++;
				Invoke("AtivarInteriorOficina", 0.001f);
			}else{
				controleOficina = 0;
			}
		}

		public void DesativarInteriorOficina(){
			componentesDentroOficina[controleDesativarOFicina].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(interiorOficinaDesativado == false)
				interiorOficinaDesativado = true;
			if(controleDesativarOFicina < componentesDentroOficina.Length - 1){
				controleDesativarOFicina++;
				Invoke("DesativarInteriorOficina", 0.001f);
			}else{
				controleDesativarOFicina = 0;
			}
		}

		public void AtivarInteriorConce(){
			componentesDentroConce[controleAtivarInteriorConce].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(interiorConceDesativado == true)
				interiorConceDesativado = false;
			if(controleAtivarInteriorConce < componentesDentroConce.Length - 1){
				controleAtivarInteriorConce++;
				Invoke("AtivarInteriorConce", 0.001f);
			}else{
				controleAtivarInteriorConce = 0;
			}
		}

		public void DesativarInteriorConce(){
			componentesDentroConce[controleDesativarInteriorConce].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(interiorConceDesativado == false)
				interiorConceDesativado = true;
			if(controleDesativarInteriorConce < componentesDentroConce.Length - 1){
				controleDesativarInteriorConce++;
				Invoke("DesativarInteriorConce", 0.001f);
			}else{
				controleDesativarInteriorConce = 0;
			}
		}

		/// <summary>
		/// Each step hides chaoQuadra1e2. AtivarQuadra2 and AtivarPostoDistancia also hide it, and
		/// the matching Desativar methods show it again, so the last of these methods to run
		/// decides its state.
		/// </summary>
		public void AtivarQuadra1(){
			if(chaoQuadra1e2.activeInHierarchy == true){
					chaoQuadra1e2.SetActive(false);
				}
			componentesQuadra1[controleAtivarQuadra1].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(quadra1Desativada == true)
				quadra1Desativada = false;
			
			
			if(controleAtivarQuadra1 < componentesQuadra1.Length - 1){
				controleAtivarQuadra1++;
				Invoke("AtivarQuadra1", 0.001f);
			}else{
				controleAtivarQuadra1 = 0;
			}
		}

		/// <summary>
		/// Re-enables chaoQuadra1e2 on every step, then hides this block's renderers one per call.
		/// </summary>
		public void DesativarQuadra1(){
			if(chaoQuadra1e2.activeInHierarchy == false){
					chaoQuadra1e2.SetActive(true);
				}
			componentesQuadra1[controleDesativarQuadra1].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(quadra1Desativada == false)
				quadra1Desativada = true;
			if(controleDesativarQuadra1 < componentesQuadra1.Length - 1){
				controleDesativarQuadra1++;
				Invoke("DesativarQuadra1", 0.001f);
			}else{
				controleDesativarQuadra1 = 0;
			}
		}

		public void AtivarQuadra2(){
			if(chaoQuadra1e2.activeInHierarchy == true){
					chaoQuadra1e2.SetActive(false);
				}
			componentesQuadra2[controleAtivarQuadra2].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(quadra2Desativada == true)
				quadra2Desativada = false;
			if(controleAtivarQuadra2 < componentesQuadra2.Length - 1){
				controleAtivarQuadra2++;
				Invoke("AtivarQuadra2", 0.001f);
			}else{
				controleAtivarQuadra2 = 0;
			}
		}

		public void DesativarQuadra2(){
			if(chaoQuadra1e2.activeInHierarchy == false){
					chaoQuadra1e2.SetActive(true);
				}
			componentesQuadra2[controleDesativarQuadra2].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(quadra2Desativada == false)
				quadra2Desativada = true;
			if(controleDesativarQuadra2 < componentesQuadra2.Length - 1){
				controleDesativarQuadra2++;
				Invoke("DesativarQuadra2", 0.001f);
			}else{
				controleDesativarQuadra2 = 0;
			}
		}

		/// <summary>
		/// Same sweep as the other blocks, but it does not touch chaoQuadra1e2.
		/// </summary>
		public void AtivarQuadra3(){
			componentesQuadra3[controleAtivarQuadra3].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(quadra3Desativada == true)
				quadra3Desativada = false;
			if(controleAtivarQuadra3 < componentesQuadra3.Length - 1){
				controleAtivarQuadra3++;
				Invoke("AtivarQuadra3", 0.001f);
			}else{
				controleAtivarQuadra3 = 0;
			}
		}

		public void DesativarQuadra3(){
			componentesQuadra3[controleDesativarQuadra3].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(quadra3Desativada == false)
				quadra3Desativada = true;
			if(controleDesativarQuadra3 < componentesQuadra3.Length - 1){
				controleDesativarQuadra3++;
				Invoke("DesativarQuadra3", 0.001f);
			}else{
				controleDesativarQuadra3 = 0;
			}
		}

		/// <summary>
		/// Show and hide sweeps for the factory, started from CheckObjetos with the 450 radius.
		/// </summary>
		public void AtivarFabrica(){
			componentesFabrica[controleAtivarFabrica].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(fabricaDesativada == true)
				fabricaDesativada = false;
			
			if(controleAtivarFabrica < componentesFabrica.Length - 1){
				controleAtivarFabrica++;
				Invoke("AtivarFabrica", 0.001f);
			}else{
				controleAtivarFabrica = 0;
			}
		}

		public void DesativarFabrica(){
			componentesFabrica[controleDesativarFabrica].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(fabricaDesativada == false)
				fabricaDesativada = true;
			
			if(controleDesativarFabrica < componentesFabrica.Length - 1){
				controleDesativarFabrica++;
				Invoke("DesativarFabrica", 0.001f);
			}else{
				controleDesativarFabrica = 0;
			}
		}

		/// <summary>
		/// Like AtivarQuadra1, this also hides chaoQuadra1e2 before each step.
		/// </summary>
		public void AtivarPostoDistancia(){
			if(chaoQuadra1e2.activeInHierarchy == true){
					chaoQuadra1e2.SetActive(false);
				}
			componentePostoDistancia[controleAtivarPostoDistancia].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(postoDistanciaDesativado == true)
				postoDistanciaDesativado = false;
			
			
			if(controleAtivarPostoDistancia < componentePostoDistancia.Length - 1){
				controleAtivarPostoDistancia++;
				Invoke("AtivarPostoDistancia", 0.001f);
			}else{
				controleAtivarPostoDistancia = 0;
			}
		}

		public void DesativarPostoDistancia(){
			if(chaoQuadra1e2.activeInHierarchy == false){
					chaoQuadra1e2.SetActive(true);
				}
			componentePostoDistancia[controleDesativarPostoDistancia].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(postoDistanciaDesativado == false)
				postoDistanciaDesativado = true;
			if(controleDesativarPostoDistancia < componentePostoDistancia.Length - 1){
				controleDesativarPostoDistancia++;
				Invoke("DesativarPostoDistancia", 0.001f);
			}else{
				controleDesativarPostoDistancia = 0;
			}
		}

		/// <summary>
		/// Sweep for the house renderers; the furniture inside is switched separately with
		/// SetActive in CheckObjetos.
		/// </summary>
		public void AtivarCasaPosto(){
			componentesDaCasaPosto[controleAtivarCasaPosto].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(casaPostoDesativada == true)
				casaPostoDesativada = false;
			if(controleAtivarCasaPosto < componentesDaCasaPosto.Length - 1){
				controleAtivarCasaPosto++;
				Invoke("AtivarCasaPosto", 0.001f);
			}else{
				controleAtivarCasaPosto = 0;
			}
		}

		public void DesativarCasaPosto(){
			componentesDaCasaPosto[controleDesativarCasaPosto].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(casaPostoDesativada == false)
				casaPostoDesativada = true;
			if(controleDesativarCasaPosto < componentesDaCasaPosto.Length - 1){
				controleDesativarCasaPosto++;
				Invoke("DesativarCasaPosto", 0.001f);
			}else{
				controleDesativarCasaPosto = 0;
			}
		}

		/// <summary>
		/// Show and hide sweeps for the market, started from CheckObjetos with the 400 radius.
		/// </summary>
		public void AtivarMercado(){
			componentesMercado[controleAtivarMercado].gameObject.GetComponent<MeshRenderer>().enabled = true;
			if(mercadoDesativado == true)
				mercadoDesativado = false;
			if(controleAtivarMercado < componentesMercado.Length - 1){
				controleAtivarMercado++;
				Invoke("AtivarMercado", 0.001f);
			}else{
				controleAtivarMercado = 0;
			}
		}

		public void DesativarMercado(){
			componentesMercado[controleDesativarMercado].gameObject.GetComponent<MeshRenderer>().enabled = false;
			if(mercadoDesativado == false)
				mercadoDesativado = true;
			if(controleDesativarMercado < componentesMercado.Length - 1){
				controleDesativarMercado++;
				Invoke("DesativarMercado", 0.001f);
			}else{
				controleDesativarMercado = 0;
			}
		}

/////***** Cones ******////
		public void CheckCones () {
			// Cones are managed only while the city is hidden. Each group is shown within 650
			// units of its marker and hidden beyond that, in one loop per change rather than a
			// sweep. The flag keeps the loop from repeating on every poll.
			if(cidadeAtivada == false){
				int i;
		    float distanceToCone1 = Vector3.Distance(zonaCones1.transform.position, transform.position);
			if(distanceToCone1 <= 650){
				if(zonaCones1Ativada == false){
						for (i = 0; i < cones1.Length; i++){
							// Cones without a MeshRenderer yield null here, and the Unity object
							// test skips them.
							if(cones1[i].gameObject.GetComponent<MeshRenderer>())
							cones1[i].gameObject.GetComponent<MeshRenderer>().enabled = true;
						}
						zonaCones1Ativada = true;
					}
			}else{
				if(distanceToCone1 > 650 && zonaCones1Ativada == true){
					for (i = 0; i < cones1.Length; i++){
						if(cones1[i].gameObject.GetComponent<MeshRenderer>())
						cones1[i].gameObject.GetComponent<MeshRenderer>().enabled = false;
					}
					zonaCones1Ativada = false;
				}
			}
			
		    float distanceToCone2 = Vector3.Distance(zonaCones2.transform.position, transform.position);
			if(distanceToCone2 <= 650){
				if(zonaCones2Ativada == false){
						for (i = 0; i < cones2.Length; i++){
							if(cones2[i].gameObject.GetComponent<MeshRenderer>())
							cones2[i].gameObject.GetComponent<MeshRenderer>().enabled = true;
						}
						zonaCones2Ativada = true;
					}
			}else{
				if(distanceToCone2 > 650 && zonaCones2Ativada == true){
					for (i = 0; i < cones2.Length; i++){
						if(cones2[i].gameObject.GetComponent<MeshRenderer>())
						cones2[i].gameObject.GetComponent<MeshRenderer>().enabled = false;
					}
					zonaCones2Ativada = false;
				}
			}
			}
			// Reschedules every 0.5 s whether or not the city is hidden.
			Invoke("CheckCones", 0.5f);
		}

		/// <summary>
		/// Copies every scene reference from the ObjetosDasZonas component on the object named
		/// "Zonas". GameObject.Find returns null when no object has that name, and the next line
		/// would then throw.
		/// </summary>
		public void ColetaObjetosDasZonas(){
		    zonas = GameObject.Find ("Zonas");
		    zonaAtivar = zonas.GetComponent<ObjetosDasZonas>().zonaAtivar;
		    zonaAtivar2 = zonas.GetComponent<ObjetosDasZonas>().zonaAtivar2;
		    zonaDesativar = zonas.GetComponent<ObjetosDasZonas>().zonaDesativar;
		    cidade = zonas.GetComponent<ObjetosDasZonas>().cidade;
		    pista = zonas.GetComponent<ObjetosDasZonas>().pista;
		    cones1 = zonas.GetComponent<ObjetosDasZonas>().cones1;
		    cones2 = zonas.GetComponent<ObjetosDasZonas>().cones2;
		    zonaCones1 = zonas.GetComponent<ObjetosDasZonas>().zonaCones1;
		    zonaCones2 = zonas.GetComponent<ObjetosDasZonas>().zonaCones2;
		    chaoReserva = zonas.GetComponent<ObjetosDasZonas>().chaoReserva;

		    zonaOficina = zonas.GetComponent<ObjetosDasZonas>().zonaOficina;
		    oficinaLdDentro = zonas.GetComponent<ObjetosDasZonas>().oficinaLdDentro;
		    zonaConce = zonas.GetComponent<ObjetosDasZonas>().zonaConce;
		    conceLdDentro = zonas.GetComponent<ObjetosDasZonas>().conceLdDentro;
		    zonaCasaPosto = zonas.GetComponent<ObjetosDasZonas>().zonaCasaPosto;
		    moveisCasaPosto = zonas.GetComponent<ObjetosDasZonas>().moveisCasaPosto;
		    quadra1 = zonas.GetComponent<ObjetosDasZonas>().quadra1;
		    quadra2 = zonas.GetComponent<ObjetosDasZonas>().quadra2;
		    quadra3 = zonas.GetComponent<ObjetosDasZonas>().quadra3;
		    zonaPosto = zonas.GetComponent<ObjetosDasZonas>().zonaPosto;
		    zonaMercado = zonas.GetComponent<ObjetosDasZonas>().zonaMercado;
		    zonaFabrica = zonas.GetComponent<ObjetosDasZonas>().zonaFabrica;

		    objetoQuadra1 = zonas.GetComponent<ObjetosDasZonas>().objetoQuadra1;
		    chaoQuadra1e2 = zonas.GetComponent<ObjetosDasZonas>().chaoQuadra1e2;
		    casaPosto = zonas.GetComponent<ObjetosDasZonas>().casaPosto;
		    objetoPostoDistancia = zonas.GetComponent<ObjetosDasZonas>().objetoPostoDistancia;
		    mercado = zonas.GetComponent<ObjetosDasZonas>().mercado;
		    objetoQuadra2 = zonas.GetComponent<ObjetosDasZonas>().objetoQuadra2;
		    objetoQuadra3 = zonas.GetComponent<ObjetosDasZonas>().objetoQuadra3;
		    objetoFabrica = zonas.GetComponent<ObjetosDasZonas>().objetoFabrica;
		}

		public void ReloadFatorDesconstrucao(){
		    // Takes effect on the next CheckObjetos call, because every radius is divided by this
		    // value each time it is evaluated.
		    fatorConstrucao = GameObject.Find ("GerenciadorDeOpcoes").GetComponent<Opcoes>().fatorDesconstrucao;
		}

	}
