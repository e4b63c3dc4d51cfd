/*
 * Switches the materials on a car's body panels and windows to preview and apply paint and glass
 * choices. Preview methods write cores[paginaCores] or materiaisVidros[paginaVidros] into fixed
 * material slots, and the Sair and Retorna methods put back the installed choice, vidroInstalado
 * or pinturaInstalada. A pinturaInstalada of 99 means the paint saved in Start, so Start must run
 * before SairCorMostruario. Every edit reads a renderer's materials array, changes slots and
 * assigns the array back, because Unity returns a copy of that array.
 */
using System;
using UnityEngine;

[Serializable]
public class EspecificoUno : MonoBehaviour
{
	/// <summary>
	/// Three renderers are used: index 0 and index 2 take paint in slot 0, and index 1 takes it in
	/// slots 0, 2, 4, 14 and 18.
	/// </summary>
	public UnityEngine.GameObject[] panels;

	/// <summary>
	/// Index 0 takes glass in slots 0 and 1, and index 1 takes it in slot 16.
	/// </summary>
	public UnityEngine.GameObject[] janelas;

	public UnityEngine.Material[] cores;

	public UnityEngine.Material[] materiaisVidros;

	/// <summary>
	/// Index into cores for the paint being shown; a value outside the array throws
	/// IndexOutOfRangeException when a paint method runs.
	/// </summary>
	public int paginaCores;

	public int paginaVidros;

	/// <summary>
	/// Index into materiaisVidros that SairVidroMostruario and RetornaVidro write back.
	/// </summary>
	public int vidroInstalado;

	public UnityEngine.Material pinturaOriginalMaterial;

	public int pinturaMostruario;

	/// <summary>
	/// 99 means no paint is installed, and SairCorMostruario then restores pinturaOriginalMaterial
	/// instead of indexing cores.
	/// </summary>
	public int pinturaInstalada;

	private UnityEngine.Material[] panelsMaterials;

	private UnityEngine.Material[] vidrosMaterials;

	public UnityEngine.GameObject gerenciadorDeOpcoes;

	/// <summary>
	/// Start sets 99 again, so any value assigned between construction and Start is overwritten.
	/// </summary>
	public EspecificoUno()
	{
		pinturaInstalada = 99;
	}

