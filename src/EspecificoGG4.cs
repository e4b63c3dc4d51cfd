/*
 * Swaps materials on a set of body panels and windows to preview paint and glass choices and to
 * put back what is installed. Start records the first panel's starting paint material and, when
 * the Opcoes component on the GerenciadorDeOpcoes object has interioresHabilitado false, forces
 * glass index 8. ChangeCorCarrou and PinturaMostruario put cores[paginaCores] on a fixed slot of
 * each of twelve panels, and ChangeCorVidrou puts materiaisVidros[paginaVidros] on five windows.
 * SairCorMostruario, SairVidroMostruario and RetornaVidro restore the installed paint or glass.
 * Every change reads a renderer's material array into a shared scratch field, replaces slots, and
 * assigns the array back.
 */
using UnityEngine;

public class EspecificoGg4 : MonoBehaviour
{
	/// <summary>
	/// Window objects. Elements 0 to 3 take glass in material slot 1 and element 4 in slot 4, so at
	/// least five entries with MeshRenderers are needed.
	/// </summary>
	public GameObject[] janelas;
	/// <summary>
	/// Glass choices indexed by paginaVidros, vidroInstalado and the fixed index 8, so at least
	/// nine entries are needed.
	/// </summary>
	public Material[] materiaisVidros;
	/// <summary>
	/// Scratch array shared by the glass methods. Each method overwrites it before use, so it
	/// carries no state between calls.
	/// </summary>
	Material[] vidrosMaterials;
	/// <summary>
	/// Paint choices, indexed by paginaCores for previews and by pinturaInstalada for restoring.
	/// </summary>
	public Material[] cores;
	/// <summary>
	/// Index into cores read by ChangeCorCarrou and PinturaMostruario; a value outside the array
	/// throws IndexOutOfRangeException.
	/// </summary>
	public int paginaCores;
	/// <summary>
	/// Index into materiaisVidros used by ChangeCorVidrou, and compared with vidroInstalado by
	/// SairVidroMostruario.
	/// </summary>
	public int paginaVidros;
	/// <summary>
	/// Index into materiaisVidros of the glass put back by SairVidroMostruario and RetornaVidro; no
	/// method here changes it.
	/// </summary>
	public int vidroInstalado;
	/// <summary>
	/// Replaced in Start with slot 0 of panels[0], so an Inspector value is not kept.
	/// SairCorMostruario uses it when pinturaInstalada is 99.
	/// </summary>
	public Material pinturaOriginalMaterial;
	/// <summary>
	/// Compared with pinturaInstalada in SairCorMostruario; when the two are equal, leaving the
	/// preview changes nothing.
	/// </summary>
	public int pinturaMostruario;
	/// <summary>
	/// Twelve body panels are addressed, each at its own material slot; panels[8] needs at least
	/// seven slots and panels[11] at least five.
	/// </summary>
	public GameObject[] panels;
	/// <summary>
	/// 99 marks that no entry from cores is installed, which sends SairCorMostruario to the
	/// original material. Start sets it to 99 again, so an Inspector value is not kept.
	/// </summary>
	public int pinturaInstalada = 99;
	/// <summary>
	/// Found by name in Start, so an Inspector value is replaced; its Opcoes component decides
	/// whether glass may change.
	/// </summary>
	public GameObject gerenciadorDeOpcoes;
	
	/// <summary>
	/// Scratch array for panel edits, also used in Start to read the starting paint.
	/// </summary>
	Material[] panelsMaterials;
	
	public virtual void Start ()
	{
		pinturaInstalada = 99;
		// Reading the materials here, before any paint method runs, captures the panel's starting
		// slot 0. Start has to run first, or the restore path in SairCorMostruario uses whatever
		// pinturaOriginalMaterial held before.
		panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
		pinturaOriginalMaterial = panelsMaterials[0];
		// GameObject.Find returns null when no active object has this name, and the next line
		// would then throw.
		gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
		// With interiors disabled the windows get glass 8 at startup, and ChangeCorVidrou will not
		// change them afterwards.
		if((gerenciadorDeOpcoes.GetComponent<Opcoes>().interioresHabilitado) == false)ForcaVidroEscuro();
	}
	
