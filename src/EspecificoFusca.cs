/*
 * Lets a car's body paint and window glass be previewed and reverted by swapping entries in each
 * part's MeshRenderer material array. Callers set the page indices (paginaCores, paginaVidros) and
 * the installed indices (pinturaInstalada, vidroInstalado), then call a change method to preview a
 * choice and a leave method to roll back to what is installed. Every swap reads the renderer's
 * materials array, changes one or two slots, and assigns the whole array back. Start must run
 * first: it captures the original paint and finds the options object that the glass methods read.
 * When interiors are disabled in that options object, Start forces the glass to
 * materiaisVidros[8].
 */
using UnityEngine;

[System.Serializable]
public class EspecificoFusca : MonoBehaviour {
	

	/// <summary>
	/// Window objects, addressed by fixed positions 0 to 6, so at least seven entries are needed;
	/// the material slot replaced differs per window (slot 0 for 0, 1, 3 and 5, slot 1 for 2, 4 and
	/// 6), so each of those renderers must have enough slots.
	/// </summary>
	public GameObject[] janelas;
	/// <summary>
	/// Glass palette indexed by paginaVidros and vidroInstalado; ForcaVidroEscuro also reads index
	/// 8, so the array needs at least nine entries.
	/// </summary>
	public Material[] materiaisVidros;
	/// <summary>
	/// Scratch copy of one window renderer's materials array, reused by every glass method and
	/// overwritten on each window step.
	/// </summary>
	private Material[] vidrosMaterials;
	/// <summary>
	/// Paint palette indexed by paginaCores for previews and by pinturaInstalada for restores.
	/// </summary>
	public Material[] cores;
	/// <summary>
	/// Index into cores of the paint being previewed; it is not range-checked, so it must lie in
	/// 0..cores.Length-1.
	/// </summary>
	public int paginaCores;
	/// <summary>
	/// Index into materiaisVidros of the glass being previewed; SairVidroMostruario compares it
	/// with vidroInstalado to decide whether to restore.
	/// </summary>
	public int paginaVidros;
	/// <summary>
	/// Index into materiaisVidros of the glass treated as installed, used whenever glass is
	/// restored.
	/// </summary>
	public int vidroInstalado;
	/// <summary>
	/// Filled in Start with the material found in slot 0 of panels[0], and written back to every
	/// panel slot when no paint from cores is installed.
	/// </summary>
	public Material pinturaOriginalMaterial;
	public int pinturaMostruario;
	/// <summary>
	/// Body panel objects, addressed by fixed positions 0 to 20, so at least twenty-one entries are
	/// needed. Panels 4 and 5 are painted in slot 1, panels 19 and 20 in slots 0 and 3, and all the
	/// others in slot 0.
	/// </summary>
	public GameObject[] panels;
	/// <summary>
	/// Index into cores of the installed paint, with 99 used as a marker for the original factory
	/// paint. SairCorMostruario branches on it, so any value other than 99 must be a valid cores
	/// index.
	/// </summary>
	public int pinturaInstalada;
	/// <summary>
	/// Scratch copy of one panel renderer's materials array, shared by Start and all paint methods.
	/// </summary>
	private Material[] panelsMaterials;
	/// <summary>
	/// Options object located by name in Start; its Opcoes component's interioresHabilitado flag is
	/// read in Start and in ChangeCorVidrou.
	/// </summary>
	public GameObject gerenciadorDeOpcoes;

	/// <summary>
	/// Sets the marker value 99 so the object starts out meaning original paint before Start runs.
	/// </summary>
	public EspecificoFusca ()
	{
		pinturaInstalada = 99;
	}
	
	//Use this for initialization
	public virtual void Start (){
			// Resets the marker here as well, so a value serialized into the field (for example
			// from the inspector) does not survive into play and SairCorMostruario restores the
			// original paint until another value is assigned.
			pinturaInstalada = 99;
			// In Unity, reading materials gives this renderer its own material instances and
			// returns them as a new array. Slot 0 of panels[0] is taken as the factory paint
			// before any preview can overwrite it, so Start must run before any paint method.
			panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
			pinturaOriginalMaterial = panelsMaterials[0];
			// GameObject.Find returns null when no active object has this name, and the next line
			// would then throw a NullReferenceException.
			gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
			// With interiors off, dark glass is applied once at startup; ChangeCorVidrou then
			// refuses further glass previews, so the dark glass stays until SairVidroMostruario or
			// RetornaVidro changes it.
			if (gerenciadorDeOpcoes.GetComponent<Opcoes>().interioresHabilitado == false)
			{
				ForcaVidroEscuro();
			}
		
	}
	
