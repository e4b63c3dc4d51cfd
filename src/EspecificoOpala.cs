/*
 * Previews and applies paint colours and window-glass materials on a car's meshes. Glass lives in
 * material slot 7 of janelas[0]; paint lives in slots 0 and 18 of panels[0] and slot 0 of
 * panels[1]. Each method reads a renderer's materials array, edits the slots and assigns the whole
 * array back, because Unity's Renderer.materials returns a copy. The page indexes pick the
 * previewed entry, and the installed indexes let the exit methods put back what was applied. Start
 * must run first so the original paint is captured before any preview overwrites it.
 */
using UnityEngine;
using System;

[Serializable]
public class EspecificoOpala : MonoBehaviour
{
    public GameObject[] janelas;
    public Material[] materiaisVidros;
    private Material[] vidrosMaterials;
    public Material[] cores;
    public int paginaCores;
    public int paginaVidros;
    public int vidroInstalado;
    public Material pinturaOriginalMaterial;
    public int pinturaMostruario;
    public GameObject[] panels;
    /// <summary>
    /// 99 marks that no colour from cores is installed, so SairCorMostruario restores the original
    /// paint instead; Start resets it to 99, overriding any Inspector value.
    /// </summary>
    public int pinturaInstalada = 99;
    private Material[] panelsMaterials;
    public GameObject gerenciadorDeOpcoes;

    // Use this for initialization
    public virtual void Start()
    {
        pinturaInstalada = 99;
        // Reads slot 0 of panels[0] before any colour method runs, so pinturaOriginalMaterial
        // holds the starting paint.
        panelsMaterials = ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
        pinturaOriginalMaterial = panelsMaterials[0];
        gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
        // Needs a scene object named GerenciadorDeOpcoes carrying an Opcoes component; without it
        // the GetComponent call throws.
        if (!((Opcoes)gerenciadorDeOpcoes.GetComponent(typeof(Opcoes))).interioresHabilitado) ForcaVidroEscuro();
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void ChangeCorVidrou()
    {
        if (((Opcoes)gerenciadorDeOpcoes.GetComponent(typeof(Opcoes))).interioresHabilitado)
        {
            vidrosMaterials =
                ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
            // paginaVidros must be a valid index into materiaisVidros, and janelas[0] needs at
            // least 8 materials for slot 7.
            vidrosMaterials[7] = materiaisVidros[paginaVidros];
            ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
        }
    }

    public virtual void SairVidroMostruario()
    {
        // Skips the swap when the previewed page equals the installed glass.
        if (paginaVidros != vidroInstalado)
        {
            vidrosMaterials =
                ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
            vidrosMaterials[7] = materiaisVidros[vidroInstalado];
            ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
        }
    }

    public virtual void ChangeCorCarrou()
    {
        panelsMaterials = ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
        // With paginaCores = 2, cores[2] goes into panels[0] slots 0 and 18 and panels[1] slot 0.
        panelsMaterials[0] = cores[paginaCores];
        panelsMaterials[18] = cores[paginaCores];
        ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
        panelsMaterials = ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
        panelsMaterials[0] = cores[paginaCores];
        ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
    }

    /// <summary>
    /// Makes the same swap as ChangeCorCarrou, driven by paginaCores.
    /// </summary>
    public virtual void PinturaMostruario()
    {
        panelsMaterials = ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
        panelsMaterials[0] = cores[paginaCores];
        panelsMaterials[18] = cores[paginaCores];
        ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
        panelsMaterials = ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
        panelsMaterials[0] = cores[paginaCores];
        ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
    }

    public virtual void SairCorMostruario()
    {
        // With pinturaInstalada = 3, the else branch puts cores[3] on the same three slots that
        // were previewed.
        if (pinturaInstalada == 99)
        {
            panelsMaterials =
                ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
            panelsMaterials[0] = pinturaOriginalMaterial;
            panelsMaterials[18] = pinturaOriginalMaterial;
            ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
            panelsMaterials =
                ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
            panelsMaterials[0] = pinturaOriginalMaterial;
            ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
        }
        else
        {
            panelsMaterials =
                ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
            panelsMaterials[0] = cores[pinturaInstalada];
            panelsMaterials[18] = cores[pinturaInstalada];
            ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
            panelsMaterials =
                ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
            panelsMaterials[0] = cores[pinturaInstalada];
            ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
        }
    }

    public virtual void ForcaVidroEscuro()
    {
        vidrosMaterials = ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
        // Uses fixed index 8, so materiaisVidros needs at least 9 entries.
        vidrosMaterials[7] = materiaisVidros[8];
        ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
    }

    public virtual void RetornaVidro()
    {
        vidrosMaterials =
            ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
        // Restores the installed glass with no page comparison and no check of the interiors
        // option.
        vidrosMaterials[7] = materiaisVidros[vidroInstalado];
        ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
    }
}
