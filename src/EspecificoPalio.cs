/*
 * Swaps materials on a car model's window and body-panel meshes so a user can preview a glass tint
 * or a paint colour and then go back to the installed choice. The preview methods write the
 * material picked by paginaVidros or paginaCores. The exit methods write back the installed choice
 * held in vidroInstalado or pinturaInstalada. Every write copies one renderer's materials array,
 * replaces a single slot, and assigns the array back. Start must run first: it captures the
 * factory paint from panels[0] and finds the options object whose interioresHabilitado flag
 * decides whether glass may change or is forced to one tint.
 */
using UnityEngine;

/// <summary>
/// Fields are filled in the Inspector. janelas needs at least 4 entries and panels at least 12.
/// Each mesh also needs enough material slots for the fixed slot numbers used below: at least 14 on
/// janelas[2] and 10 on panels[8]. Otherwise the indexing throws IndexOutOfRangeException.
/// </summary>
[System.Serializable]
public class EspecificoPalio : MonoBehaviour {/*
Para rodar a cena pula o planeta:
Camera tipo perspectiva (desligar planeta)
Escalar o carro x3
Tirar o planeta */
	
	public GameObject[] janelas;/*0, na ordem: 
	 * L.Traseira
	 * L.esquerdoFixo
	 * L.frentePassageiro
	 * L.Vigiador
	 * pegar vidro_1_158 da janela 3
	 * vidro_1_353 da janela 4*/
	
	public Material[] materiaisVidros;
	/// <summary>
	/// Scratch array reused by every glass method; it holds whichever window's copied materials
	/// were read last and carries no meaning between calls.
	/// </summary>
	private Material[] vidrosMaterials; 
	/*Ordem materiais Vidros:
	0 _Hellix Blue		FIXO
	1 _Black Graf Black	SUBST.
	2 _Trans. Blue		SUBST.
	3 _Trans. Brown		SUBST.
	4 _Trans. Silver		SUBST.
	5 _Hellix Blue		SUBST.
	6 _Silver Graf			SUBST.
	7 _ES1 Blue			SUBST.
	8 _ES3 Grey			SUBST.
	9 _Hellix Brown		SUBST.
	
	numero 158 da janela 3 e numero 353 da janela 4
	substituem o material fixo do index 0 pela escolha do usuario*/
	
	public Material[] cores;
	/*
	 Index
	 0	Ameixa Ultravioleta Metálica
	 1	Amendoa Creme Metálica
	 2	Amendoa Creme Perolizada
	 3	Azul Genova Mica Perolizada
	 4	Azul Piquet Perolizada
	 5	Azul Riviera Mica Perolizada
	 6	Azul Uruguai Perolizada
	 7	Azul Volterra Mica Perolizada
	 8	Bordo Pampa Mica Perolizada
	 9	Bordo Sangria Metálica
	10	Branca Artico Perolizada
	11	Cafe Jacana Metálica
	12	Champanhe Metálica
	13	Cinza Ventania Metálica
	14	Cinza Ventania Perolizada
	15	Laranja Cajung Perolizada
	16	Lima Colibri Perolizada
	17	Marfim Creme Metálica
	18	Marrom Metálica
	19	Marrom Tambor Perolizada
	20	Preta Metálica
	21	Preta Perolizada
	22	Prata Metálica
	23	Verde Amazonas Perolizada
	24	Vermelha Chamonix Perolizada
	25	Vermelho Centauro Metálica
	26	Vinho Ravena Perolizada
	*/
	
	public int paginaCores;	//em qual pag das cores esta (tamanho: 24 cores)
	/// <summary>
	/// Used directly as the index into materiaisVidros for the glass preview, so it must lie
	/// between 0 and materiaisVidros.Length - 1.
	/// </summary>
	public int paginaVidros; //em qual pag dos vidros esta (tamanho: 10 vidros)
	/// <summary>
	/// Index into materiaisVidros of the glass that the exit methods restore; nothing in this class
	/// writes it, so it keeps its Inspector or externally set value.
	/// </summary>
	public int vidroInstalado;
	
	/// <summary>
	/// Public, but Start overwrites it with slot 0 of panels[0], so a value set in the Inspector
	/// does not survive; SairCorMostruario restores it while no custom paint is installed.
	/// </summary>
	public Material pinturaOriginalMaterial;
	public int pinturaMostruario = 0;
	/// <summary>
	/// The list above is 1-based while the code is 0-based, so p[4].material[5] there is panels[3]
	/// slot 4 here, and p[9].material[10] is panels[8] slot 9.
	/// </summary>
	public GameObject[] panels;
	 /*first blender file (Palio__turt_1_-_other_)	12 paineis
			p[1].material[1]
	 		p[2].material[1]
			p[3].material[1]
			p[4].material[5]	
			p[5].material[6]
			p[6].material[1]
			p[7].material[1]
			p[8].material[1]
			p[9].material[10]
			p[10].material[1]
			p[11].material[1]
			p[12].material[1]*/
	