	public virtual void Update ()
	{
		
	}
	
	/// <summary>
	/// Previews materiaisVidros[paginaVidros] on all five windows without updating vidroInstalado,
	/// so SairVidroMostruario or RetornaVidro can undo it. While interioresHabilitado is false the
	/// windows are left as they are.
	/// </summary>
	public virtual void ChangeCorVidrou() {
		if((gerenciadorDeOpcoes.GetComponent<Opcoes>().interioresHabilitado) == true) {
			// The renderer's array is edited and then assigned back, because Unity applies changes
			// to the materials array only through its setter.
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[4].GetComponent<MeshRenderer>().materials;
			// The fifth window keeps its glass in slot 4 rather than slot 1. This layout repeats
			// in SairVidroMostruario, ForcaVidroEscuro and RetornaVidro, so a change must reach
			// all four methods.
			vidrosMaterials[4] = materiaisVidros[paginaVidros];
			janelas[4].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		}
	}
	
	/// <summary>
	/// Restores materiaisVidros[vidroInstalado] only when the preview differs. For example,
	/// paginaVidros 3 with vidroInstalado 0 rewrites all five windows, while 0 and 0 skips the
	/// work. Unlike ChangeCorVidrou, it does not check interioresHabilitado.
	/// </summary>
	public virtual void SairVidroMostruario() {
		if(paginaVidros != vidroInstalado) {
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[4].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[4] = materiaisVidros[vidroInstalado];
			janelas[4].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		}
	}
	
	/// <summary>
	/// Applies cores[paginaCores] to each panel's paint slot without recording it in
	/// pinturaInstalada. Its body matches PinturaMostruario line for line.
	/// </summary>
	public virtual void ChangeCorCarrou() {
		panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
		// Slot map: panels 0, 2, 3 and 7 use slot 0; panels 1, 5 and 6 use slot 1; panel 4 uses
		// slot 2; panel 8 uses slot 6; panel 9 uses slots 0 and 3; panel 10 uses slot 3; panel 11
		// uses slot 4. PinturaMostruario and both branches of SairCorMostruario repeat this map,
		// so an edit must reach all four.
		panelsMaterials[0] = cores[paginaCores];
		panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[1].GetComponent<MeshRenderer>().materials;
		panelsMaterials[1] = cores[paginaCores];
		panels[1].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[2].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[2].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[3].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
		panelsMaterials[2] = cores[paginaCores];
		panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
		panelsMaterials[1] = cores[paginaCores];
		panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
		panelsMaterials[1] = cores[paginaCores];
		panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
		panelsMaterials[6] = cores[paginaCores];
		panels[8].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[9].GetComponent<MeshRenderer>().materials;
		// Panel 9 is the only panel painted in two slots.
		panelsMaterials[0] = cores[paginaCores];
		panelsMaterials[3] = cores[paginaCores];
		panels[9].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[10].GetComponent<MeshRenderer>().materials;
		panelsMaterials[3] = cores[paginaCores];
		panels[10].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[11].GetComponent<MeshRenderer>().materials;
		panelsMaterials[4] = cores[paginaCores];
		panels[11].GetComponent<MeshRenderer>().materials = panelsMaterials;
	}
	
	/// <summary>
	/// Shows cores[paginaCores] on the panels as a preview, using the same slots as
	/// ChangeCorCarrou; SairCorMostruario reverts it.
	/// </summary>
	public virtual void PinturaMostruario() {
		panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[1].GetComponent<MeshRenderer>().materials;
		panelsMaterials[1] = cores[paginaCores];
		panels[1].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[2].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[2].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[3].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
		panelsMaterials[2] = cores[paginaCores];
		panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
		panelsMaterials[1] = cores[paginaCores];
		panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
		panelsMaterials[1] = cores[paginaCores];
		panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
		panelsMaterials[6] = cores[paginaCores];
		panels[8].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[9].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panelsMaterials[3] = cores[paginaCores];
		panels[9].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[10].GetComponent<MeshRenderer>().materials;
		panelsMaterials[3] = cores[paginaCores];
		panels[10].GetComponent<MeshRenderer>().materials = panelsMaterials;
		panelsMaterials = panels[11].GetComponent<MeshRenderer>().materials;
		panelsMaterials[4] = cores[paginaCores];
		panels[11].GetComponent<MeshRenderer>().materials = panelsMaterials;
	}
	
