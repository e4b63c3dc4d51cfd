/*
 * Switches between the admin panel, the kick set and the ban set. After any of the four methods
 * runs, at most one of the three objects is active, and the Fechar call leaves none active.
 */
using UnityEngine;

public class MenuAdmin : MonoBehaviour {
    public GameObject painelAdminUI;
    /// <summary>
    /// True only while the admin panel itself is shown. Showing the kick or ban set clears it.
    /// </summary>
    public bool painelAdminMostrado;
    public GameObject conjuntoKick;
    public GameObject conjuntoBan;
    public virtual void Start() {

    }

    public virtual void Update() {

    }

    public virtual void MostrarPainelAdmin() {
        painelAdminUI.SetActive(true);
        painelAdminMostrado = true;
        conjuntoKick.SetActive(false);
        conjuntoBan.SetActive(false);
    }

    public virtual void FecharPainelAdmin(){
        painelAdminUI.SetActive(false);
        painelAdminMostrado = false;
        conjuntoKick.SetActive(false);
        conjuntoBan.SetActive(false);
    }

    public virtual void MostrarPainelKick(){
        painelAdminUI.SetActive(false);
        painelAdminMostrado = false;
        conjuntoKick.SetActive(true);
        conjuntoBan.SetActive(false);
    }

    public virtual void MostrarPainelBan(){
        painelAdminUI.SetActive(false);
        painelAdminMostrado = false;
        conjuntoKick.SetActive(false);
        conjuntoBan.SetActive(true);
    }
}
