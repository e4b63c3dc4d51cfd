/*
 * Runs the tuning shop for one car. It swaps between seven wheel sets, resizes the installed set
 * in steps, repaints the wheels, and forwards body paint and window tint to a per-model component.
 * One of the model booleans picks that component (EspecificoGg1, EspecificoPalio and so on) in
 * each if/else chain, and it also picks which material slots of the stock wheels take a colour.
 * Each set has a preview method that only shows it and a Habilitar method that installs it; the
 * Instalada flags, per-set step counters and stored radii record what is installed, so
 * SairRodasMostruario and SairCorRodaMostruario can undo a preview. Every resize step changes all
 * four WheelCollider radii and moves the CarDrivetrain torque by 15, and installing with
 * voltarPotencia 1 rebuilds that torque from the Start value. Start must run first, because it
 * caches the stock radius, torque, friction and wheel material and looks up by name the UI objects
 * that the interface methods toggle.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class GerenciadorDeTuning : MonoBehaviour {
		/// <summary>
		/// Rear-left collider radius read at Start. Every Habilitar method first puts all four
		/// colliders back to it, then applies the set's stored radius if it has one.
		/// </summary>
		public float radiusOriginal;
		/// <summary>
		/// Model flags, set in the inspector. Each chain in this class uses the first true flag in
		/// its own order, and the orders differ: ChangeCorCarro tests Palio second, while
		/// ChangeCorRoda tests Uno second. With no flag true, the model-specific calls do nothing,
		/// because no chain has a final else.
		/// </summary>
		public bool Gg1;
		public bool Palio;
		public bool Opala;
		public bool Gg4;
		public bool Uno;
		public bool Fusca;
		public bool Pajero;
		/// <summary>
		/// Tint count taken from the model component. It is the length of that component's
		/// materiaisVidros minus one, so 4 materials give 3 and an empty array gives -1.
		/// AtualizarMateriais fills it.
		/// </summary>
		public int numeroDeInsulFilms;
		/// <summary>
		/// Length of the model component's own cores array, not of the cores field below.
		/// </summary>
		public int numeroDeCores;
		/// <summary>
		/// Wheel colour materials. Previews index them with paginaCores and the bought colour uses
		/// corDaRoda; an index past the end throws.
		/// </summary>
		public Material[] cores;
		/// <summary>
		/// This class only ever writes 99 to it, here and in Start. ChangeCorCarro records the
		/// installed paint on the model component instead.
		/// </summary>
		public int pinturaInstalada=99;
		/// <summary>
		/// Wheel colour index into cores. -1 means no colour has been bought, and
		/// SairCorRodaMostruario then restores materialRodaOriginal and materiaisRodaAntesDoMostruario
		/// instead of indexing cores.
		/// </summary>
		public int corDaRoda;
		public Material[] pinturaOriginal;
		/// <summary>
		/// Paint page that PinturaMostruario passes to the model component as its paginaCores.
		/// </summary>
		public int pinturaMostruario;
		/// <summary>
		/// Stock wheel material that PegarMaterialOriginalRoda captures at Start.
		/// SairCorRodaMostruario writes it back while corDaRoda is still -1.
		/// </summary>
		public Material materialRodaOriginal;
		/// <summary>
		/// Scratch array shared by every colour method. It holds the copy read from one renderer
		/// until that copy is assigned back.
		/// </summary>
		private Material[] materiaisRoda;
		/// <summary>
		/// What each wheel renderer shown under todasAsRodas (the installed aftermarket set) held
		/// before the first CorRodaMostruario with no colour bought. SairCorRodaMostruario puts it
		/// back and empties it.
		/// </summary>
		private Dictionary<MeshRenderer, Material[]> materiaisRodaAntesDoMostruario = new Dictionary<MeshRenderer, Material[]> ();
		/// <summary>
		/// Start replaces any inspector value with a lookup by name. SairVidroMostruario reads the
		/// Opcoes component on this object.
		/// </summary>
		public GameObject gerenciadorDeOpcoes;
		public GameObject enterExit;
		/// <summary>
		/// AtualizarGranaPlayer checks this before use and calls its UserInterface to refresh the
		/// money display.
		/// </summary>
		public GameObject player;
		public GameObject mainCamera;
		/// <summary>
		/// Start replaces this with a lookup of the object named CarTuningCamera.
		/// </summary>
		public GameObject carTuningCamera;
		public CarGUIDisable GUIscript;
		/// <summary>
		/// Records the state of the arrow buttons; EnableSetaUI and DisableSetaUI set it.
		/// </summary>
		public bool setaUIEnabled;
		/// <summary>
		/// Only the rear colliders get the friction changes, but all four get every radius change.
		/// </summary>
		public WheelCollider wheelRLCO;
		public WheelCollider wheelRRCO;
		public WheelCollider wheelFLCO;
		public WheelCollider wheelFRCO;
		/// <summary>
		/// Root that the resize methods and CorRodaMostruario search. Only its active children are
		/// found, so only the set on show is resized or cached.
		/// </summary>
		public GameObject todasAsRodas;
        /// <summary>
        /// Stock wheels, whose renderers the colour methods read. The rear copy below is switched
        /// on only by HabilitarRodasOriginais and RodasOriginaisMostruario.
        /// </summary>
        public GameObject rodasOriginais;
        public GameObject rodasOriginaisTraseiras;
        public GameObject rodas1;
		public GameObject rodas5;
		public GameObject rodas8;
		public GameObject rodasBB;
		public GameObject rodas9;
		public GameObject rodasBBCH;
		/// <summary>
		/// Preview flags. Each preview method sets its own flag and, except Rodas9Mostruario,
		/// clears the other six. Installing a set clears that set's flag.
		/// </summary>
		public bool rodasOriginaisMostruario;
		public bool rodas1Mostruario;
		public bool rodas5Mostruario;
		public bool rodas8Mostruario;
		public bool rodasBBMostruario;
		public bool rodas9Mostruario;
		public bool rodasbbCHMostruario;
		/// <summary>
		/// Rear-left sideways asymptote read at Start. Every Habilitar method writes it back to
		/// both rear colliders, and so do most preview methods.
		/// </summary>
		private float sidewaysAsymptoteOriginal;
		private float suspensionDistanceOriginal;
		/// <summary>
		/// The UI objects below are found by name in Start and stay null if no active object has
		/// that name.
		/// </summary>
		private GameObject botaoInstalar;
		private GameObject interfaceGeralTuning;
		private Component[] interfaceGeralComponents;
		private GameObject interfaceRodas;
		private Component[] interfaceRodasComponents;
		private GameObject interfaceGeralRodas;
		private bool interfaceRodasHabilitada;
		private bool interfaceAroHabilitada;
		private Component[] aroRodaComponents;
		private GameObject interfaceGeralAro;
		private GameObject proxRoda;
		private GameObject voltaRoda;
		private GameObject corDoVidroUI;
		private GameObject corDoCarroUI;
		private GameObject corDaRodaUI;
		private GameObject mensagem;
		/// <summary>
		/// Engine torque at Start, cast to int. PotenciaOriginal measures every reset from this
		/// value.
		/// </summary>
		private int potenciaOriginal;
		public bool dragWheelInstalada;
		/// <summary>
		/// Installed-set flags. Each Habilitar method sets its own flag and clears the other six,
		/// so after any of them runs exactly one is true. Start marks the stock wheels installed.
		/// </summary>
		public bool rodas1Instalada;
		public bool rodas5Instalada;
		public bool rodas8Instalada;
		public bool rodasBBInstalada;
		public bool rodas9Instalada;
		public bool rodasBBCHInstalada;
        public bool rodasOriginaisInstalada;
        /// <summary>
        /// Resize steps taken by each set, starting at 0. The limits are: stock -1..1, rodas1
        /// -3..5, rodas5 -2..4, rodas8 -3..5, rodas9 -1..6, rodasBB -1..5, rodasBBCH -1..5.
        /// </summary>
        private int rodasOriginaisScalePoints;
		private int rodas1ScalePoints;
		private int rodas5ScalePoints;
		private int rodas8ScalePoints;
		private int rodasBBScalePoints;
		private int rodas9ScalePoints;
		private int rodasBBCHScalePoints;
        /// <summary>
        /// Collider radius each set had after its last resize step. A value of 0 means the set was
        /// never resized; installing it then leaves radiusOriginal, and previewing it leaves
        /// whatever radius the colliders already have.
        /// </summary>
        private float rodasOriginaisRadius;
		private float rodas1Radius;
		private float rodas5Radius;
		private float rodas8Radius;
		private float rodas9Radius;
		private float rodasBBRadius;
		private float rodasBBCHRadius;
		private bool interfaceTuningHabilitada;
		/// <summary>
		/// Colour page being previewed. CorRodaMostruario paints with it, and SairCorRodaMostruario
		/// compares it with corDaRoda.
		/// </summary>
		public int paginaCores;
		public int pagina;
		public int paginaRodas;
		public int paginaVidros;
		/// <summary>
		/// Read only in Start. When it is false, the tuning, wheel and rim panels start hidden.
		/// </summary>
		public bool emTuning;
		public bool alterouPagina;
		/// <summary>
		/// Tint page last bought. ChangeCorVidro sets it, and RetornaVidro copies it to the model
		/// component.
		/// </summary>
		public int vidroInstalado;
		public int vidroMostruario;
		private bool vidrosEscurosUIEnabled;
		private bool corDoCarroUIEnabled;
		private bool corDaRodaUIEnabled;
		private GameObject aumentaAro;
		private GameObject diminuiAro;
		private GameObject instaladaUI;
		/// <summary>
		/// Holds the component arrays fetched by the resize and colour methods.
		/// </summary>
		private Component[] rodas;
	/// <summary>
	/// Caches the stock values before anything can change them: the rear-left radius, the torque,
	/// the suspension distance and the sideways asymptote. It then looks up the UI objects by name.
	/// </summary>
	public virtual void Start () {
		// -1 marks that no wheel colour has been bought yet.
		corDaRoda = -1;
		radiusOriginal = wheelRLCO.radius;
		// Needs a CarDrivetrain on the same object. The torque is truncated to int, so 187.6
		// becomes 187.
		potenciaOriginal = (int)gameObject.GetComponent<CarDrivetrain>().EngineTorque;
		pinturaInstalada = 99;
		rodasOriginaisInstalada = true;
		suspensionDistanceOriginal = wheelRLCO.suspensionDistance;
		// WheelFrictionCurve is a struct, so this copies the value out, and later changes on the
		// collider do not alter it.
		sidewaysAsymptoteOriginal = wheelRLCO.sidewaysFriction.asymptoteValue;
		// GameObject.Find returns only active objects, so these objects must be active when Start
		// runs. The Desabilitar calls below use them at once.
		interfaceGeralTuning = GameObject.Find ("InterfaceGeralTuning");
		carTuningCamera = GameObject.Find ("CarTuningCamera");
		interfaceGeralRodas = GameObject.Find ("InterfaceGeralRodas");
		aumentaAro = GameObject.Find ("CimaSuspTras");
		diminuiAro = GameObject.Find ("BaixoSuspTras");
		botaoInstalar = GameObject.Find ("InstalarTuning");
		instaladaUI = GameObject.Find ("Instalada");
		interfaceGeralAro = GameObject.Find ("InterfaceGeralAro");
		proxRoda = GameObject.Find ("ProxRoda");
		voltaRoda = GameObject.Find ("VoltarRoda");
		corDoVidroUI = GameObject.Find ("VidrosEscuros");
		corDoCarroUI = GameObject.Find ("CorDoCarro");
		corDaRodaUI = GameObject.Find ("CorDaRoda");
		mensagem = GameObject.Find ("Mensagem");
		gerenciadorDeOpcoes = GameObject.Find ("GerenciadorDeOpcoes");
		if (!emTuning) {
			DesabilitarInterfaceRodas ();
			DesabilitarInterfaceTuning ();
			DesabilitarInterfaceAro ();
		}
		// AtualizarMateriais needs the model component for whichever flag is true.
		// PegarMaterialOriginalRoda runs here, before any colour change, so it caches the stock
		// material.
		AtualizarMateriais ();
		PegarMaterialOriginalRoda ();
	}
	/// <summary>
	/// Installs the original wheels. Passing voltarPotencia as 1 resets torque to the Start value,
	/// less 15 for each step the set was resized. Passing 0 keeps the current torque, which is what
	/// SairRodasMostruario uses when it reapplies the installed set after a preview.
	/// </summary>
	[RPC]
	public virtual void HabilitarRodasOriginais(int voltarPotencia){
		// With 1, the torque becomes the Start torque minus 15 for each step of this set. For
		// example, a Start torque of 200 and rodasOriginaisScalePoints of -1 give 215.
		if (voltarPotencia == 1)
			PotenciaOriginal (rodasOriginaisScalePoints);
		rodasOriginaisMostruario = false;
		// WheelFrictionCurve is a struct, so the copy is edited and assigned back; editing the
		// copy alone would leave the collider unchanged. The rear wheels get forward stiffness 0.1
		// and the Start sideways asymptote, the same values every set uses.
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
        // The other sets switch off only rodasOriginais, not the rear copy.
        rodasOriginais.SetActive(true);
        rodasOriginaisTraseiras.SetActive(true);
        rodas1.SetActive (false);
		rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodas9.SetActive (false);
		rodas1Instalada = false;
		rodas5Instalada = false;
		rodas8Instalada = false;
		rodasBBInstalada = false;
		rodas9Instalada = false;
		rodasBBCH.SetActive (false);
		rodasBBCHInstalada = false;
        rodasOriginaisInstalada = true;
		// The stock radius, then the set's own if it was resized before, so that the colliders
		// never keep the radius of the set they replace.
		wheelFRCO.radius = radiusOriginal;
		wheelFLCO.radius = radiusOriginal;
		wheelRRCO.radius = radiusOriginal;
		wheelRLCO.radius = radiusOriginal;
		if (rodasOriginaisRadius != 0) {
			wheelRLCO.radius = rodasOriginaisRadius;
			wheelRRCO.radius = rodasOriginaisRadius;
			wheelFLCO.radius = rodasOriginaisRadius;
			wheelFRCO.radius = rodasOriginaisRadius;
		}
	}
	/// <summary>
	/// Installs rodas1 with the same steps as HabilitarRodasOriginais, keyed on rodas1ScalePoints
	/// for the torque reset and on rodas1Radius, when nonzero, for the colliders. [RPC] marks it as
	/// callable through Unity's legacy networking.
	/// </summary>
	[RPC]
	public virtual void HabilitarRodas1(int voltarPotencia){
		if (voltarPotencia == 1)
			PotenciaOriginal (rodas1ScalePoints);
		// The stock radius comes first, so a set that was never resized does not keep the radius
		// of the set it replaces.
		wheelFRCO.radius = radiusOriginal;
		wheelFLCO.radius = radiusOriginal;
		wheelRRCO.radius = radiusOriginal;
		wheelRLCO.radius = radiusOriginal;
		rodas1Mostruario = false;
        rodasOriginais.SetActive(false);
		rodas1.SetActive (true);
		rodasBBCH.SetActive (false);
		rodasBBCHInstalada = false;
		rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodas9.SetActive (false);
        rodasOriginaisInstalada = false;
		rodas5Instalada = false;
		rodas8Instalada = false;
		rodasBBInstalada = false;
		rodas9Instalada = false;
		// Same rear friction values as every other set.
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		// Set after the other flags are cleared, so exactly one Instalada flag ends true.
		rodas1Instalada = true;
		// For example, a rodas1Radius of 0.34, left by two steps up from 0.30, puts all four
		// colliders at 0.34.
		if (rodas1Radius != 0) {
			wheelRLCO.radius = rodas1Radius;
			wheelRRCO.radius = rodas1Radius;
			wheelFLCO.radius = rodas1Radius;
			wheelFRCO.radius = rodas1Radius;
		}
	}
	/// <summary>
	/// Installs rodas5 the same way, keyed on rodas5ScalePoints and rodas5Radius.
	/// </summary>
	[RPC]
	public virtual void HabilitarRodas5(int voltarPotencia){
		if (voltarPotencia == 1)
			PotenciaOriginal (rodas5ScalePoints);
		wheelFRCO.radius = radiusOriginal;
		wheelFLCO.radius = radiusOriginal;
		wheelRRCO.radius = radiusOriginal;
		wheelRLCO.radius = radiusOriginal;
		rodas5Mostruario = false;
        rodasOriginais.SetActive(false);
		rodasBBCH.SetActive (false);
		rodasBBCHInstalada = false;
        rodasOriginais.SetActive(false);
		rodas1.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodas9.SetActive (false);
		rodas1Instalada = false;
		rodas8Instalada = false;
		rodasBBInstalada = false;
        rodasOriginaisInstalada = false;
        rodas9Instalada = false;
		rodas5.SetActive (true);
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		rodas5Instalada = true;
		if (rodas5Radius != 0) {
			wheelRLCO.radius = rodas5Radius;
			wheelRRCO.radius = rodas5Radius;
			wheelFLCO.radius = rodas5Radius;
			wheelFRCO.radius = rodas5Radius;
		}
	}
	/// <summary>
	/// Installs rodas8 the same way, keyed on rodas8ScalePoints and rodas8Radius.
	/// </summary>
	[RPC]
	public virtual void HabilitarRodas8(int voltarPotencia){
		if (voltarPotencia == 1)
			PotenciaOriginal (rodas8ScalePoints);
		wheelFRCO.radius = radiusOriginal;
		wheelFLCO.radius = radiusOriginal;
		wheelRRCO.radius = radiusOriginal;
		wheelRLCO.radius = radiusOriginal;
		rodas8Mostruario = false;
        rodasOriginais.SetActive(false);
		rodas8.SetActive (true);
		rodasBBCH.SetActive (false);
		rodasBBCHInstalada = false;
        rodasOriginais.SetActive(false);
		rodas1.SetActive (false);
		rodas5.SetActive (false);
		rodasBB.SetActive (false);
		rodas9.SetActive (false);
		rodas1Instalada = false;
        rodasOriginaisInstalada = false;
        rodas5Instalada = false;
		rodasBBInstalada = false;
		rodas9Instalada = false;
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
        rodasOriginaisInstalada = false;
        rodas8Instalada = true;
		if (rodas8Radius != 0) {
			wheelRLCO.radius = rodas8Radius;
			wheelRRCO.radius = rodas8Radius;
			wheelFLCO.radius = rodas8Radius;
			wheelFRCO.radius = rodas8Radius;
		}
	}
	/// <summary>
	/// Installs rodasBB the same way, keyed on rodasBBScalePoints and rodasBBRadius.
	/// </summary>
	[RPC]
	public virtual void HabilitarRodasBB(int voltarPotencia){
		if (voltarPotencia == 1)
			PotenciaOriginal (rodasBBScalePoints);
		wheelFRCO.radius = radiusOriginal;
		wheelFLCO.radius = radiusOriginal;
		wheelRRCO.radius = radiusOriginal;
		wheelRLCO.radius = radiusOriginal;
		rodasBBMostruario = false;
        rodasOriginais.SetActive(false);
		rodasBBCH.SetActive (false);
		rodasBBCHInstalada = false;
        rodasOriginais.SetActive(false);
		rodas1.SetActive (false);
		rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodas9.SetActive (false);
		rodas1Instalada = false;
		rodas5Instalada = false;
		rodas8Instalada = false;
        rodasOriginaisInstalada = false;
        rodas9Instalada = false;
		rodasBB.SetActive (true);
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		rodasBBInstalada = true;
		if (rodasBBRadius != 0) {
			wheelRLCO.radius = rodasBBRadius;
			wheelRRCO.radius = rodasBBRadius;
			wheelFLCO.radius = rodasBBRadius;
			wheelFRCO.radius = rodasBBRadius;
		}
	}
	/// <summary>
	/// Installs rodas9 the same way, keyed on rodas9ScalePoints and rodas9Radius.
	/// </summary>
	[RPC]
	public virtual void HabilitarRodas9(int voltarPotencia){
		if (voltarPotencia == 1)
			PotenciaOriginal (rodas9ScalePoints);
		wheelFRCO.radius = radiusOriginal;
		wheelFLCO.radius = radiusOriginal;
		wheelRRCO.radius = radiusOriginal;
		wheelRLCO.radius = radiusOriginal;
		rodasBBCHInstalada = false;
        rodasOriginais.SetActive(false);
		rodas1.SetActive (false);
		rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodas1Instalada = false;
        rodasOriginaisInstalada = false;
        rodas5Instalada = false;
		rodas8Instalada = false;
		rodasBBInstalada = false;
		rodas9Mostruario = false;
        rodasOriginais.SetActive(false);
		rodasBBCH.SetActive (false);
		rodas9.SetActive (true);
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		rodas9Instalada = true;
		if (rodas9Radius != 0) {
			wheelRLCO.radius = rodas9Radius;
			wheelRRCO.radius = rodas9Radius;
			wheelFLCO.radius = rodas9Radius;
			wheelFRCO.radius = rodas9Radius;
		}
	}
	/// <summary>
	/// Installs rodasBBCH the same way, keyed on rodasBBCHScalePoints and rodasBBCHRadius.
	/// </summary>
	[RPC]
	public virtual void HabilitarRodasBBCH(int voltarPotencia){
		if (voltarPotencia == 1)
			PotenciaOriginal (rodasBBCHScalePoints);
		wheelFRCO.radius = radiusOriginal;
		wheelFLCO.radius = radiusOriginal;
		wheelRRCO.radius = radiusOriginal;
		wheelRLCO.radius = radiusOriginal;
		rodas1.SetActive (false);
		rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodas1Instalada = false;
		rodas5Instalada = false;
		rodas8Instalada = false;
		rodas9Instalada = false;
		rodasBBInstalada = false;
        rodasOriginaisInstalada = false;
		rodasbbCHMostruario = false;
        rodasOriginais.SetActive(false);
		rodas9.SetActive (false);
		rodasBBCH.SetActive (true);
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		rodasBBCHInstalada = true;
		if (rodasBBCHRadius != 0) {
			wheelRLCO.radius = rodasBBCHRadius;
			wheelRRCO.radius = rodasBBCHRadius;
			wheelFLCO.radius = rodasBBCHRadius;
			wheelFRCO.radius = rodasBBCHRadius;
		}
	}
	/// <summary>
	/// Shows the stock wheels, front and rear, for preview. It changes no Instalada flag, torque or
	/// friction. The colliders take rodasOriginaisRadius only if the set was resized before.
	/// </summary>
	public virtual void RodasOriginaisMostruario(){
        rodasOriginais.SetActive(true);
        rodasOriginaisTraseiras.SetActive(true);
        rodas1.SetActive(false);
        rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodas9.SetActive (false);
		rodasBBCH.SetActive (false);
		rodasOriginaisMostruario = true;
		rodas1Mostruario = false;
		rodas5Mostruario = false;
		rodas8Mostruario = false;
		rodasBBMostruario = false;
		rodas9Mostruario = false;
		rodasbbCHMostruario = false;
		if (rodasOriginaisRadius != 0) {
			wheelRLCO.radius = rodasOriginaisRadius;
			wheelRRCO.radius = rodasOriginaisRadius;
			wheelFLCO.radius = rodasOriginaisRadius;
			wheelFRCO.radius = rodasOriginaisRadius;
		}
	}
	/// <summary>
	/// Shows rodas1 for preview. It switches the other sets off, applies the rear friction that
	/// installing uses, and leaves rodas1Mostruario as the only preview flag set. Instalada flags
	/// and torque stay as they are, so SairRodasMostruario can restore the bought set.
	/// </summary>
	public virtual void Rodas1Mostruario(){
        rodasOriginais.SetActive(false);
		rodas1.SetActive (true);
		rodasBBCH.SetActive (false);
		rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodas9.SetActive (false);
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		rodas1Mostruario = true;
		rodasOriginaisMostruario = false;
		rodas5Mostruario = false;
		rodas8Mostruario = false;
		rodasBBMostruario = false;
		rodas9Mostruario = false;
		rodasbbCHMostruario = false;
		if (rodas1Radius != 0) {
			wheelRLCO.radius = rodas1Radius;
			wheelRRCO.radius = rodas1Radius;
			wheelFLCO.radius = rodas1Radius;
			wheelFRCO.radius = rodas1Radius;
		}
	}
	/// <summary>
	/// Preview of rodas5, with the same steps as Rodas1Mostruario.
	/// </summary>
	public virtual void Rodas5Mostruario(){
        rodasOriginais.SetActive(false);
		rodasBBCH.SetActive (false);
        rodasOriginais.SetActive(false);
		rodas1.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodas9.SetActive (false);
		rodas5.SetActive (true);
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		rodas5Mostruario = true;
		rodasOriginaisMostruario = false;
		rodas1Mostruario = false;
		rodas8Mostruario = false;
		rodasBBMostruario = false;
		rodas9Mostruario = false;
		rodasbbCHMostruario = false;
		if (rodas5Radius != 0) {
			wheelRLCO.radius = rodas5Radius;
			wheelRRCO.radius = rodas5Radius;
			wheelFLCO.radius = rodas5Radius;
			wheelFRCO.radius = rodas5Radius;
		}
	}
	/// <summary>
	/// Preview of rodas8, with the same steps as Rodas1Mostruario.
	/// </summary>
	public virtual void Rodas8Mostruario(){
        rodasOriginais.SetActive(false);
		rodas8.SetActive (true);
		rodasBBCH.SetActive (false);
        rodasOriginais.SetActive(false);
		rodas1.SetActive (false);
		rodas5.SetActive (false);
		rodasBB.SetActive (false);
		rodas9.SetActive (false);
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		rodas8Mostruario = true;
		rodasOriginaisMostruario = false;
		rodas1Mostruario = false;
		rodas5Mostruario = false;
		rodasBBMostruario = false;
		rodas9Mostruario = false;
		rodasbbCHMostruario = false;
		if (rodas8Radius != 0) {
			wheelRLCO.radius = rodas8Radius;
			wheelRRCO.radius = rodas8Radius;
			wheelFLCO.radius = rodas8Radius;
			wheelFRCO.radius = rodas8Radius;
		}
	}
	/// <summary>
	/// This preview does not touch friction and, of the other Mostruario flags, clears only
	/// rodas1Mostruario.
	/// </summary>
	public virtual void Rodas9Mostruario(){
        rodasOriginais.SetActive(false);
		rodas1.SetActive (false);
		rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodasBBCH.SetActive (false);
		rodas1Mostruario = false;
		rodas9Mostruario = true;
        rodasOriginais.SetActive(false);
		rodas9.SetActive (true);
		// Only the collider radius follows the previewed set; rear friction stays as the last
		// install or preview left it.
		if (rodas9Radius != 0) {
			wheelRLCO.radius = rodas9Radius;
			wheelRRCO.radius = rodas9Radius;
			wheelFLCO.radius = rodas9Radius;
			wheelFRCO.radius = rodas9Radius;
		}
	}
	/// <summary>
	/// Preview of rodasBB, with the same steps as Rodas1Mostruario.
	/// </summary>
	public virtual void RodasBBMostruario(){
        rodasOriginais.SetActive(false);
		rodasBBCH.SetActive (false);
        rodasOriginais.SetActive(false);
		rodas1.SetActive (false);
		rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodas9.SetActive (false);
		rodasBB.SetActive (true);
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		rodasBBMostruario = true;
		rodasOriginaisMostruario = false;
		rodas1Mostruario = false;
		rodas5Mostruario = false;
		rodas8Mostruario = false;
		rodas9Mostruario = false;
		rodasbbCHMostruario = false;
		if (rodasBBRadius != 0) {
			wheelRLCO.radius = rodasBBRadius;
			wheelRRCO.radius = rodasBBRadius;
			wheelFLCO.radius = rodasBBRadius;
			wheelFRCO.radius = rodasBBRadius;
		}
	}
	/// <summary>
	/// Preview of rodasBBCH, with the same steps as Rodas1Mostruario.
	/// </summary>
	public virtual void RodasBBCHMostruario(){
		rodas1.SetActive (false);
		rodas5.SetActive (false);
		rodas8.SetActive (false);
		rodasBB.SetActive (false);
		rodas9.SetActive (false);
        rodasOriginais.SetActive(false);
        rodasBBCH.SetActive (true);
		WheelFrictionCurve atrito = wheelRLCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRLCO.forwardFriction = atrito;
		atrito = wheelRRCO.forwardFriction;
		atrito.stiffness = 0.1f;
		wheelRRCO.forwardFriction = atrito;
		atrito = wheelRLCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRLCO.sidewaysFriction = atrito;
		atrito = wheelRRCO.sidewaysFriction;
		atrito.asymptoteValue = sidewaysAsymptoteOriginal;
		wheelRRCO.sidewaysFriction = atrito;
		rodasbbCHMostruario = true;
		rodasOriginaisMostruario = false;
		rodas1Mostruario = false;
		rodas5Mostruario = false;
		rodas8Mostruario = false;
		rodasBBMostruario = false;
		rodas9Mostruario = false;
		if (rodasBBCHRadius != 0) {
			wheelRLCO.radius = rodasBBCHRadius;
			wheelRRCO.radius = rodasBBCHRadius;
			wheelFLCO.radius = rodasBBCHRadius;
			wheelFRCO.radius = rodasBBCHRadius;
		}
	}
	/// <summary>
	/// Turns on every GUITexture under InterfaceGeralTuning. GetComponentsInChildren skips inactive
	/// objects, so textures on those stay as they are.
	/// </summary>
	public virtual void HabilitarInterfaceTuning(){
		interfaceGeralComponents = interfaceGeralTuning.GetComponentsInChildren(typeof(GUITexture));
		// The foreach casts each Component back to GUITexture; the array was fetched by that type,
		// so the cast holds.
		foreach (GUITexture textura in interfaceGeralComponents) {
			textura.enabled = true;
		}
		interfaceTuningHabilitada = true;
	}
	/// <summary>
	/// Mirror of HabilitarInterfaceTuning. Start calls it when the car is not in tuning.
	/// </summary>
	public virtual void DesabilitarInterfaceTuning(){
		interfaceGeralComponents = interfaceGeralTuning.GetComponentsInChildren(typeof(GUITexture));
		foreach (GUITexture textura in interfaceGeralComponents) {
			textura.enabled = false;
		}
		interfaceTuningHabilitada = false;
	}
	/// <summary>
	/// Shows the wheel panel's textures and texts and the install button. The same array field is
	/// refilled for the texts.
	/// </summary>
	public virtual void HabilitarInterfaceRodas(){
		interfaceRodasComponents = interfaceGeralRodas.GetComponentsInChildren(typeof(GUITexture));
		foreach (GUITexture textura in interfaceRodasComponents) {
			textura.enabled = true;
		}
		interfaceRodasComponents = interfaceGeralRodas.GetComponentsInChildren(typeof(GUIText));
		foreach (GUIText texto in interfaceRodasComponents) {
			texto.enabled = true;
		}
		botaoInstalar.GetComponent<GUITexture>().enabled = true;
		interfaceRodasHabilitada = true;
	}
	/// <summary>
	/// Mirror of HabilitarInterfaceRodas, including hiding the install button.
	/// </summary>
	public virtual void DesabilitarInterfaceRodas(){
		interfaceRodasComponents = interfaceGeralRodas.GetComponentsInChildren(typeof(GUITexture));
		foreach (GUITexture textura in interfaceRodasComponents) {
			textura.enabled = false;
		}
		interfaceRodasComponents = interfaceGeralRodas.GetComponentsInChildren(typeof(GUIText));
		foreach (GUIText texto in interfaceRodasComponents) {
			texto.enabled = false;
		}
		botaoInstalar.GetComponent<GUITexture>().enabled = false;
		interfaceRodasHabilitada = false;
	}
	/// <summary>
	/// Shows the rim-size panel and hides the install button. It only clears
	/// interfaceTuningHabilitada and leaves the general panel's textures on.
	/// </summary>
	public virtual void HabilitarInterfaceAro(){
		aroRodaComponents = interfaceGeralAro.GetComponentsInChildren(typeof(GUITexture));
		foreach (GUITexture textura in aroRodaComponents) {
			textura.enabled = true;
		}
		aroRodaComponents = interfaceGeralAro.GetComponentsInChildren(typeof(GUIText));
		foreach (GUIText texto in aroRodaComponents) {
			texto.enabled = true;
		}
		interfaceAroHabilitada = true;
		botaoInstalar.GetComponent<GUITexture>().enabled = false;
		interfaceTuningHabilitada = false;
	}
	/// <summary>
	/// Hides the rim panel's textures and texts but leaves the install button as it is.
	/// </summary>
	public virtual void DesabilitarInterfaceAro(){
		aroRodaComponents = interfaceGeralAro.GetComponentsInChildren(typeof(GUITexture));
		foreach (GUITexture textura in aroRodaComponents) {
			textura.enabled = false;
		}
		aroRodaComponents = interfaceGeralAro.GetComponentsInChildren(typeof(GUIText));
		foreach (GUIText texto in aroRodaComponents) {
			texto.enabled = false;
		}
		interfaceAroHabilitada = false;
	}
	/// <summary>
	/// Hides the text of the object named Instalada that Start found.
	/// </summary>
	public virtual void SumirInstalada(){
		instaladaUI.GetComponent<GUIText>().enabled = false;
	}
	/// <summary>
	/// Hides the text of the object named Mensagem that Start found.
	/// </summary>
	public virtual void SumirMensagem(){
		mensagem.GetComponent<GUIText>().enabled = false;
	}
	/// <summary>
	/// Grows the installed set by one step if it is below its limit. It scales the set's visible
	/// wheels, widens all four colliders, takes 15 from the torque, and stores the new radius for
	/// later installs and previews.
	/// </summary>
	[RPC]
	public virtual void AumentaAroRoda(){
		// Each block tests one Instalada flag, and after any Habilitar call only one is true, so
		// only one block runs. At the limit nothing changes, torque included.
		if (rodasOriginaisInstalada){
			if (rodasOriginaisScalePoints < 1){
				rodasOriginaisScalePoints ++;
				// Scales every active transform under todasAsRodas that carries WheelAlignment, so
				// the hidden sets keep their own size. Only y and z grow, so x keeps its size.
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				// A Transform is scaled only if its object carries WheelAlignment, so parent and
				// helper objects keep their scale.
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y+0.04f;
						escala.z = escala.z+0.04f;
						filho.localScale = escala;
					}
				}
				// For example, a stock radius of 0.30 at step 0 becomes 0.325 at step 1, which is
				// this set's upper limit; a second call then does nothing.
				wheelRLCO.radius = wheelRLCO.radius+0.025f;
				wheelFLCO.radius = wheelFLCO.radius+0.025f;
				wheelRRCO.radius = wheelRRCO.radius+0.025f;
				wheelFRCO.radius = wheelFRCO.radius+0.025f;
				DiminuirPotencia();
				// Saved after the step so HabilitarRodasOriginais and RodasOriginaisMostruario can
				// restore it.
				rodasOriginaisRadius = wheelRLCO.radius;
			}
		}
		// For rodas1, five steps up from 0 take the radius from 0.30 to 0.40, raise the y and z
		// scale by 0.05 in all, and lower the torque by 75.
		if (rodas1Instalada){
			if (rodas1ScalePoints < 5){
				rodas1ScalePoints ++;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y+0.01f;
						escala.z = escala.z+0.01f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius+0.02f;
				wheelFLCO.radius = wheelFLCO.radius+0.02f;
				wheelRRCO.radius = wheelRRCO.radius+0.02f;
				wheelFRCO.radius = wheelFRCO.radius+0.02f;
				DiminuirPotencia();
				rodas1Radius = wheelRLCO.radius;
			}
		}
		// Each set has its own scale and radius step. rodas5 uses 0.05 and 0.015 and allows up to
		// 4 steps.
		if (rodas5Instalada){
			if (rodas5ScalePoints < 4){
				rodas5ScalePoints ++;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y+0.05f;
						escala.z = escala.z+0.05f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius+0.015f;
				wheelFLCO.radius = wheelFLCO.radius+0.015f;
				wheelRRCO.radius = wheelRRCO.radius+0.015f;
				wheelFRCO.radius = wheelFRCO.radius+0.015f;
				DiminuirPotencia();
				rodas5Radius = wheelRLCO.radius;
			}
		}
		if (rodas8Instalada){
			if (rodas8ScalePoints < 5){
				rodas8ScalePoints ++;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y+0.05f;
						escala.z = escala.z+0.05f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius+0.025f;
				wheelFLCO.radius = wheelFLCO.radius+0.025f;
				wheelRRCO.radius = wheelRRCO.radius+0.025f;
				wheelFRCO.radius = wheelFRCO.radius+0.025f;
				// Here the radius is stored before the torque change. The order makes no
				// difference, because DiminuirPotencia does not touch the colliders.
				rodas8Radius = wheelRLCO.radius;
				DiminuirPotencia();
			}
		}
		// rodas9 has the most room: six steps up, adding 0.15 to the radius in all.
		if (rodas9Instalada){
			if (rodas9ScalePoints < 6){
				rodas9ScalePoints ++;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y+0.02f;
						escala.z = escala.z+0.02f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius+0.025f;
				wheelFLCO.radius = wheelFLCO.radius+0.025f;
				wheelRRCO.radius = wheelRRCO.radius+0.025f;
				wheelFRCO.radius = wheelFRCO.radius+0.025f;
				rodas9Radius = wheelRLCO.radius;
				DiminuirPotencia();
			}
		}
		if (rodasBBInstalada){
			if (rodasBBScalePoints < 5){
				rodasBBScalePoints ++;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y+0.06f;
						escala.z = escala.z+0.06f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius+0.025f;
				wheelFLCO.radius = wheelFLCO.radius+0.025f;
				wheelRRCO.radius = wheelRRCO.radius+0.025f;
				wheelFRCO.radius = wheelFRCO.radius+0.025f;
				rodasBBRadius = wheelRLCO.radius;
				DiminuirPotencia();
			}
		}
		if (rodasBBCHInstalada){
			if (rodasBBCHScalePoints < 5){
				rodasBBCHScalePoints ++;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y+0.035f;
						escala.z = escala.z+0.035f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius+0.025f;
				wheelFLCO.radius = wheelFLCO.radius+0.025f;
				wheelRRCO.radius = wheelRRCO.radius+0.025f;
				wheelFRCO.radius = wheelFRCO.radius+0.025f;
				rodasBBCHRadius = wheelRLCO.radius;
				DiminuirPotencia();
			}
		}
	}
	/// <summary>
	/// Mirror of AumentaAroRoda. It shrinks the installed set by one step, down to its lower limit,
	/// removing the same scale and radius amounts and adding 15 to the torque. An up step followed
	/// by a down step cancels out, up to float rounding.
	/// </summary>
	[RPC]
	public virtual void DiminuiAroRoda(){
		// The lower limit here is -1, so the stock wheels have three sizes: -1, 0 and 1.
		if (rodasOriginaisInstalada){
			if (rodasOriginaisScalePoints > -1){
				rodasOriginaisScalePoints --;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y-0.04f;
						escala.z = escala.z-0.04f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius-0.025f;
				wheelFLCO.radius = wheelFLCO.radius-0.025f;
				wheelRRCO.radius = wheelRRCO.radius-0.025f;
				wheelFRCO.radius = wheelFRCO.radius-0.025f;
				rodasOriginaisRadius = wheelRLCO.radius;
				// For example, from step 0 with torque 200, one step down gives step -1 and torque
				// 215; a later PotenciaOriginal(-1) yields the same 215.
				AumentarPotencia();
			}
		}
		if (rodas1Instalada){
			// rodas1 can go three steps down, to 0.06 below its step-0 radius.
			if (rodas1ScalePoints > -3){
				rodas1ScalePoints --;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y-0.01f;
						escala.z = escala.z-0.01f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius-0.02f;
				wheelFLCO.radius = wheelFLCO.radius-0.02f;
				wheelRRCO.radius = wheelRRCO.radius-0.02f;
				wheelFRCO.radius = wheelFRCO.radius-0.02f;
				rodas1Radius = wheelRLCO.radius;
				AumentarPotencia();
			}
		}
		if (rodas5Instalada){
			if (rodas5ScalePoints > -2){
				rodas5ScalePoints --;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y-0.05f;
						escala.z = escala.z-0.05f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius-0.015f;
				wheelFLCO.radius = wheelFLCO.radius-0.015f;
				wheelRRCO.radius = wheelRRCO.radius-0.015f;
				wheelFRCO.radius = wheelFRCO.radius-0.015f;
				rodas5Radius = wheelRLCO.radius;
				AumentarPotencia();
			}
		}
		if (rodas8Instalada){
			if (rodas8ScalePoints > -3){
				rodas8ScalePoints --;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y-0.05f;
						escala.z = escala.z-0.05f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius-0.025f;
				wheelFLCO.radius = wheelFLCO.radius-0.025f;
				wheelRRCO.radius = wheelRRCO.radius-0.025f;
				wheelFRCO.radius = wheelFRCO.radius-0.025f;
				rodas8Radius = wheelRLCO.radius;
				AumentarPotencia();
			}
		}
		if (rodas9Instalada){
			if (rodas9ScalePoints > -1){
				rodas9ScalePoints --;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y-0.02f;
						escala.z = escala.z-0.02f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius-0.025f;
				wheelFLCO.radius = wheelFLCO.radius-0.025f;
				wheelRRCO.radius = wheelRRCO.radius-0.025f;
				wheelFRCO.radius = wheelFRCO.radius-0.025f;
				rodas9Radius = wheelRLCO.radius;
				AumentarPotencia();
			}
		}
		if (rodasBBInstalada){
			if (rodasBBScalePoints > -1){
				rodasBBScalePoints --;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y-0.06f;
						escala.z = escala.z-0.06f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius-0.025f;
				wheelFLCO.radius = wheelFLCO.radius-0.025f;
				wheelRRCO.radius = wheelRRCO.radius-0.025f;
				wheelFRCO.radius = wheelFRCO.radius-0.025f;
				rodasBBRadius = wheelRLCO.radius;
				AumentarPotencia();
			}
		}
		if (rodasBBCHInstalada){
			if (rodasBBCHScalePoints > -1){
				rodasBBCHScalePoints --;
				rodas = todasAsRodas.GetComponentsInChildren(typeof(Transform));
				foreach (Transform filho in rodas) {
					if (filho.GetComponent(typeof(WheelAlignment))!=null){
						Vector3 escala = filho.localScale;
						escala.y = escala.y-0.035f;
						escala.z = escala.z-0.035f;
						filho.localScale = escala;
					}
				}
				wheelRLCO.radius = wheelRLCO.radius-0.025f;
				wheelFLCO.radius = wheelFLCO.radius-0.025f;
				wheelRRCO.radius = wheelRRCO.radius-0.025f;
				wheelFRCO.radius = wheelFRCO.radius-0.025f;
				rodasBBCHRadius = wheelRLCO.radius;
				AumentarPotencia();
			}
		}
	}
	/// <summary>
	/// Paints the installed set with cores[paginaCores] and records it as the bought colour,
	/// corDaRoda. The parameter shadows the paginaCores field. Renderer.materials returns a copy of
	/// the array, so the array must be assigned back for the change to apply. Every slot index used
	/// must exist on each renderer, or the call throws.
	/// </summary>
	[RPC]
	public virtual void ChangeCorRoda(int paginaCores){
		// The stock wheels' colour slots depend on the model. Gg1, Gg4 and Palio use slot 0 on
		// every renderer. Uno uses slots 0 and 1, Opala and Fusca slot 0, and Pajero slots 0 and
		// 2, these four only on renderers that carry IsMeshRoda.
		if(rodasOriginaisInstalada){
			rodas = rodasOriginais.GetComponentsInChildren (typeof(MeshRenderer));
			if (Gg1){
				foreach (MeshRenderer ua in rodas) {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [paginaCores];
					ua.materials = materiaisRoda;
				}
			}
			else if (Uno){
				foreach (MeshRenderer ua in rodas) {
					// A UnityEngine.Object converts to bool and is true when GetComponent found
					// one, so renderers without IsMeshRoda are skipped.
					if (ua.GetComponent(typeof(IsMeshRoda))){
						materiaisRoda = ua.materials;
						materiaisRoda [0] = cores [paginaCores];
						materiaisRoda [1] = cores [paginaCores];
						ua.materials = materiaisRoda;
					}
				}
			}
			else if (Gg4){
				foreach (MeshRenderer ua in rodas) {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [paginaCores];
					ua.materials = materiaisRoda;
				}
			}
			else if (Palio){
				foreach (MeshRenderer ua in rodas) {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [paginaCores];
					ua.materials = materiaisRoda;
				}
			}
			else if (Opala){
				foreach (MeshRenderer ua in rodas) {
					if (ua.GetComponent(typeof(IsMeshRoda))){
						materiaisRoda = ua.materials;
						materiaisRoda [0] = cores [paginaCores];
						ua.materials = materiaisRoda;
					}
				}
			}
			else if (Fusca){
				foreach (MeshRenderer ua in rodas) {
					if (ua.GetComponent(typeof(IsMeshRoda))){
						materiaisRoda = ua.materials;
						materiaisRoda [0] = cores [paginaCores];
						ua.materials = materiaisRoda;
					}
				}
			}
			else if (Pajero){
				foreach (MeshRenderer ua in rodas) {
					if (ua.GetComponent(typeof(IsMeshRoda))){
						materiaisRoda = ua.materials;
						materiaisRoda [0] = cores [paginaCores];
						materiaisRoda [2] = cores [paginaCores];
						ua.materials = materiaisRoda;
					}
				}
			}
		}
		// Aftermarket sets paint fixed slots on every renderer of the set. rodas1 uses slots 0, 1
		// and 5, so each of its renderers needs at least six materials.
		if (rodas1Instalada){
			rodas = rodas1.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				materiaisRoda [5] = cores [paginaCores];
				materiaisRoda [1] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		// rodas5 and rodas9 paint slots 0 and 1; rodasBB paints only slot 0.
		if (rodas5Instalada){
			rodas = rodas5.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				materiaisRoda [1] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		// rodas8 takes the colour on all of slots 0 to 5.
		if (rodas8Instalada){
			rodas = rodas8.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				materiaisRoda [1] = cores [paginaCores];
				materiaisRoda [2] = cores [paginaCores];
				materiaisRoda [3] = cores [paginaCores];
				materiaisRoda [4] = cores [paginaCores];
				materiaisRoda [5] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		if (rodasBBInstalada){
			rodas = rodasBB.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		if (rodas9Instalada){
			rodas = rodas9.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				materiaisRoda [1] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		if (rodasBBCHInstalada){
			rodas = rodasBBCH.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				// In rodasBBCH, only the renderer on an object named Mesh6 is painted.
				if (ua.gameObject.name == "Mesh6") {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [paginaCores];
					materiaisRoda [1] = cores [paginaCores];
					ua.materials = materiaisRoda;
				}
			}
		}
		// Recorded even if no flag matched. SairCorRodaMostruario treats it as the colour to
		// return to, and once it is not -1, CorRodaMostruario stops caching pre-preview materials.
		corDaRoda = paginaCores;
	}
	/// <summary>
	/// Buys a body paint through the model component. It sets that component's page, calls its
	/// ChangeCorCarrou, and then records the page as its pinturaInstalada.
	/// </summary>
	[RPC]
	public virtual void ChangeCorCarro(int Pintura){
		if (Gg1){
			gameObject.GetComponent<EspecificoGg1>().paginaCores = Pintura;
			gameObject.GetComponent<EspecificoGg1>().ChangeCorCarrou();
			gameObject.GetComponent<EspecificoGg1>().pinturaInstalada = Pintura;
		}
		else if (Palio){
			gameObject.GetComponent<EspecificoPalio>().paginaCores = Pintura;
			gameObject.GetComponent<EspecificoPalio>().ChangeCorCarrou();
			gameObject.GetComponent<EspecificoPalio>().pinturaInstalada = Pintura;
		}
		else if (Gg4){
			gameObject.GetComponent<EspecificoGg4>().paginaCores = Pintura;
			gameObject.GetComponent<EspecificoGg4>().ChangeCorCarrou();
			gameObject.GetComponent<EspecificoGg4>().pinturaInstalada = Pintura;
		}
		else if (Opala){
			gameObject.GetComponent<EspecificoOpala>().paginaCores = Pintura;
			gameObject.GetComponent<EspecificoOpala>().ChangeCorCarrou();
			gameObject.GetComponent<EspecificoOpala>().pinturaInstalada = Pintura;
		}
		else if (Uno){
			gameObject.GetComponent<EspecificoUno>().paginaCores = Pintura;
			gameObject.GetComponent<EspecificoUno>().ChangeCorCarrou();
			gameObject.GetComponent<EspecificoUno>().pinturaInstalada = Pintura;
		}
		else if (Fusca){
			gameObject.GetComponent<EspecificoFusca>().paginaCores = Pintura;
			gameObject.GetComponent<EspecificoFusca>().ChangeCorCarrou();
			gameObject.GetComponent<EspecificoFusca>().pinturaInstalada = Pintura;
		}
		else if (Pajero){
            gameObject.GetComponent<EspecificoPajero>().paginaCores = Pintura;
			gameObject.GetComponent<EspecificoPajero>().ChangeCorCarrou();
			gameObject.GetComponent<EspecificoPajero>().pinturaInstalada = Pintura;
		}
	}
	/// <summary>
	/// Ends a tint preview through the model component, but only when the Opcoes component on
	/// gerenciadorDeOpcoes has interioresHabilitado set; otherwise nothing happens.
	/// </summary>
	public virtual void SairVidroMostruario(){
		if (gerenciadorDeOpcoes.GetComponent<Opcoes>().interioresHabilitado == true){
			if (Gg1){
				gameObject.GetComponent<EspecificoGg1>().SairVidroMostruario();
			}
			else if (Palio){
				gameObject.GetComponent<EspecificoPalio>().SairVidroMostruario();
			}
			else if (Gg4){
				gameObject.GetComponent<EspecificoGg4>().SairVidroMostruario();
			}
			else if (Opala){
				gameObject.GetComponent<EspecificoOpala>().SairVidroMostruario();
			}
			else if (Uno){
				gameObject.GetComponent<EspecificoUno>().SairVidroMostruario();
			}
			else if (Fusca){
				gameObject.GetComponent<EspecificoFusca>().SairVidroMostruario();
			}
			else if (Pajero){
				gameObject.GetComponent<EspecificoPajero>().SairVidroMostruario();
			}
		}
	}
	/// <summary>
	/// Previews tint page paginaVidros on the model component without touching vidroInstalado.
	/// </summary>
	public virtual void VidroMostruario(){
		if (Gg1){
			gameObject.GetComponent<EspecificoGg1>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoGg1>().ChangeCorVidrou();
		}
		else if (Palio){
			gameObject.GetComponent<EspecificoPalio>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoPalio>().ChangeCorVidrou();
		}
		else if (Gg4){
			gameObject.GetComponent<EspecificoGg4>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoGg4>().ChangeCorVidrou();
		}
		else if (Opala){
			gameObject.GetComponent<EspecificoOpala>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoOpala>().ChangeCorVidrou();
		}
		else if (Uno){
			gameObject.GetComponent<EspecificoUno>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoUno>().ChangeCorVidrou();
		}
		else if (Fusca){
			gameObject.GetComponent<EspecificoFusca>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoFusca>().ChangeCorVidrou();
		}
		else if (Pajero){
			gameObject.GetComponent<EspecificoPajero>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoPajero>().ChangeCorVidrou();
		}
	}
	/// <summary>
	/// Hands paginaVidros to the model component, calls its RetornaVidro, and only after that call
	/// writes this class's vidroInstalado to it.
	/// </summary>
	public virtual void RetornaVidro(){
		if (Gg1){
			gameObject.GetComponent<EspecificoGg1>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoGg1>().RetornaVidro();
			gameObject.GetComponent<EspecificoGg1>().vidroInstalado = vidroInstalado;
		}
		else if (Palio){
			gameObject.GetComponent<EspecificoPalio>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoPalio>().RetornaVidro();
			gameObject.GetComponent<EspecificoPalio>().vidroInstalado = vidroInstalado;
		}
		else if (Gg4){
			gameObject.GetComponent<EspecificoGg4>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoGg4>().RetornaVidro();
			gameObject.GetComponent<EspecificoGg4>().vidroInstalado = vidroInstalado;
		}
		else if (Opala){
			gameObject.GetComponent<EspecificoOpala>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoOpala>().RetornaVidro();
			gameObject.GetComponent<EspecificoOpala>().vidroInstalado = vidroInstalado;
		}
		else if (Uno){
			gameObject.GetComponent<EspecificoUno>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoUno>().RetornaVidro();
			gameObject.GetComponent<EspecificoUno>().vidroInstalado = vidroInstalado;
		}
		else if (Fusca){
			gameObject.GetComponent<EspecificoFusca>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoFusca>().RetornaVidro();
			gameObject.GetComponent<EspecificoFusca>().vidroInstalado = vidroInstalado;
		}
		else if (Pajero){
			gameObject.GetComponent<EspecificoPajero>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoPajero>().RetornaVidro();
			gameObject.GetComponent<EspecificoPajero>().vidroInstalado = vidroInstalado;
		}
	}
	/// <summary>
	/// Buys a tint. The parameter shadows the paginaVidros field, which stays unchanged, and the
	/// page is recorded as vidroInstalado both here and on the model component.
	/// </summary>
	[RPC]
	public virtual void ChangeCorVidro(int paginaVidros){
		vidroInstalado = paginaVidros;
		if (Gg1){
			gameObject.GetComponent<EspecificoGg1>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoGg1>().ChangeCorVidrou();
			gameObject.GetComponent<EspecificoGg1>().vidroInstalado = paginaVidros;
		}
		else if (Palio){
			gameObject.GetComponent<EspecificoPalio>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoPalio>().ChangeCorVidrou();
			gameObject.GetComponent<EspecificoPalio>().vidroInstalado = paginaVidros;
		}
		else if (Gg4){
			gameObject.GetComponent<EspecificoGg4>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoGg4>().ChangeCorVidrou();
			gameObject.GetComponent<EspecificoGg4>().vidroInstalado = paginaVidros;
		}
		else if (Opala){
			gameObject.GetComponent<EspecificoOpala>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoOpala>().ChangeCorVidrou();
			gameObject.GetComponent<EspecificoOpala>().vidroInstalado = paginaVidros;
		}
		else if (Uno){
			gameObject.GetComponent<EspecificoUno>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoUno>().ChangeCorVidrou();
			gameObject.GetComponent<EspecificoUno>().vidroInstalado = paginaVidros;
		}
		else if (Fusca){
			gameObject.GetComponent<EspecificoFusca>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoFusca>().ChangeCorVidrou();
			gameObject.GetComponent<EspecificoFusca>().vidroInstalado = paginaVidros;
		}
		else if (Pajero){
			gameObject.GetComponent<EspecificoPajero>().paginaVidros = paginaVidros;
			gameObject.GetComponent<EspecificoPajero>().ChangeCorVidrou();
			gameObject.GetComponent<EspecificoPajero>().vidroInstalado = paginaVidros;
		}
	}
	/// <summary>
	/// Reads the tint and paint counts from the model component's arrays. Start calls it, so those
	/// arrays must be set by then, or Length throws.
	/// </summary>
	public virtual void AtualizarMateriais(){
		if (Gg1){
			numeroDeInsulFilms = gameObject.GetComponent<EspecificoGg1>().materiaisVidros.Length - 1;
			numeroDeCores = gameObject.GetComponent<EspecificoGg1>().cores.Length;
		}
		else if (Palio){
			numeroDeInsulFilms = gameObject.GetComponent<EspecificoPalio>().materiaisVidros.Length - 1;
			numeroDeCores = gameObject.GetComponent<EspecificoPalio>().cores.Length;
		}
		else if (Gg4){
			numeroDeInsulFilms = gameObject.GetComponent<EspecificoGg4>().materiaisVidros.Length - 1;
			numeroDeCores = gameObject.GetComponent<EspecificoGg4>().cores.Length;
		}
		else if (Opala){
			numeroDeInsulFilms = gameObject.GetComponent<EspecificoOpala>().materiaisVidros.Length - 1;
			numeroDeCores = gameObject.GetComponent<EspecificoOpala>().cores.Length;
		}
		else if (Uno){
			numeroDeInsulFilms = gameObject.GetComponent<EspecificoUno>().materiaisVidros.Length - 1;
			numeroDeCores = gameObject.GetComponent<EspecificoUno>().cores.Length;
		}
		else if (Fusca){
			numeroDeInsulFilms = gameObject.GetComponent<EspecificoFusca>().materiaisVidros.Length - 1;
			numeroDeCores = gameObject.GetComponent<EspecificoFusca>().cores.Length;
		}
		else if (Pajero){
			numeroDeInsulFilms = gameObject.GetComponent<EspecificoPajero>().materiaisVidros.Length - 1;
			numeroDeCores = gameObject.GetComponent<EspecificoPajero>().cores.Length;
		}
	}
	/// <summary>
	/// Previews paint page pinturaMostruario on the model component; nothing is recorded as
	/// installed.
	/// </summary>
	public virtual void PinturaMostruario(){
		if (Gg1){
			gameObject.GetComponent<EspecificoGg1>().paginaCores = pinturaMostruario;
			gameObject.GetComponent<EspecificoGg1>().PinturaMostruario();
		}
		else if (Palio){
			gameObject.GetComponent<EspecificoPalio>().paginaCores = pinturaMostruario;
			gameObject.GetComponent<EspecificoPalio>().PinturaMostruario();
		}
		else if (Gg4){
			gameObject.GetComponent<EspecificoGg4>().paginaCores = pinturaMostruario;
			gameObject.GetComponent<EspecificoGg4>().PinturaMostruario();
		}
		else if (Opala){
			gameObject.GetComponent<EspecificoOpala>().paginaCores = pinturaMostruario;
			gameObject.GetComponent<EspecificoOpala>().PinturaMostruario();
		}
		else if (Uno){
			gameObject.GetComponent<EspecificoUno>().paginaCores = pinturaMostruario;
			gameObject.GetComponent<EspecificoUno>().PinturaMostruario();
		}
		else if (Fusca){
			gameObject.GetComponent<EspecificoFusca>().paginaCores = pinturaMostruario;
			gameObject.GetComponent<EspecificoFusca>().PinturaMostruario();
		}
		else if (Pajero){
			gameObject.GetComponent<EspecificoPajero>().paginaCores = pinturaMostruario;
			gameObject.GetComponent<EspecificoPajero>().PinturaMostruario();
		}
	}
	/// <summary>
	/// Ends a paint preview on the model component.
	/// </summary>
	public virtual void SairCorMostruario(){
		if (Gg1){
			gameObject.GetComponent<EspecificoGg1>().SairCorMostruario();
		}
		else if (Palio){
			gameObject.GetComponent<EspecificoPalio>().SairCorMostruario();
		}
		else if (Gg4){
			gameObject.GetComponent<EspecificoGg4>().SairCorMostruario();
		}
		else if (Opala){
			gameObject.GetComponent<EspecificoOpala>().SairCorMostruario();
		}
		else if (Uno){
			gameObject.GetComponent<EspecificoUno>().SairCorMostruario();
		}
		else if (Fusca){
			gameObject.GetComponent<EspecificoFusca>().SairCorMostruario();
		}
		else if (Pajero){
			gameObject.GetComponent<EspecificoPajero>().SairCorMostruario();
		}
	}
	/// <summary>
	/// Undoes a wheel colour preview only when the previewed page differs from the bought colour.
	/// With corDaRoda at -1 the original wheels get their cached stock material back, and an
	/// aftermarket set what it showed before the first preview.
	/// </summary>
	public virtual void SairCorRodaMostruario(){
		// For example, with corDaRoda 2 and paginaCores 2 nothing changes; with paginaCores 5 the
		// installed set is repainted with cores[2].
		if (corDaRoda != paginaCores){
			if(rodasOriginaisInstalada){
				// Stock wheels with a bought colour go back to it, in the same slots ChangeCorRoda
				// uses.
				if (corDaRoda != -1){
					rodas = rodasOriginais.GetComponentsInChildren (typeof(MeshRenderer));
					// Gg1 and Gg4 share one branch here; ChangeCorRoda writes the same slot 0 for
					// both.
					if (Gg1 || Gg4){
						foreach (MeshRenderer ua in rodas) {
							materiaisRoda = ua.materials;
							materiaisRoda [0] = cores [corDaRoda];
							ua.materials = materiaisRoda;
						}
					}
					else if (Uno){
						foreach (MeshRenderer ua in rodas) {
							if (ua.GetComponent(typeof(IsMeshRoda))){
								materiaisRoda = ua.materials;
								materiaisRoda [0] = cores [corDaRoda];
								materiaisRoda [1] = cores [corDaRoda];
								ua.materials = materiaisRoda;
							}
						}
					}
					else if (Palio){
						foreach (MeshRenderer ua in rodas) {
							materiaisRoda = ua.materials;
							materiaisRoda [0] = cores [corDaRoda];
							ua.materials = materiaisRoda;
						}
					}
					else if (Opala){
						foreach (MeshRenderer ua in rodas) {
							if (ua.GetComponent(typeof(IsMeshRoda))){
								materiaisRoda = ua.materials;
								materiaisRoda [0] = cores [corDaRoda];
								ua.materials = materiaisRoda;
							}
						}
					}
					else if (Fusca){
						foreach (MeshRenderer ua in rodas) {
							if (ua.GetComponent(typeof(IsMeshRoda))){
								materiaisRoda = ua.materials;
								materiaisRoda [0] = cores [corDaRoda];
								ua.materials = materiaisRoda;
							}
						}
					}
					else if (Pajero){
						foreach (MeshRenderer ua in rodas) {
							if (ua.GetComponent(typeof(IsMeshRoda))){
								materiaisRoda = ua.materials;
								materiaisRoda [0] = cores [corDaRoda];
								materiaisRoda [2] = cores [corDaRoda];
								ua.materials = materiaisRoda;
							}
						}
					}
				}
				else{
					// No colour bought: the cached stock material goes back into the model's
					// colour slots.
					rodas = rodasOriginais.GetComponentsInChildren (typeof(MeshRenderer));
					if (Gg1 || Gg4){
						foreach (MeshRenderer ua in rodas) {
							materiaisRoda = ua.materials;
							materiaisRoda [0] = materialRodaOriginal;
							ua.materials = materiaisRoda;
						}
					}
					else if (Uno){
						foreach (MeshRenderer ua in rodas) {
							if (ua.GetComponent(typeof(IsMeshRoda))){
								materiaisRoda = ua.materials;
								materiaisRoda [0] = materialRodaOriginal;
								materiaisRoda [1] = materialRodaOriginal;
								ua.materials = materiaisRoda;
							}
						}
					}
					else if (Palio){
						foreach (MeshRenderer ua in rodas) {
							materiaisRoda = ua.materials;
							materiaisRoda [0] = materialRodaOriginal;
							ua.materials = materiaisRoda;
						}
					}
					else if (Opala){
						foreach (MeshRenderer ua in rodas) {
							if (ua.GetComponent(typeof(IsMeshRoda))){
								materiaisRoda = ua.materials;
								materiaisRoda [0] = materialRodaOriginal;
								ua.materials = materiaisRoda;
							}
						}
					}
					else if (Fusca){
						foreach (MeshRenderer ua in rodas) {
							if (ua.GetComponent(typeof(IsMeshRoda))){
								materiaisRoda = ua.materials;
								materiaisRoda [0] = materialRodaOriginal;
								ua.materials = materiaisRoda;
							}
						}
					}
					else if (Pajero){
						foreach (MeshRenderer ua in rodas) {
							if (ua.GetComponent(typeof(IsMeshRoda))){
								materiaisRoda = ua.materials;
								materiaisRoda [0] = materialRodaOriginal;
								materiaisRoda [2] = materialRodaOriginal;
								ua.materials = materiaisRoda;
							}
						}
					}
				}
			}
			// With no colour bought, the aftermarket set gets its saved arrays back, and the cache
			// is emptied so the next preview session saves fresh ones. CorRodaMostruario adds
			// nothing to this cache while the stock wheels are installed.
			if (corDaRoda == -1){
				foreach (MeshRenderer ua in materiaisRodaAntesDoMostruario.Keys)
					ua.materials = materiaisRodaAntesDoMostruario [ua];
				materiaisRodaAntesDoMostruario.Clear ();
				return;
			}
			// A colour was bought, so each aftermarket set gets cores[corDaRoda] in the slots
			// ChangeCorRoda paints.
			if (rodas1Instalada) {
				rodas = rodas1.GetComponentsInChildren (typeof(MeshRenderer));
				foreach (MeshRenderer ua in rodas) {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [corDaRoda];
					materiaisRoda [5] = cores [corDaRoda];
					materiaisRoda [1] = cores [corDaRoda];
					ua.materials = materiaisRoda;
				}
			}
			if (rodas5Instalada) {
				rodas = rodas5.GetComponentsInChildren (typeof(MeshRenderer));
				foreach (MeshRenderer ua in rodas) {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [corDaRoda];
					materiaisRoda [1] = cores [corDaRoda];
					ua.materials = materiaisRoda;
				}
			}
			if (rodas8Instalada) {
				rodas = rodas8.GetComponentsInChildren (typeof(MeshRenderer));
				foreach (MeshRenderer ua in rodas) {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [corDaRoda];
					materiaisRoda [1] = cores [corDaRoda];
					materiaisRoda [2] = cores [corDaRoda];
					materiaisRoda [3] = cores [corDaRoda];
					materiaisRoda [4] = cores [corDaRoda];
					materiaisRoda [5] = cores [corDaRoda];
					ua.materials = materiaisRoda;
				}
			}
			if (rodasBBInstalada) {
				rodas = rodasBB.GetComponentsInChildren (typeof(MeshRenderer));
				foreach (MeshRenderer ua in rodas) {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [corDaRoda];
					ua.materials = materiaisRoda;
				}
			}
			if (rodas9Instalada) {
				rodas = rodas9.GetComponentsInChildren (typeof(MeshRenderer));
				foreach (MeshRenderer ua in rodas) {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [corDaRoda];
					materiaisRoda [1] = cores [corDaRoda];
					ua.materials = materiaisRoda;
				}
			}
			if (rodasBBCHInstalada) {
				rodas = rodasBBCH.GetComponentsInChildren (typeof(MeshRenderer));
				foreach (MeshRenderer ua in rodas) {
					if (ua.gameObject.name == "Mesh6") {
						materiaisRoda = ua.materials;
						materiaisRoda [0] = cores [corDaRoda];
						materiaisRoda [1] = cores [corDaRoda];
						ua.materials = materiaisRoda;
					}
				}
			}
		}
	}
	/// <summary>
	/// Previews colour page paginaCores on the installed set, in the same slots as ChangeCorRoda,
	/// without changing corDaRoda.
	/// </summary>
	public virtual void CorRodaMostruario(){
		// With no colour bought, the shown set's materials are kept at the first preview only, so
		// paging through colours does not keep a previewed one.
		if (corDaRoda == -1 && !rodasOriginaisInstalada)
			foreach (MeshRenderer ua in todasAsRodas.GetComponentsInChildren (typeof(MeshRenderer)))
				if (!materiaisRodaAntesDoMostruario.ContainsKey (ua))
					materiaisRodaAntesDoMostruario [ua] = ua.materials;
		// For each renderer it tests Gg1 or Uno, then Gg4 on its own, then the chain that starts
		// with Palio. With one model flag true, exactly one of these writes.
		if(rodasOriginaisInstalada){
			rodas = rodasOriginais.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				if (Gg1){
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [paginaCores];
					ua.materials = materiaisRoda;
				}
				else if (Uno)
					if (ua.GetComponent(typeof(IsMeshRoda))){
						materiaisRoda = ua.materials;
						materiaisRoda [0] = cores [paginaCores];
						materiaisRoda [1] = cores [paginaCores];
						ua.materials = materiaisRoda;
					}
				if (Gg4){
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [paginaCores];
					ua.materials = materiaisRoda;
				}
				if (Palio){
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [paginaCores];
					ua.materials = materiaisRoda;
				}
				else if (Opala){
					if (ua.GetComponent(typeof(IsMeshRoda))){
						materiaisRoda = ua.materials;
						materiaisRoda [0] = cores [paginaCores];
						ua.materials = materiaisRoda;
					}
				}
				else if (Fusca){
					if (ua.GetComponent(typeof(IsMeshRoda))){
						materiaisRoda = ua.materials;
						materiaisRoda [0] = cores [paginaCores];
						ua.materials = materiaisRoda;
					}
				}
				else if (Pajero){
					if (ua.GetComponent(typeof(IsMeshRoda))){
						materiaisRoda = ua.materials;
						materiaisRoda [0] = cores [paginaCores];
						materiaisRoda [2] = cores [paginaCores];
						ua.materials = materiaisRoda;
					}
				}
			}
		}
		// Aftermarket sets use the same slots as in ChangeCorRoda. For example, paginaCores 3 puts
		// cores[3] on slots 0, 1 and 5 of every rodas1 renderer.
		if (rodas1Instalada) {
			rodas = rodas1.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				materiaisRoda [5] = cores [paginaCores];
				materiaisRoda [1] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		if (rodas5Instalada) {
			rodas = rodas5.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				materiaisRoda [1] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		if (rodas8Instalada) {
			rodas = rodas8.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				materiaisRoda [1] = cores [paginaCores];
				materiaisRoda [2] = cores [paginaCores];
				materiaisRoda [3] = cores [paginaCores];
				materiaisRoda [4] = cores [paginaCores];
				materiaisRoda [5] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		if (rodasBBInstalada) {
			rodas = rodasBB.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		if (rodas9Instalada) {
			rodas = rodas9.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				materiaisRoda = ua.materials;
				materiaisRoda [0] = cores [paginaCores];
				materiaisRoda [1] = cores [paginaCores];
				ua.materials = materiaisRoda;
			}
		}
		if (rodasBBCHInstalada) {
			rodas = rodasBBCH.GetComponentsInChildren (typeof(MeshRenderer));
			foreach (MeshRenderer ua in rodas) {
				if (ua.gameObject.name == "Mesh6") {
					materiaisRoda = ua.materials;
					materiaisRoda [0] = cores [paginaCores];
					materiaisRoda [1] = cores [paginaCores];
					ua.materials = materiaisRoda;
				}
			}
		}
	}
	/// <summary>
	/// Shows the next and previous wheel arrows and records that in setaUIEnabled.
	/// </summary>
	public virtual void EnableSetaUI(){
		proxRoda.GetComponent<GUITexture>().enabled = true;
		voltaRoda.GetComponent<GUITexture>().enabled = true;
		setaUIEnabled = true;
	}
	public virtual void DisableSetaUI(){
		proxRoda.GetComponent<GUITexture>().enabled = false;
		voltaRoda.GetComponent<GUITexture>().enabled = false;
		setaUIEnabled = false;
	}
	/// <summary>
	/// Each Enable/Disable pair from here on toggles one GUIText found in Start and records the
	/// state in a matching flag.
	/// </summary>
	public virtual void EnableCorRodaUI(){
		corDaRodaUI.GetComponent<GUIText>().enabled = true;
		corDaRodaUIEnabled = true;
	}
	public virtual void DisableCorRodaUI(){
		corDaRodaUI.GetComponent<GUIText>().enabled = false;
		corDaRodaUIEnabled = false;
	}
	public virtual void EnableCorCarroUI(){
		corDoCarroUI.GetComponent<GUIText>().enabled = true;
		corDoCarroUIEnabled = true;
	}
	public virtual void DisableCorCarroUI(){
		corDoCarroUI.GetComponent<GUIText>().enabled = false;
		corDoCarroUIEnabled = false;
	}
	public virtual void EnableVidrosEscurosUI(){
		corDoVidroUI.GetComponent<GUIText>().enabled = true;
		vidrosEscurosUIEnabled = true;
	}
	public virtual void DisableVidrosEscurosUI(){
		corDoVidroUI.GetComponent<GUIText>().enabled = false;
		vidrosEscurosUIEnabled = false;
	}
	/// <summary>
	/// Ends a wheel preview by reinstalling the bought set with voltarPotencia 0. That keeps the
	/// torque and restores the set's radius, friction and visible objects.
	/// </summary>
	public virtual void SairRodasMostruario(){
		int voltarPotencia = 0;
		// At most one call runs: the first Habilitar method clears every other Instalada flag
		// before the later checks.
		if (rodasOriginaisInstalada)
			HabilitarRodasOriginais (voltarPotencia);
		if (rodas1Instalada)
			HabilitarRodas1 (voltarPotencia);
		if (rodas5Instalada)
			HabilitarRodas5 (voltarPotencia);
		if (rodas8Instalada)
			HabilitarRodas8 (voltarPotencia);
		if (rodasBBInstalada)
			HabilitarRodasBB (voltarPotencia);
		if (rodas9Instalada)
			HabilitarRodas9 (voltarPotencia);
		if (rodasBBCHInstalada)
			HabilitarRodasBBCH (voltarPotencia);
	}
	/// <summary>
	/// Refreshes the player's money display through UserInterface. It is skipped while player is
	/// unassigned or destroyed, because a UnityEngine.Object tests false then.
	/// </summary>
	public virtual void AtualizarGranaPlayer(){
		if (player)
			player.GetComponent<UserInterface>().AtualizarGranaUI ();
	}
	/// <summary>
	/// Resets both the drivetrain's stored base and its live torque to the Start value, less 15 for
	/// each step the set being installed was resized (more for a shrunk set).
	/// </summary>
	[RPC]
	public virtual void PotenciaOriginal(int scalePoints){
		// For example, a Start torque of 200 with scalePoints 3 gives 155 for both values;
		// scalePoints -2 gives 230.
		gameObject.GetComponent<CarDrivetrain>().potenciaOriginal = potenciaOriginal - 15 * scalePoints;
		gameObject.GetComponent<CarDrivetrain>().EngineTorque = potenciaOriginal - 15 * scalePoints;
	}
	/// <summary>
	/// Takes 15 from both the drivetrain's stored base and its live torque. Each resize step up
	/// calls it once, so after n steps up from a reset the torque is 15n lower, the value
	/// PotenciaOriginal(n) rebuilds.
	/// </summary>
	public virtual void DiminuirPotencia(){
		gameObject.GetComponent<CarDrivetrain>().potenciaOriginal = gameObject.GetComponent<CarDrivetrain>().potenciaOriginal - 15;
		gameObject.GetComponent<CarDrivetrain>().EngineTorque = gameObject.GetComponent<CarDrivetrain>().EngineTorque - 15;
	}
	/// <summary>
	/// Adds 15 to both values; each resize step down calls it once.
	/// </summary>
	public virtual void AumentarPotencia(){
		gameObject.GetComponent<CarDrivetrain>().potenciaOriginal = gameObject.GetComponent<CarDrivetrain>().potenciaOriginal + 15;
		gameObject.GetComponent<CarDrivetrain>().EngineTorque = gameObject.GetComponent<CarDrivetrain>().EngineTorque + 15;
	}
	/// <summary>
	/// Forwards to the model component's ForcaVidroEscuro.
	/// </summary>
	public virtual void ForcaVidroEscuro(){
		if (Gg1){
			gameObject.GetComponent<EspecificoGg1>().ForcaVidroEscuro();
		}
		else if (Palio){
			gameObject.GetComponent<EspecificoPalio>().ForcaVidroEscuro();
		}
		else if (Gg4){
			gameObject.GetComponent<EspecificoGg4>().ForcaVidroEscuro();
		}
		else if (Opala){
			gameObject.GetComponent<EspecificoOpala>().ForcaVidroEscuro();
		}
		else if (Uno){
			gameObject.GetComponent<EspecificoUno>().ForcaVidroEscuro();
		}
		else if (Fusca){
			gameObject.GetComponent<EspecificoFusca>().ForcaVidroEscuro();
		}
		else if (Pajero){
			gameObject.GetComponent<EspecificoPajero>().ForcaVidroEscuro();
		}
	}
	/// <summary>
	/// Caches slot 0 of the stock wheel renderers as materialRodaOriginal. With several renderers,
	/// the last matching one wins; for Uno, Opala, Fusca and Pajero, only renderers with IsMeshRoda
	/// count.
	/// </summary>
	public virtual void PegarMaterialOriginalRoda(){
		rodas = rodasOriginais.GetComponentsInChildren (typeof(MeshRenderer));
		// If no renderer matches, materialRodaOriginal keeps its inspector value.
		foreach (MeshRenderer ua in rodas) {
			if (Gg1){
				materiaisRoda = ua.materials;
				materialRodaOriginal = materiaisRoda [0];
			}
			else if (Uno){
				if (ua.GetComponent(typeof(IsMeshRoda))){
					materiaisRoda = ua.materials;
					materialRodaOriginal = materiaisRoda [0];
				}
			}
			else if (Gg4){
				materiaisRoda = ua.materials;
				materialRodaOriginal = materiaisRoda [0];
			}
			else if (Palio){
				materiaisRoda = ua.materials;
				materialRodaOriginal = materiaisRoda [0];
			}
			else if (Opala){
				if (ua.GetComponent(typeof(IsMeshRoda))){
					materiaisRoda = ua.materials;
					materialRodaOriginal = materiaisRoda [0];
				}
			}
			else if (Fusca){
				if (ua.GetComponent(typeof(IsMeshRoda))){
					materiaisRoda = ua.materials;
					materialRodaOriginal = materiaisRoda [0];
				}
			}
			else if (Pajero){
				if (ua.GetComponent(typeof(IsMeshRoda))){
					materiaisRoda = ua.materials;
					materialRodaOriginal = materiaisRoda [0];
				}
			}
		}
	}
}