	//Update is called once per frame
	public virtual void Update (){
	

	}

	/// <summary>
	/// Applies materiaisVidros[paginaVidros] to all seven windows as a preview without changing
	/// vidroInstalado. Each window repeats the same read, modify, assign pattern, because editing
	/// the array returned by materials does not affect the renderer until the array is assigned
	/// back.
	/// </summary>
	public virtual void ChangeCorVidrou (){ 
		// The method does nothing when interiors are off.
		if (gerenciadorDeOpcoes.GetComponent<Opcoes>().interioresHabilitado)
		{
			// Window 0 takes the glass in slot 0; the other slots, such as a frame or trim, keep
			// their materials because the rest of the copied array is written back unchanged.
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[paginaVidros];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[paginaVidros];
			janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
			// Window 2 takes the glass in slot 1 rather than 0, as do windows 4 and 6; changing
			// these indices would paint the wrong submesh.
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[paginaVidros];
			janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[4].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			janelas[4].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[5].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[paginaVidros];
			janelas[5].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[6].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			janelas[6].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		}
	}

	/// <summary>
	/// Ends a glass preview by putting materiaisVidros[vidroInstalado] back on every window. If the
	/// previewed page equals the installed one, for example both 3, nothing is written, because a
	/// preview of page 3 already shows the installed glass.
	/// </summary>
	public virtual void SairVidroMostruario (){
		if (paginaVidros != vidroInstalado)
		{
			// The same window-to-slot mapping as ChangeCorVidrou is used, so a preview and its
			// rollback always touch identical slots.
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[4].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[4].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[5].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			janelas[5].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[6].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[6].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		}

	}
	
	/// <summary>
	/// Writes cores[paginaCores] into the paint slots of all twenty-one panels. Its body matches
	/// PinturaMostruario step for step. pinturaInstalada is left as it is, and SairCorMostruario
	/// reads it later to decide what to restore.
	/// </summary>
	public virtual void ChangeCorCarrou (){
			// Each panel follows the same pattern: copy the materials array, replace the paint
			// slot, and assign the array back so the renderer picks up the change.
			panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[1].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[1].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[2].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[2].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[3].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
			// Panels 4 and 5 hold their paint in slot 1, so slot 0 on these meshes keeps its own
			// material.
			panelsMaterials[1] = cores[paginaCores];
			panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
			panelsMaterials[1] = cores[paginaCores];
			panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[8].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[9].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[9].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[10].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[10].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[11].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[11].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[12].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[12].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[13].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[13].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[14].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[14].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[15].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[15].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[16].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[16].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[17].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[17].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[18].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[18].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[19].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			// Panels 19 and 20 carry paint in two slots, 0 and 3, so their renderers need at least
			// four materials; both slots get the same color.
			panelsMaterials[3] = cores[paginaCores];
			panels[19].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[20].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panelsMaterials[3] = cores[paginaCores];
			panels[20].GetComponent<MeshRenderer>().materials = panelsMaterials;
	}

	/// <summary>
	/// Shows cores[paginaCores] on the body as a showroom preview. It reads no other state, so
	/// calling it twice with the same page gives the same result, and SairCorMostruario undoes it.
	/// </summary>
	public virtual void PinturaMostruario (){
			panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[1].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[1].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[2].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[2].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[3].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
			// The slot choices match ChangeCorCarrou exactly (slot 1 for panels 4 and 5, slots 0
			// and 3 for panels 19 and 20), so SairCorMostruario can undo either method with one
			// mapping.
			panelsMaterials[1] = cores[paginaCores];
			panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
			panelsMaterials[1] = cores[paginaCores];
			panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[8].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[9].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[9].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[10].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[10].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[11].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[11].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[12].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[12].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[13].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[13].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[14].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[14].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[15].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[15].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[16].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[16].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[17].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[17].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[18].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[18].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[19].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panelsMaterials[3] = cores[paginaCores];
			panels[19].GetComponent<MeshRenderer>().materials = panelsMaterials;
			panelsMaterials = panels[20].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panelsMaterials[3] = cores[paginaCores];
			panels[20].GetComponent<MeshRenderer>().materials = panelsMaterials;
	}

