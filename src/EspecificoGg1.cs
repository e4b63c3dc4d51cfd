/*
 * Swaps materials on a car's body panels and window meshes so that a paint or glass option can be
 * previewed and then reverted to the installed one. Every change reads a renderer's materials
 * array, replaces one fixed slot on each mesh, and assigns the array back. The slot numbers for
 * panels[0..8] and janelas[0..3] are repeated in each method and must agree across them. Start
 * must run first: it saves the factory paint from panels[0] and, when the Opcoes component on the
 * object named GerenciadorDeOpcoes has interiors off, forces glass entry 1 onto the windows. Paint
 * previews use cores[paginaCores] and are undone by SairCorMostruario from pinturaInstalada, where
 * 99 stands for the saved factory paint; glass previews use materiaisVidros[paginaVidros] and are
 * undone from vidroInstalado.
 */
using UnityEngine;

[System.Serializable]
public class EspecificoGg1 : MonoBehaviour
{
	/// <summary>
	/// The four window objects. Indexes 0 to 3 are written, each at its own slot (3, 4, 3 and 5),
	/// so each renderer needs at least that many material slots.
	/// </summary>
	public GameObject[] janelas;
	/// <summary>
	/// Glass choices, indexed by paginaVidros, by vidroInstalado and by the fixed index 1 that
	/// ForcaVidroEscuro uses, so it needs at least two entries.
	/// </summary>
	public Material[] materiaisVidros;
	/// <summary>
	/// Scratch copy of one window renderer's materials. It is refilled before each write and holds
	/// no state between calls.
	/// </summary>
	Material[] vidrosMaterials;
	/// <summary>
	/// Paint choices, indexed by paginaCores for previews and by pinturaInstalada for restoring.
	/// </summary>
	public Material[] cores;
	/// <summary>
	/// Index into cores of the paint being previewed. This class only reads it, and a value outside
	/// cores makes the paint methods throw IndexOutOfRangeException.
	/// </summary>
	public int paginaCores;
	/// <summary>
	/// Index into materiaisVidros of the glass being previewed. It is read by ChangeCorVidrou and
	/// compared with vidroInstalado by SairVidroMostruario.
	/// </summary>
	public int paginaVidros;
	/// <summary>
	/// Index into materiaisVidros of the installed glass, which SairVidroMostruario and
	/// RetornaVidro write back onto the windows.
	/// </summary>
	public int vidroInstalado;
	/// <summary>
	/// Factory paint saved in Start. When pinturaInstalada is 99, SairCorMostruario puts this one
	/// material into every painted slot of all nine panels.
	/// </summary>
	public Material pinturaOriginalMaterial;
	public int pinturaMostruario;
	/// <summary>
	/// Body panel objects. Indexes 0 to 8 are painted, so the array needs at least nine entries,
	/// each with a MeshRenderer.
	/// </summary>
	public GameObject[] panels;
	/// <summary>
	/// Index into cores of the installed paint, or 99 for the factory paint. Because 99 is the
	/// sentinel, cores[99] can never be restored as an installed paint.
	/// </summary>
	public int pinturaInstalada;

	/// <summary>
	/// Found by name in Start. ChangeCorVidrou reads its Opcoes on every call, so a change to
	/// interioresHabilitado takes effect on the next call.
	/// </summary>
	public GameObject gerenciadorDeOpcoes;
	/// <summary>
	/// Scratch copy of one panel renderer's materials, reused by Start and by every paint method.
	/// </summary>
	Material[] panelsMaterials;

	/// <summary>
	/// Sets the sentinel so that a new instance starts with the factory paint as its installed
	/// paint.
	/// </summary>
	public EspecificoGg1()
	{
		pinturaInstalada = 99;
	}