	public virtual void Start()
	{
		pinturaInstalada = 99;
		// Read before any paint method runs, so slot 0 still holds the starting material; a paint
		// change made earlier would be saved as the original instead.
		panelsMaterials = ((Renderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
		pinturaOriginalMaterial = panelsMaterials[0];
		gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
		// With interiors off, the glass is forced to entry 8 on load, and ChangeCorVidrou then
		// leaves it in place.
		if (!((Opcoes)gerenciadorDeOpcoes.GetComponent(typeof(Opcoes))).interioresHabilitado)
			ForcaVidroEscuro();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Looks up GerenciadorDeOpcoes on every call and does nothing when interiors are off.
	/// </summary>
	public virtual void ChangeCorVidrou()
	{
		gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");

		if (((Opcoes)gerenciadorDeOpcoes.GetComponent(typeof(Opcoes))).interioresHabilitado) {
			// Slots edited in this copy reach the renderer only through the assignment below;
			// dropping that line leaves the window unchanged.
			vidrosMaterials = ((Renderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[0] = materiaisVidros[paginaVidros];
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			((Renderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;

			vidrosMaterials = ((Renderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[16] = materiaisVidros[paginaVidros];
			((Renderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		}
	}

	public virtual void SairVidroMostruario()
	{
		// Skips the writes when the previewed glass is already the installed one, for example
		// paginaVidros 3 and vidroInstalado 3, and unlike ChangeCorVidrou it ignores the interiors
		// option.
		if (paginaVidros != vidroInstalado)
		{
			vidrosMaterials = ((Renderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			((Renderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;

			vidrosMaterials = ((Renderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[16] = materiaisVidros[vidroInstalado];
			((Renderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		}
	}

	/// <summary>
	/// Writes cores[paginaCores] into every paint slot, the same as PinturaMostruario, and does not
	/// change pinturaInstalada.
	/// </summary>
	public virtual void ChangeCorCarrou()
	{
		panelsMaterials = ((Renderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[0] = cores[paginaCores];
		((Renderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;

		panelsMaterials = ((Renderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[0] = cores[paginaCores];
		panelsMaterials[2] = cores[paginaCores];
		panelsMaterials[4] = cores[paginaCores];
		panelsMaterials[14] = cores[paginaCores];
		panelsMaterials[18] = cores[paginaCores];
		((Renderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;

		panelsMaterials = ((Renderer)panels[2].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[0] = cores[paginaCores];
		((Renderer)panels[2].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
	}

	public virtual void PinturaMostruario()
	{
		panelsMaterials = ((Renderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[0] = cores[paginaCores];
		((Renderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;

		panelsMaterials = ((Renderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[0] = cores[paginaCores];
		panelsMaterials[2] = cores[paginaCores];
		panelsMaterials[4] = cores[paginaCores];
		panelsMaterials[14] = cores[paginaCores];
		panelsMaterials[18] = cores[paginaCores];
		((Renderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;

		panelsMaterials = ((Renderer)panels[2].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[0] = cores[paginaCores];
		((Renderer)panels[2].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
	}

	public virtual void SairCorMostruario()
	{
		// With pinturaInstalada 99 the saved original goes back into the same slots; with
		// pinturaInstalada 2, cores[2] goes into them instead.
		if (pinturaInstalada == 99)
		{
			panelsMaterials = ((Renderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[0] = pinturaOriginalMaterial;
			((Renderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;

			panelsMaterials = ((Renderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[0] = pinturaOriginalMaterial;
			panelsMaterials[2] = pinturaOriginalMaterial;
			panelsMaterials[4] = pinturaOriginalMaterial;
			panelsMaterials[14] = pinturaOriginalMaterial;
			panelsMaterials[18] = pinturaOriginalMaterial;
			((Renderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;

			panelsMaterials = ((Renderer)panels[2].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[0] = pinturaOriginalMaterial;
			((Renderer)panels[2].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		}
		else
		{
			panelsMaterials = ((Renderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[0] = cores[pinturaInstalada];
			((Renderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;

			panelsMaterials = ((Renderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[0] = cores[pinturaInstalada];
			panelsMaterials[2] = cores[pinturaInstalada];
			panelsMaterials[4] = cores[pinturaInstalada];
			panelsMaterials[14] = cores[pinturaInstalada];
			panelsMaterials[18] = cores[pinturaInstalada];
			((Renderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;

			panelsMaterials = ((Renderer)panels[2].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[0] = cores[pinturaInstalada];
			((Renderer)panels[2].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		}
	}

	/// <summary>
	/// Uses the same slots as ChangeCorVidrou with the fixed entry 8, so materiaisVidros needs at
	/// least nine entries.
	/// </summary>
	public virtual void ForcaVidroEscuro()
	{
		vidrosMaterials = ((Renderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[0] = materiaisVidros[8];
		vidrosMaterials[1] = materiaisVidros[8];
		((Renderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;

		vidrosMaterials = ((Renderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[16] = materiaisVidros[8];
		((Renderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
	}

	/// <summary>
	/// Same writes as SairVidroMostruario, but with no check against paginaVidros.
	/// </summary>
	public virtual void RetornaVidro()
	{
		vidrosMaterials = ((Renderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[0] = materiaisVidros[vidroInstalado];
		vidrosMaterials[1] = materiaisVidros[vidroInstalado];
		((Renderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;

		vidrosMaterials = ((Renderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[16] = materiaisVidros[vidroInstalado];
		((Renderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
	}
}