	/// <summary>
	/// Ends a paint preview by repainting every panel slot that the preview methods touch. The 99
	/// marker selects the material captured in Start; any other value is used directly as a cores
	/// index. For example, pinturaInstalada = 2 writes cores[2] into all twenty-three slots across
	/// the twenty-one panels.
	/// </summary>
	public virtual void SairCorMostruario (){
			if (pinturaInstalada == 99)
			{
				// Original-paint branch: the single material captured from panels[0] slot 0 is
				// written into every slot, including slot 1 of panels 4 and 5 and slot 3 of panels
				// 19 and 20.
				panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[1].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[1].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[2].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[2].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[3].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = pinturaOriginalMaterial;
				panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = pinturaOriginalMaterial;
				panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[8].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[9].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[9].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[10].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[10].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[11].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[11].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[12].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[12].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[13].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[13].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[14].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[14].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[15].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[15].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[16].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[16].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[17].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[17].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[18].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[18].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[19].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panelsMaterials[3] = pinturaOriginalMaterial;
				panels[19].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[20].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panelsMaterials[3] = pinturaOriginalMaterial;
				panels[20].GetComponent<MeshRenderer>().materials = panelsMaterials;
			}
			else
			{
				// Installed-paint branch: cores is not range-checked here, so a pinturaInstalada
				// value other than 99 that lies outside the array throws IndexOutOfRangeException
				// before any panel is changed.
				panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[1].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[1].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[2].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[2].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[3].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = cores[pinturaInstalada];
				panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
				panelsMaterials[1] = cores[pinturaInstalada];
				panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[8].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[9].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[9].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[10].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[10].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[11].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[11].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[12].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[12].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[13].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[13].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[14].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[14].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[15].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[15].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[16].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[16].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[17].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[17].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[18].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[18].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[19].GetComponent<MeshRenderer>().materials;
				// Both paint slots of panel 19, and of panel 20 below, receive the installed
				// color, matching what the preview methods set.
				panelsMaterials[0] = cores[pinturaInstalada];
				panelsMaterials[3] = cores[pinturaInstalada];
				panels[19].GetComponent<MeshRenderer>().materials = panelsMaterials;
				panelsMaterials = panels[20].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panelsMaterials[3] = cores[pinturaInstalada];
				panels[20].GetComponent<MeshRenderer>().materials = panelsMaterials;

			}
	}
	/// <summary>
	/// Puts materiaisVidros[8] on all seven windows, whatever paginaVidros or vidroInstalado hold.
	/// Start calls it when interiors are disabled. Neither vidroInstalado nor paginaVidros changes,
	/// so RetornaVidro or SairVidroMostruario can later bring back the installed glass.
	/// </summary>
	public virtual void ForcaVidroEscuro (){ 
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			// Index 8 is a fixed palette position; if materiaisVidros has fewer than nine entries,
			// this line throws before window 0 is updated.
			vidrosMaterials[0] = materiaisVidros[8];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[8];
			janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[8];
			janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[8];
			janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[4].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[8];
			janelas[4].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[5].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[8];
			janelas[5].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[6].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[8];
			janelas[6].GetComponent<MeshRenderer>().materials = vidrosMaterials;
	}
	
	/// <summary>
	/// Applies materiaisVidros[vidroInstalado] to all windows unconditionally. Unlike
	/// SairVidroMostruario it does not compare with paginaVidros, so it also restores glass after
	/// ForcaVidroEscuro or any other direct change.
	/// </summary>
	public virtual void RetornaVidro (){
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			// The slot pattern is the same as in the other glass methods: slot 0 for windows 0, 1,
			// 3 and 5, slot 1 for windows 2, 4 and 6.
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[4].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[4].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[5].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[0] = materiaisVidros[vidroInstalado];
			janelas[5].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			vidrosMaterials = janelas[6].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[6].GetComponent<MeshRenderer>().materials = vidrosMaterials;
	}

}
