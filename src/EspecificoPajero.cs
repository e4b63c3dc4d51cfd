/*
 * Previews and restores the Pajero's paint and window glass by swapping material slot 0 on the
 * first panel renderer and the first window renderer. paginaCores and paginaVidros pick the
 * material to preview, and the exit methods put back the fitted choice. A pinturaInstalada of 99
 * means the paint captured in Start, so Start must run before SairCorMostruario. Start and
 * ChangeCorVidrou need an object named GerenciadorDeOpcoes with an Opcoes component.
 */
using UnityEngine;

/// <summary>
/// Paint and glass switcher for the Pajero. Its meshes are placeholders, so the body paint is slot
/// 0 of panels[0] and the glass is slot 0 of janelas[0].
/// </summary>
[System.Serializable]
public class EspecificoPajero : MonoBehaviour
{
	public GameObject[] panels;

	public GameObject[] janelas;

	public Material[] cores;

	public Material[] materiaisVidros;

	/// <summary>
	/// Index into cores for the paint preview; it must stay below cores.Length.
	/// </summary>
	public int paginaCores;

	public int paginaVidros;

	/// <summary>
	/// Index into materiaisVidros of the fitted glass, which SairVidroMostruario and RetornaVidro
	/// restore.
	/// </summary>
	public int vidroInstalado;

	public Material pinturaOriginalMaterial;

	public int pinturaInstalada;

	private Material[] panelsMaterials;

	private Material[] vidrosMaterials;

	public GameObject gerenciadorDeOpcoes;

	public EspecificoPajero()
	{
		// 99 means no paint is installed yet; SairCorMostruario then puts the original back.
		pinturaInstalada = 99;
	}

	public virtual void Start()
	{
		pinturaInstalada = 99;
		// Captured before any preview changes slot 0.
		panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
		pinturaOriginalMaterial = panelsMaterials[0];
		gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
		// With interiors off, the glass is fixed to index 8, so materiaisVidros needs at least
		// nine entries.
		if (!((Opcoes)gerenciadorDeOpcoes.GetComponent(typeof(Opcoes))).interioresHabilitado)
			ForcaVidroEscuro();
	}

	public virtual void ChangeCorVidrou()
	{
		gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
		// With interiors off the preview is skipped, which keeps the forced dark glass.
		if (((Opcoes)gerenciadorDeOpcoes.GetComponent(typeof(Opcoes))).interioresHabilitado)
		{
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[paginaVidros];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		}
	}

	public virtual void SairVidroMostruario()
	{
		// Equal indices mean the preview already shows the fitted glass, so nothing is written.
		if (paginaVidros != vidroInstalado)
		{
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		}
	}

	public virtual void ChangeCorCarrou()
	{
		// Renderer.materials returns a copy, so the array is written back to apply it.
		panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
	}

	public virtual void PinturaMostruario()
	{
		panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
	}

	public virtual void SairCorMostruario()
	{
		// For example, after previewing cores[3] with nothing fitted, slot 0 returns to the
		// captured original; with pinturaInstalada 2 it becomes cores[2].
		if (pinturaInstalada == 99)
		{
			panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = pinturaOriginalMaterial;
			panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
		}
		else
		{
			panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[pinturaInstalada];
			panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
		}
	}

	public virtual void ForcaVidroEscuro()
	{
		vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[0] = materiaisVidros[8];
		janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
	}

	/// <summary>
	/// Writes the fitted glass with no index check, for example undoing ForcaVidroEscuro.
	/// </summary>
	public virtual void RetornaVidro()
	{
		vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[0] = materiaisVidros[vidroInstalado];
		janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
	}
}