	/// <summary>
	/// Reverts a paint preview. The else pairs with the inner if, so it runs only when
	/// pinturaInstalada differs from pinturaMostruario and is not 99. Example: pinturaInstalada 99
	/// with pinturaMostruario 4 restores pinturaOriginalMaterial, pinturaInstalada 2 with
	/// pinturaMostruario 4 applies cores[2], and both at 4 leaves the panels untouched.
	/// </summary>
	public virtual void SairCorMostruario() {
		if(pinturaInstalada != pinturaMostruario) if(pinturaInstalada == 99) {
				panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
				// This is the material captured in Start, used while no entry from cores is
				// installed.
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[1].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = pinturaOriginalMaterial;
				panels[1].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[2].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[2].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[3].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
				panelsMaterials[2] = pinturaOriginalMaterial;
				panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = pinturaOriginalMaterial;
				panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = pinturaOriginalMaterial;
				panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
				panelsMaterials[6] = pinturaOriginalMaterial;
				panels[8].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[9].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panelsMaterials[3] = pinturaOriginalMaterial;
				panels[9].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[10].GetComponent<MeshRenderer>().materials;
				panelsMaterials[3] = pinturaOriginalMaterial;
				panels[10].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[11].GetComponent<MeshRenderer>().materials;
				panelsMaterials[4] = pinturaOriginalMaterial;
				panels[11].GetComponent<MeshRenderer>().materials = panelsMaterials;
			} else {
				panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
				// pinturaInstalada must be a valid index into cores here. A cores entry at index
				// 99 can never be restored, since 99 takes the other branch.
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[1].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = cores[pinturaInstalada];
				panels[1].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[2].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[2].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[3].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
				panelsMaterials[2] = cores[pinturaInstalada];
				panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = cores[pinturaInstalada];
				panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = cores[pinturaInstalada];
				panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
				panelsMaterials[6] = cores[pinturaInstalada];
				panels[8].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[9].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panelsMaterials[3] = cores[pinturaInstalada];
				panels[9].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[10].GetComponent<MeshRenderer>().materials;
				panelsMaterials[3] = cores[pinturaInstalada];
				panels[10].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[11].GetComponent<MeshRenderer>().materials;
				panelsMaterials[4] = cores[pinturaInstalada];
				panels[11].GetComponent<MeshRenderer>().materials = panelsMaterials;
			}
	}
	
	/// <summary>
	/// Puts materiaisVidros[8] on all five windows regardless of paginaVidros or vidroInstalado,
	/// which both stay unchanged. Start calls it when interiors are disabled.
	/// </summary>
	public virtual void ForcaVidroEscuro() {
		vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[8];
		janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[8];
		janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[8];
		janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[8];
		janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		vidrosMaterials = janelas[4].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[4] = materiaisVidros[8];
		janelas[4].GetComponent<MeshRenderer>().materials = vidrosMaterials;
	}
	
	/// <summary>
	/// Puts materiaisVidros[vidroInstalado] back on every window with no check, unlike
	/// SairVidroMostruario, which skips the work when paginaVidros already matches. This also
	/// replaces the glass set by ForcaVidroEscuro.
	/// </summary>
	public virtual void RetornaVidro() {
		vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[vidroInstalado];
		janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[vidroInstalado];
		janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[vidroInstalado];
		janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[vidroInstalado];
		janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		vidrosMaterials = janelas[4].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[4] = materiaisVidros[vidroInstalado];
		janelas[4].GetComponent<MeshRenderer>().materials = vidrosMaterials;
	}
}