	public int pinturaInstalada = 99;
	/// <summary>
	/// Scratch array for panel edits; Start also uses it to read the factory paint before any
	/// preview changes it.
	/// </summary>
	private Material[] panelsMaterials;
	
	/// <summary>
	/// Replaced by GameObject.Find in Start, so an Inspector value is discarded; if no object with
	/// that name exists, Find returns null and the GetComponent call in Start throws.
	/// </summary>
	public GameObject gerenciadorDeOpcoes; //para acessar se tem ou nao vidros

	// Use this for initialization
	public virtual void Start () {
		// 99 is the sentinel for no custom paint: SairCorMostruario restores the factory material
		// for it instead of using it as an index into cores.
		pinturaInstalada = 99;
		panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
		// Slot 0 of the first panel is taken as the factory paint for every panel, including
		// panels whose paint sits in slot 4, 5 or 9.
		pinturaOriginalMaterial = panelsMaterials[0];
		gerenciadorDeOpcoes = GameObject.Find("GerenciadorDeOpcoes");
		// With interiors disabled the glass is fixed to one tint from the start, and
		// ChangeCorVidrou then leaves it alone.
		if(gerenciadorDeOpcoes.GetComponent<Opcoes>().interioresHabilitado == false)
		{
			// Runs after gerenciadorDeOpcoes is assigned and before any preview, so the forced
			// tint is the starting glass.
			ForcaVidroEscuro();
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Previews the glass at paginaVidros on four window meshes, each at its own slot: janelas[0]
	/// slot 1, janelas[1] slot 3, janelas[2] slot 13 and janelas[3] slot 1. It does not change
	/// vidroInstalado, so the installed choice is still there for the exit methods.
	/// </summary>
	public virtual void ChangeCorVidrou ()
	{
		// The Opcoes component and its flag are read on every call, so a change to
		// interioresHabilitado affects the next call; gerenciadorDeOpcoes must already be set by
		// Start.
		if(gerenciadorDeOpcoes.GetComponent<Opcoes>().interioresHabilitado == true) //caso escolheu equip interiores
		{
			// Renderer.materials returns a copy of the array, so writing into vidrosMaterials
			// changes nothing visible until the array is assigned back to the renderer two lines
			// below.
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			
			vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[3] = materiaisVidros[paginaVidros];
			janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			
			vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[13] = materiaisVidros[paginaVidros];
			janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			
			vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[paginaVidros];
			janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		}
	}

	/// <summary>
	/// Puts vidroInstalado back on the same four slots, but only when the previewed index differs.
	/// For example, paginaVidros 3 with vidroInstalado 0 writes materiaisVidros[0] into all four
	/// slots, while 3 and 3 writes nothing. It does not check interioresHabilitado.
	/// </summary>
	public virtual void SairVidroMostruario(){
		if(paginaVidros != vidroInstalado){
			vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			
			vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[3] = materiaisVidros[vidroInstalado];
			janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			
			vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[13] = materiaisVidros[vidroInstalado];
			janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
			
			vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
			vidrosMaterials[1] = materiaisVidros[vidroInstalado];
			janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		}
	}
	
	/// <summary>
	/// Applies cores[paginaCores] to the paint slot of all 12 panels. Most panels carry paint in
	/// slot 0, but panels[3] uses slot 4, panels[4] slot 5 and panels[8] slot 9. pinturaInstalada
	/// is not updated here.
	/// </summary>
	public virtual void ChangeCorCarrou ()
	{
		panelsMaterials = panels[0].GetComponent<MeshRenderer>().materials;
		// paginaCores indexes cores directly, so it must be between 0 and cores.Length - 1.
		panelsMaterials[0] = cores[paginaCores];
		panels[0].GetComponent<MeshRenderer>().materials = panelsMaterials;
		
		panelsMaterials = panels[1].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[1].GetComponent<MeshRenderer>().materials = panelsMaterials;
		
		panelsMaterials = panels[2].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[2].GetComponent<MeshRenderer>().materials = panelsMaterials;
		
		panelsMaterials = panels[3].GetComponent<MeshRenderer>().materials;
		panelsMaterials[4] = cores[paginaCores];
		panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
		
		panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
		panelsMaterials[5] = cores[paginaCores];
		panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
		
		panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
		
		panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
		
		panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
		panelsMaterials[0] = cores[paginaCores];
		panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
		
		panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
		panelsMaterials[9] = cores[paginaCores];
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
	}
	
	/// <summary>
	/// Performs exactly the same writes as ChangeCorCarrou, slot for slot, and likewise leaves
	/// pinturaInstalada unchanged, so SairCorMostruario can still undo it.
	/// </summary>
	public virtual void PinturaMostruario ()
	{
			// The same copy, replace, assign-back sequence is needed here, because editing the
			// copied array alone would not reach the renderer.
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
			panelsMaterials[4] = cores[paginaCores];
			panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
			
			panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
			panelsMaterials[5] = cores[paginaCores];
			panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
			
			panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
			
			panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
			
			panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
			panelsMaterials[0] = cores[paginaCores];
			panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
			
			panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
			panelsMaterials[9] = cores[paginaCores];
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
	}
	
	/// <summary>
	/// Ends a paint preview by writing the installed paint back into the same 12 slots that the
	/// preview methods use.
	/// </summary>
	public virtual void SairCorMostruario(){
			// Sentinel 99 from Start: every slot receives the factory material captured from
			// panels[0] slot 0, including panels[3] slot 4, panels[4] slot 5 and panels[8] slot 9.
			if(pinturaInstalada == 99){//logo original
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
				panelsMaterials[4] = pinturaOriginalMaterial;
				panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
				panelsMaterials[5] = pinturaOriginalMaterial;
				panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = pinturaOriginalMaterial;
				panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
				panelsMaterials[9] = pinturaOriginalMaterial;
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
			}else{//logo customizada
				// Any other value is an index into cores. For example, pinturaInstalada 4 puts
				// cores[4] into panels[0] slot 0 through panels[8] slot 9, and a value outside the
				// range of cores throws here.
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
				panelsMaterials[4] = cores[pinturaInstalada];
				panels[3].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[4].GetComponent<MeshRenderer>().materials;
				panelsMaterials[5] = cores[pinturaInstalada];
				panels[4].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[5].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[5].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[6].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[6].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[7].GetComponent<MeshRenderer>().materials;
				panelsMaterials[0] = cores[pinturaInstalada];
				panels[7].GetComponent<MeshRenderer>().materials = panelsMaterials;
				
				panelsMaterials = panels[8].GetComponent<MeshRenderer>().materials;
				panelsMaterials[9] = cores[pinturaInstalada];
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
			}
	}

	/// <summary>
	/// Sets the four window slots to materiaisVidros[8], the entry listed at 8 in the order comment
	/// above, whatever paginaVidros or vidroInstalado hold. materiaisVidros must therefore have at
	/// least 9 entries.
	/// </summary>
	public virtual void ForcaVidroEscuro()
	{
		vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
		// Slot numbers match ChangeCorVidrou, so a later preview or restore overwrites exactly the
		// slots set here.
		vidrosMaterials[1] = materiaisVidros[8];
		janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		
		vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[3] = materiaisVidros[8];
		janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		
		vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[13] = materiaisVidros[8];
		janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		
		vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[8];
		janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
	}

	/// <summary>
	/// Writes vidroInstalado back to the four window slots unconditionally, unlike
	/// SairVidroMostruario. It does not check interioresHabilitado, so it also replaces a tint set
	/// by ForcaVidroEscuro.
	/// </summary>
	public virtual void RetornaVidro()
	{

		vidrosMaterials = janelas[0].GetComponent<MeshRenderer>().materials;
		// vidroInstalado indexes materiaisVidros directly and must be between 0 and
		// materiaisVidros.Length - 1.
		vidrosMaterials[1] = materiaisVidros[vidroInstalado];
		janelas[0].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		
		vidrosMaterials = janelas[1].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[3] = materiaisVidros[vidroInstalado];
		janelas[1].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		
		vidrosMaterials = janelas[2].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[13] = materiaisVidros[vidroInstalado];
		janelas[2].GetComponent<MeshRenderer>().materials = vidrosMaterials;
		
		vidrosMaterials = janelas[3].GetComponent<MeshRenderer>().materials;
		vidrosMaterials[1] = materiaisVidros[vidroInstalado];
		janelas[3].GetComponent<MeshRenderer>().materials = vidrosMaterials;
	}
}