	public virtual void Start()
	{
		// Unity applies serialized field values after the constructor runs, so an inspector value
		// could replace the constructor's 99. Resetting it here makes the factory paint the
		// installed state when play starts.
		pinturaInstalada = 99;
		// Slot 1 of panels[0] is the slot the paint methods overwrite, so it is read here before
		// anything repaints and kept as the factory paint that SairCorMostruario restores.
		// This reads the per-renderer material array. Unity instantiates those materials, so the
		// saved reference is the renderer's own instance of the factory paint.
		panelsMaterials = ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
		pinturaOriginalMaterial = panelsMaterials[1];
		// GameObject.Find returns null when no active object has this name, and the next line
		// would then throw NullReferenceException.
		gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
		// With interiors off, the windows get materiaisVidros[1] at startup, and ChangeCorVidrou
		// will not replace it with previews.
		if (!((Opcoes)gerenciadorDeOpcoes.GetComponent(typeof(Opcoes))).interioresHabilitado)
		{
			ForcaVidroEscuro();
		}
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Previews materiaisVidros[paginaVidros] on all four windows, but only while interiors are
	/// enabled; otherwise it writes nothing.
	/// </summary>
	public virtual void ChangeCorVidrou()
	{
		if (((Opcoes)gerenciadorDeOpcoes.GetComponent(typeof(Opcoes))).interioresHabilitado)
		{
			// Unity's materials getter returns a copy of the array, so changing an element does
			// nothing until the array is assigned back two lines down. Each window gets its own
			// read, set and assign round.
			vidrosMaterials = ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
			// The glass sits in a different slot on each mesh: 3 here, 4 on janelas[1], 3 on
			// janelas[2] and 5 on janelas[3]. SairVidroMostruario, ForcaVidroEscuro and
			// RetornaVidro use the same map.
			vidrosMaterials[3] = materiaisVidros[paginaVidros];
			((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
			vidrosMaterials = ((MeshRenderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[4] = materiaisVidros[paginaVidros];
			((MeshRenderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
			vidrosMaterials = ((MeshRenderer)janelas[2].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[3] = materiaisVidros[paginaVidros];
			((MeshRenderer)janelas[2].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
			vidrosMaterials = ((MeshRenderer)janelas[3].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[5] = materiaisVidros[paginaVidros];
			((MeshRenderer)janelas[3].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		}
	}

	/// <summary>
	/// Restores the installed glass only when the preview index differs. For example, paginaVidros
	/// 2 and vidroInstalado 0 writes materiaisVidros[0] back. When the two are equal, nothing is
	/// written, whatever the windows currently show.
	/// </summary>
	public virtual void SairVidroMostruario()
	{
		if (paginaVidros != vidroInstalado)
		{
			vidrosMaterials = ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[3] = materiaisVidros[vidroInstalado];
			((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
			vidrosMaterials = ((MeshRenderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[4] = materiaisVidros[vidroInstalado];
			((MeshRenderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
			vidrosMaterials = ((MeshRenderer)janelas[2].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[3] = materiaisVidros[vidroInstalado];
			((MeshRenderer)janelas[2].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
			vidrosMaterials = ((MeshRenderer)janelas[3].GetComponent(typeof(MeshRenderer))).materials;
			vidrosMaterials[5] = materiaisVidros[vidroInstalado];
			((MeshRenderer)janelas[3].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		}
	}

	/// <summary>
	/// Applies cores[paginaCores] to the painted slot of each panel. The slot map is panels[0] slot
	/// 1, panels[1] slot 2, panels[2] slot 3, panels[3] and panels[4] slot 2, panels[5] slots 2 and
	/// 3, and panels[6] to panels[8] slot 1. PinturaMostruario and SairCorMostruario use the same
	/// map.
	/// </summary>
	public virtual void ChangeCorCarrou()
	{
		// Each panel needs a separate read, set and assign round because the getter returns a new
		// array for each renderer.
		panelsMaterials = ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[1] = cores[paginaCores];
		((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[2] = cores[paginaCores];
		((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[2].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[3] = cores[paginaCores];
		((MeshRenderer)panels[2].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[3].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[2] = cores[paginaCores];
		((MeshRenderer)panels[3].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[4].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[2] = cores[paginaCores];
		((MeshRenderer)panels[4].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[2] = cores[paginaCores];
		((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		// panels[5] carries paint in two slots, so it gets a second round. The fresh read already
		// holds the slot 2 change assigned just above.
		panelsMaterials = ((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[3] = cores[paginaCores];
		((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[6].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[1] = cores[paginaCores];
		((MeshRenderer)panels[6].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[7].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[1] = cores[paginaCores];
		((MeshRenderer)panels[7].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[8].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[1] = cores[paginaCores];
		((MeshRenderer)panels[8].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
	}

	/// <summary>
	/// Sets the same slots to the same material as ChangeCorCarrou. Neither method changes
	/// pinturaInstalada, so SairCorMostruario reverts either one.
	/// </summary>
	public virtual void PinturaMostruario()
	{
		panelsMaterials = ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[1] = cores[paginaCores];
		((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[2] = cores[paginaCores];
		((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[2].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[3] = cores[paginaCores];
		((MeshRenderer)panels[2].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[3].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[2] = cores[paginaCores];
		((MeshRenderer)panels[3].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[4].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[2] = cores[paginaCores];
		((MeshRenderer)panels[4].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[2] = cores[paginaCores];
		((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[3] = cores[paginaCores];
		((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[6].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[1] = cores[paginaCores];
		((MeshRenderer)panels[6].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[7].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[1] = cores[paginaCores];
		((MeshRenderer)panels[7].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		panelsMaterials = ((MeshRenderer)panels[8].GetComponent(typeof(MeshRenderer))).materials;
		panelsMaterials[1] = cores[paginaCores];
		((MeshRenderer)panels[8].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
	}

	/// <summary>
	/// Undoes a paint preview by writing the installed paint back into all ten painted slots.
	/// </summary>
	public virtual void SairCorMostruario()
	{
		// A value of 99 selects the factory material saved in Start; any other value is used as an
		// index into cores. For example, pinturaInstalada 3 writes cores[3] into every painted
		// slot.
		if (pinturaInstalada == 99)
		{
			// This branch gives every panel the single material instance read from panels[0] in
			// Start.
			panelsMaterials = ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[1] = pinturaOriginalMaterial;
			((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[2] = pinturaOriginalMaterial;
			((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[2].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[3] = pinturaOriginalMaterial;
			((MeshRenderer)panels[2].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[3].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[2] = pinturaOriginalMaterial;
			((MeshRenderer)panels[3].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[4].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[2] = pinturaOriginalMaterial;
			((MeshRenderer)panels[4].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[2] = pinturaOriginalMaterial;
			((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[3] = pinturaOriginalMaterial;
			((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[6].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[1] = pinturaOriginalMaterial;
			((MeshRenderer)panels[6].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[7].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[1] = pinturaOriginalMaterial;
			((MeshRenderer)panels[7].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[8].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[1] = pinturaOriginalMaterial;
			((MeshRenderer)panels[8].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		}
		else
		{
			// A pinturaInstalada value other than 99 that falls outside cores throws
			// IndexOutOfRangeException on the first panel, before any slot is changed.
			panelsMaterials = ((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[1] = cores[pinturaInstalada];
			((MeshRenderer)panels[0].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[2] = cores[pinturaInstalada];
			((MeshRenderer)panels[1].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[2].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[3] = cores[pinturaInstalada];
			((MeshRenderer)panels[2].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[3].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[2] = cores[pinturaInstalada];
			((MeshRenderer)panels[3].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[4].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[2] = cores[pinturaInstalada];
			((MeshRenderer)panels[4].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[2] = cores[pinturaInstalada];
			((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[3] = cores[pinturaInstalada];
			((MeshRenderer)panels[5].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[6].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[1] = cores[pinturaInstalada];
			((MeshRenderer)panels[6].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[7].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[1] = cores[pinturaInstalada];
			((MeshRenderer)panels[7].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
			panelsMaterials = ((MeshRenderer)panels[8].GetComponent(typeof(MeshRenderer))).materials;
			panelsMaterials[1] = cores[pinturaInstalada];
			((MeshRenderer)panels[8].GetComponent(typeof(MeshRenderer))).materials = panelsMaterials;
		}
	}

	/// <summary>
	/// Puts materiaisVidros[1] into the glass slot of each window, whatever paginaVidros or
	/// vidroInstalado hold. Start calls it when interiors are disabled.
	/// </summary>
	public virtual void ForcaVidroEscuro()
	{
		vidrosMaterials = ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[3] = materiaisVidros[1];
		((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		vidrosMaterials = ((MeshRenderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[4] = materiaisVidros[1];
		((MeshRenderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		vidrosMaterials = ((MeshRenderer)janelas[2].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[3] = materiaisVidros[1];
		((MeshRenderer)janelas[2].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		vidrosMaterials = ((MeshRenderer)janelas[3].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[5] = materiaisVidros[1];
		((MeshRenderer)janelas[3].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
	}

	/// <summary>
	/// Works like SairVidroMostruario but without its check. It always writes
	/// materiaisVidros[vidroInstalado], so it also replaces glass set by ForcaVidroEscuro or a
	/// preview with the same index.
	/// </summary>
	public virtual void RetornaVidro()
	{
		vidrosMaterials = ((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[3] = materiaisVidros[vidroInstalado];
		((MeshRenderer)janelas[0].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		vidrosMaterials = ((MeshRenderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[4] = materiaisVidros[vidroInstalado];
		((MeshRenderer)janelas[1].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		vidrosMaterials = ((MeshRenderer)janelas[2].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[3] = materiaisVidros[vidroInstalado];
		((MeshRenderer)janelas[2].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
		vidrosMaterials = ((MeshRenderer)janelas[3].GetComponent(typeof(MeshRenderer))).materials;
		vidrosMaterials[5] = materiaisVidros[vidroInstalado];
		((MeshRenderer)janelas[3].GetComponent(typeof(MeshRenderer))).materials = vidrosMaterials;
	}
}
