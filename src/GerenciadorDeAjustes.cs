/// <summary>
/// Runs a car's tuning garage. At Start it saves the rear wheel's stock radius and sideways grip,
/// finds the garage menus and labels by scene name, and hides them. The Habilitar/Desabilitar pairs
/// show or hide a menu by switching the GUITexture and GUIText components under it on or off. The
/// RPC methods change the car itself: they fit or remove the nitro bottle, swap in drag wheels by
/// rewriting the rear WheelColliders' friction, radius and position, and raise or lower the
/// suspension in 0.01 steps within fixed limits. Removing the drag wheels writes back the values
/// Start saved.
/// </summary>
[System.Serializable]
public class GerenciadorDeAjustes : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Picks the local axis the rear colliders move along when drag wheels are fitted: 0 moves them
    /// on z, 1 moves them on x, and any other value leaves them in place.
    /// </summary>
    public int direcaoCollider = 0;
    /// <summary>
    /// Radius given to both rear colliders while drag wheels are fitted. DesinstalarDragWheel
    /// replaces it with radiusOriginal.
    /// </summary>
    public float customDragRadius = 0f;
    /// <summary>
    /// Distance each rear collider moves when drag wheels are fitted. The two sides move in
    /// opposite directions, and removal moves them back by the same amount.
    /// </summary>
    public float dragWheelOffset = 0f;
    public UnityEngine.GameObject nitroButton = null;
    public UnityEngine.GameObject barraNitro = null;
    private UnityEngine.GameObject carAjustesCamera = null;
    public UnityEngine.GameObject enterExit = null;
    public UnityEngine.GameObject player = null;
    /// <summary>
    /// RL and RR are the colliders the drag wheel and Traseira methods change. FL and FR change
    /// only through the suspension methods.
    /// </summary>
    public UnityEngine.WheelCollider wheelRLCO = null;
    public UnityEngine.WheelCollider wheelRRCO = null;
    public UnityEngine.WheelCollider wheelFLCO = null;
    public UnityEngine.WheelCollider wheelFRCO = null;
    private UnityEngine.GameObject conjuntoAjusteSuspUI = null;
    private UnityEngine.GameObject interfaceGeralUI = null;
    private bool emMenuAjuste = false;
    private int pagina = 0;
    /// <summary>
    /// Each of these Disabled flags is set inside its loop, so it changes only when the menu has at
    /// least one matching component.
    /// </summary>
    private bool suspUIDisabled = false;
    /// <summary>
    /// Scratch array for the toggle methods. Each method fills it first with GUITextures and then
    /// with GUITexts, so it only holds the result of the last query. The other component arrays
    /// below are used the same way.
    /// </summary>
    private UnityEngine.Component[] ajusteSuspUI = null;
    private UnityEngine.Component[] interfaceGeralComponents = null;
    private bool nitroUIDisabled = false;
    private UnityEngine.Component[] nitroUIComponents = null;
    private UnityEngine.GameObject nitroUI = null;
    private UnityEngine.Component[] barUIComponents = null;
    private UnityEngine.GameObject barUI = null;
    private bool barUIDisabled = false;
    private UnityEngine.GameObject componentUI = null;
    private UnityEngine.Component[] componentsUIComponents = null;
    private bool componentUIDisabled = false;
    private UnityEngine.Component[] dragUIComponents = null;
    private UnityEngine.GameObject dragUI = null;
    private bool dragUIDisabled = false;
    private bool rodasDragUIDisabled = false;
    private UnityEngine.GameObject instaladoUI = null;
    private UnityEngine.GameObject desinstaleUI = null;
    public UnityEngine.GameObject nitroBar = null;
    public UnityEngine.GameObject mainCamera = null;
    /// <summary>
    /// InstalarDragWheel sets this true and DesinstalarDragWheel sets it false. Each of those calls
    /// moves the rear colliders again, so this flag records which position they are in.
    /// </summary>
    public bool dragWheelInstalada = false;
    public bool wheelieBarInstalada = false;
    public bool nitroInstalado = false;
    private bool dragWheelMostruario = false;
    private bool nitroMostruario = false;
    private bool wheelieBarMostruario = false;
    public UnityEngine.GameObject rodasOriginaisTraseiras = null;
    public UnityEngine.GameObject rodasDrag = null;
    /// <summary>
    /// Read from the rear-right collider only. On removal it is written to both rear colliders, so
    /// the rear-left one ends up with the rear-right one's radius.
    /// </summary>
    private float radiusOriginal = 0f;
    /// <summary>
    /// Sideways friction asymptote of the rear-right collider, restored to both rear colliders on
    /// removal.
    /// </summary>
    private float sidewaysAsymptoteOriginal = 0f;
    /// <summary>
    /// Saves the stock wheel values, finds the garage UI objects and hides the menus and both
    /// status labels.
    /// </summary>
    public virtual void Start()
    {
        // Read here, before any drag install changes them, because DesinstalarDragWheel restores
        // from these two fields.
        this.sidewaysAsymptoteOriginal = this.wheelRRCO.sidewaysFriction.asymptoteValue;
        this.radiusOriginal = this.wheelRRCO.radius;
        // GameObject.Find only matches active objects, so these menus must be active when Start
        // runs. They are later hidden by disabling their components, so the GameObjects themselves
        // stay active.
        this.carAjustesCamera = UnityEngine.GameObject.Find("CarAjustesCamera");
        this.conjuntoAjusteSuspUI = UnityEngine.GameObject.Find("AjusteSuspensao");
        this.interfaceGeralUI = UnityEngine.GameObject.Find("InterfaceGeral");
        this.nitroUI = UnityEngine.GameObject.Find("MenuNitro");
        this.barUI = UnityEngine.GameObject.Find("MenuBar");
        this.componentUI = UnityEngine.GameObject.Find("ComponentesUI");
        // Replaces whatever was assigned to mainCamera in the Inspector.
        this.mainCamera = UnityEngine.GameObject.Find("MainCamera");
        this.dragUI = UnityEngine.GameObject.Find("MenuDragWheel");
        this.instaladoUI = UnityEngine.GameObject.Find("Instalado");
        this.desinstaleUI = UnityEngine.GameObject.Find("Desinstale");
        ((UnityEngine.GUIText)this.desinstaleUI.GetComponent(typeof(UnityEngine.GUIText))).enabled = false;
        ((UnityEngine.GUIText)this.instaladoUI.GetComponent(typeof(UnityEngine.GUIText))).enabled = false;
        // Hides every looked-up menu except InterfaceGeral, which is changed only by
        // DesabilitarInterfaceGeral.
        this.DesabilitarSuspUI();
        this.DesabilitarNitroUI();
        this.DesabilitarBarUI();
        this.DesabilitarUIComponents();
        this.DesabilitarRodasDragUI();
    }

    /// <summary>
    /// Shows the suspension menu by enabling its GUITextures, then its GUITexts.
    /// GetComponentsInChildren runs on each call, so children added after Start are included.
    /// </summary>
    public virtual void HabilitarSuspUI()
    {
        this.ajusteSuspUI = this.conjuntoAjusteSuspUI.GetComponentsInChildren(typeof(UnityEngine.GUITexture));
        for (int i = 0; i < this.ajusteSuspUI.Length; i++) {
            ((UnityEngine.GUITexture)this.ajusteSuspUI[i]).enabled = true;
        }
        this.ajusteSuspUI = this.conjuntoAjusteSuspUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.ajusteSuspUI.Length; i++) {
            ((UnityEngine.GUIText)this.ajusteSuspUI[i]).enabled = true;
            this.suspUIDisabled = false;
        }
    }

    /// <summary>
    /// Mirror of HabilitarSuspUI, disabling the same two component types under AjusteSuspensao.
    /// </summary>
    public virtual void DesabilitarSuspUI()
    {
        this.ajusteSuspUI = this.conjuntoAjusteSuspUI.GetComponentsInChildren(typeof(UnityEngine.GUITexture));
        for (int i = 0; i < this.ajusteSuspUI.Length; i++) {
            ((UnityEngine.GUITexture)this.ajusteSuspUI[i]).enabled = false;
        }
        this.ajusteSuspUI = this.conjuntoAjusteSuspUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.ajusteSuspUI.Length; i++) {
            ((UnityEngine.GUIText)this.ajusteSuspUI[i]).enabled = false;
            this.suspUIDisabled = true;
        }
    }

    /// <summary>
    /// Shows the nitro menu by enabling every GUITexture and GUIText under MenuNitro.
    /// </summary>
    public virtual void HabilitarNitroUI()
    {
        this.nitroUIComponents = this.nitroUI.GetComponentsInChildren(typeof(UnityEngine.GUITexture));
        for (int i = 0; i < this.nitroUIComponents.Length; i++) {
            ((UnityEngine.GUITexture)this.nitroUIComponents[i]).enabled = true;
        }
        this.nitroUIComponents = this.nitroUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.nitroUIComponents.Length; i++) {
            ((UnityEngine.GUIText)this.nitroUIComponents[i]).enabled = true;
            this.nitroUIDisabled = false;
        }
    }

    /// <summary>
    /// Here the flag is set in the GUITexture loop, so it depends on the menu having a texture
    /// rather than a text.
    /// </summary>
    public virtual void DesabilitarNitroUI()
    {
        this.nitroUIComponents = this.nitroUI.GetComponentsInChildren(typeof(UnityEngine.GUITexture));
        for (int i = 0; i < this.nitroUIComponents.Length; i++) {
            ((UnityEngine.GUITexture)this.nitroUIComponents[i]).enabled = false;
            this.nitroUIDisabled = true;
        }
        this.nitroUIComponents = this.nitroUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.nitroUIComponents.Length; i++) {
            ((UnityEngine.GUIText)this.nitroUIComponents[i]).enabled = false;
        }
    }

    /// <summary>
    /// Shows MenuBar. barUIDisabled is cleared only if MenuBar holds at least one GUIText.
    /// </summary>
    public virtual void HabilitarBarUI()
    {
        this.barUIComponents = this.barUI.GetComponentsInChildren(typeof(UnityEngine.GUITexture));
        for (int i = 0; i < this.barUIComponents.Length; i++) {
            ((UnityEngine.GUITexture)this.barUIComponents[i]).enabled = true;
        }
        this.barUIComponents = this.barUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.barUIComponents.Length; i++) {
            ((UnityEngine.GUIText)this.barUIComponents[i]).enabled = true;
            this.barUIDisabled = false;
        }
    }

    /// <summary>
    /// Hides MenuBar's textures and texts.
    /// </summary>
    public virtual void DesabilitarBarUI()
    {
        this.barUIComponents = this.barUI.GetComponentsInChildren(typeof(UnityEngine.GUITexture));
        for (int i = 0; i < this.barUIComponents.Length; i++) {
            ((UnityEngine.GUITexture)this.barUIComponents[i]).enabled = false;
        }
        this.barUIComponents = this.barUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.barUIComponents.Length; i++) {
            ((UnityEngine.GUIText)this.barUIComponents[i]).enabled = false;
            this.barUIDisabled = true;
        }
    }

    /// <summary>
    /// Shows the ComponentesUI textures and texts.
    /// </summary>
    public virtual void HabilitarUIComponents()
    {
        this.componentsUIComponents = this.componentUI.GetComponentsInChildren(typeof(UnityEngine.GUITexture));
        for (int i = 0; i < this.componentsUIComponents.Length; i++) {
            ((UnityEngine.GUITexture)this.componentsUIComponents[i]).enabled = true;
        }
        this.componentsUIComponents = this.componentUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.componentsUIComponents.Length; i++) {
            ((UnityEngine.GUIText)this.componentsUIComponents[i]).enabled = true;
            this.componentUIDisabled = false;
        }
    }

    /// <summary>
    /// Hides the ComponentesUI textures and texts.
    /// </summary>
    public virtual void DesabilitarUIComponents()
    {
        this.componentsUIComponents = this.componentUI.GetComponentsInChildren(typeof(UnityEngine.GUITexture));
        for (int i = 0; i < this.componentsUIComponents.Length; i++) {
            ((UnityEngine.GUITexture)this.componentsUIComponents[i]).enabled = false;
        }
        this.componentsUIComponents = this.componentUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.componentsUIComponents.Length; i++) {
            ((UnityEngine.GUIText)this.componentsUIComponents[i]).enabled = false;
            this.componentUIDisabled = true;
        }
    }

    /// <summary>
    /// Disables only the GUITextures under InterfaceGeral. Its GUITexts keep their current state.
    /// </summary>
    public virtual void DesabilitarInterfaceGeral()
    {
        this.interfaceGeralComponents = this.interfaceGeralUI.GetComponentsInChildren(typeof(UnityEngine.GUITexture));
        for (int i = 0; i < this.interfaceGeralComponents.Length; i++) {
            ((UnityEngine.GUITexture)this.interfaceGeralComponents[i]).enabled = false;
        }
    }

    /// <summary>
    /// The drag wheel menu is switched through its GUITexts only. Any GUITextures under
    /// MenuDragWheel are left unchanged.
    /// </summary>
    public virtual void HabilitarRodasDragUI()
    {
        this.dragUIComponents = this.dragUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.dragUIComponents.Length; i++) {
            ((UnityEngine.GUIText)this.dragUIComponents[i]).enabled = true;
            this.dragUIDisabled = false;
        }
    }

    /// <summary>
    /// Hides the GUITexts under MenuDragWheel.
    /// </summary>
    public virtual void DesabilitarRodasDragUI()
    {
        this.dragUIComponents = this.dragUI.GetComponentsInChildren(typeof(UnityEngine.GUIText));
        for (int i = 0; i < this.dragUIComponents.Length; i++) {
            ((UnityEngine.GUIText)this.dragUIComponents[i]).enabled = false;
            this.dragUIDisabled = true;
        }
    }

    /// <summary>
    /// Hides the Instalado label, which Start also hides.
    /// </summary>
    public virtual void SumirUIInstalado()
    {
        ((UnityEngine.GUIText)this.instaladoUI.GetComponent(typeof(UnityEngine.GUIText))).enabled = false;
    }

    /// <summary>
    /// Unity's legacy RPC attribute lets a NetworkView call this by name on other peers. The car
    /// must carry a CarDrivetrain, because the GetComponent result is cast and used directly.
    /// </summary>
    [UnityEngine.RPC()]
    public virtual void InstalarNitro()
    {
        ((CarDrivetrain)this.gameObject.GetComponent(typeof(CarDrivetrain))).nitroBottle.SetActive(true);
        ((CarDrivetrain)this.gameObject.GetComponent(typeof(CarDrivetrain))).temNitro = true;
        // nitroInstalado is not changed here. Only the drivetrain's temNitro records the install.
        this.nitroMostruario = false;
        this.wheelieBarMostruario = true;
    }

    /// <summary>
    /// Hides the nitro bottle and clears temNitro on the CarDrivetrain.
    /// </summary>
    [UnityEngine.RPC()]
    public virtual void DesinstalarNitro()
    {
        ((CarDrivetrain)this.gameObject.GetComponent(typeof(CarDrivetrain))).nitroBottle.SetActive(false);
        ((CarDrivetrain)this.gameObject.GetComponent(typeof(CarDrivetrain))).temNitro = false;
        this.nitroMostruario = true;
    }

    /// <summary>
    /// Fits drag wheels. It swaps the visible rear wheel models, raises rear forward stiffness and
    /// sideways grip, sets the custom radius, moves both rear colliders and tells the drivetrain
    /// through temRodasDrag.
    /// </summary>
    [UnityEngine.RPC()]
    public virtual void InstalarDragWheel()
    {
        this.rodasDrag.SetActive(true);
        this.rodasOriginaisTraseiras.SetActive(false);
        UnityEngine.WheelFrictionCurve atritoLongitudinalRL = this.wheelRLCO.forwardFriction;
        // Forward stiffness becomes 0.105 here. Removal writes a fixed 0.1, not a saved value.
        atritoLongitudinalRL.stiffness = 0.105f;
        this.wheelRLCO.forwardFriction = atritoLongitudinalRL;
        UnityEngine.WheelFrictionCurve atritoLongitudinalRR = this.wheelRRCO.forwardFriction;
        atritoLongitudinalRR.stiffness = 0.105f;
        this.wheelRRCO.forwardFriction = atritoLongitudinalRR;
        UnityEngine.WheelFrictionCurve atritoLateralRL = this.wheelRLCO.sidewaysFriction;
        // An asymptote of 10000 raises the sideways force the rear tyres keep at large slip.
        atritoLateralRL.asymptoteValue = 10000f;
        this.wheelRLCO.sidewaysFriction = atritoLateralRL;
        UnityEngine.WheelFrictionCurve atritoLateralRR = this.wheelRRCO.sidewaysFriction;
        atritoLateralRR.asymptoteValue = 10000f;
        this.wheelRRCO.sidewaysFriction = atritoLateralRR;
        // The radius comes from the Inspector. Removal writes back the value saved from the
        // rear-right collider.
        this.wheelRRCO.radius = this.customDragRadius;
        this.wheelRLCO.radius = this.customDragRadius;
        // The rear colliders shift the opposite way to DesinstalarDragWheel, which puts them back.
        if (this.direcaoCollider == 0) {
            // Example with offset 0.1 and both z at 1.0: RR goes to 0.9 and RL to 1.1. A second
            // install without a removal in between would take them to 0.8 and 1.2.
            this.wheelRRCO.transform.localPosition = new UnityEngine.Vector3(this.wheelRRCO.transform.localPosition.x, this.wheelRRCO.transform.localPosition.y, this.wheelRRCO.transform.localPosition.z - this.dragWheelOffset);
            this.wheelRLCO.transform.localPosition = new UnityEngine.Vector3(this.wheelRLCO.transform.localPosition.x, this.wheelRLCO.transform.localPosition.y, this.wheelRLCO.transform.localPosition.z + this.dragWheelOffset);
        } else if (this.direcaoCollider == 1) {
            // On the x axis, RR moves toward negative x and RL toward positive x by the offset.
            this.wheelRRCO.transform.localPosition = new UnityEngine.Vector3(this.wheelRRCO.transform.localPosition.x - this.dragWheelOffset, this.wheelRRCO.transform.localPosition.y, this.wheelRRCO.transform.localPosition.z);
            this.wheelRLCO.transform.localPosition = new UnityEngine.Vector3(this.wheelRLCO.transform.localPosition.x + this.dragWheelOffset, this.wheelRLCO.transform.localPosition.y, this.wheelRLCO.transform.localPosition.z);
        }
        ((CarDrivetrain)this.gameObject.GetComponent(typeof(CarDrivetrain))).temRodasDrag = true;
        // Together with temRodasDrag, this is the state that DesinstalarDragWheel reverses.
        this.dragWheelInstalada = true;
        this.dragWheelMostruario = false;
    }

    [UnityEngine.RPC()]
    public virtual void DesinstalarDragWheel()
    {
        this.rodasDrag.SetActive(false);
        this.rodasOriginaisTraseiras.SetActive(true);
        UnityEngine.WheelFrictionCurve atritoLongitudinalRL = this.wheelRLCO.forwardFriction;
        atritoLongitudinalRL.stiffness = 0.1f;
        this.wheelRLCO.forwardFriction = atritoLongitudinalRL;
        UnityEngine.WheelFrictionCurve atritoLongitudinalRR = this.wheelRRCO.forwardFriction;
        atritoLongitudinalRR.stiffness = 0.1f;
        this.wheelRRCO.forwardFriction = atritoLongitudinalRR;
        UnityEngine.WheelFrictionCurve atritoLateralRL = this.wheelRLCO.sidewaysFriction;
        // Uses the value saved in Start, so the stock grip comes back only if Start ran before the
        // install.
        atritoLateralRL.asymptoteValue = this.sidewaysAsymptoteOriginal;
        this.wheelRLCO.sidewaysFriction = atritoLateralRL;
        UnityEngine.WheelFrictionCurve atritoLateralRR = this.wheelRRCO.sidewaysFriction;
        atritoLateralRR.asymptoteValue = this.sidewaysAsymptoteOriginal;
        this.wheelRRCO.sidewaysFriction = atritoLateralRR;
        this.wheelRRCO.radius = this.radiusOriginal;
        this.wheelRLCO.radius = this.radiusOriginal;
        // Each line is the exact opposite of the matching install line for the same
        // direcaoCollider, so an install followed by a removal returns the colliders to where they
        // started.
        if (this.direcaoCollider == 0) {
            this.wheelRRCO.transform.localPosition = new UnityEngine.Vector3(this.wheelRRCO.transform.localPosition.x, this.wheelRRCO.transform.localPosition.y, this.wheelRRCO.transform.localPosition.z + this.dragWheelOffset);
            this.wheelRLCO.transform.localPosition = new UnityEngine.Vector3(this.wheelRLCO.transform.localPosition.x, this.wheelRLCO.transform.localPosition.y, this.wheelRLCO.transform.localPosition.z - this.dragWheelOffset);
        } else if (this.direcaoCollider == 1) {
            this.wheelRRCO.transform.localPosition = new UnityEngine.Vector3(this.wheelRRCO.transform.localPosition.x + this.dragWheelOffset, this.wheelRRCO.transform.localPosition.y, this.wheelRRCO.transform.localPosition.z);
            this.wheelRLCO.transform.localPosition = new UnityEngine.Vector3(this.wheelRLCO.transform.localPosition.x - this.dragWheelOffset, this.wheelRLCO.transform.localPosition.y, this.wheelRLCO.transform.localPosition.z);
        }
        ((CarDrivetrain)this.gameObject.GetComponent(typeof(CarDrivetrain))).temRodasDrag = false;
        this.dragWheelInstalada = false;
        this.dragWheelMostruario = false;
    }

    /// <summary>
    /// Raises all four suspension distances by 0.01. The cap is 1.2 for an object named exactly
    /// Pajero and 0.7 for anything else, including a name with a suffix.
    /// </summary>
    [UnityEngine.RPC()]
    public virtual void LevantarSusp()
    {
        if (this.gameObject.name == "Pajero") {
            // Moves only while all four are below the cap. Once any one reaches the cap none of
            // them move, so wheels that started at different distances keep the same gap between
            // them.
            if (!(this.wheelFLCO.suspensionDistance >= 1.2f) && !(this.wheelFRCO.suspensionDistance >= 1.2f) && !(this.wheelRRCO.suspensionDistance >= 1.2f) && !(this.wheelRLCO.suspensionDistance >= 1.2f)) {
                this.wheelFLCO.suspensionDistance = this.wheelFLCO.suspensionDistance + 0.01f;
                this.wheelRLCO.suspensionDistance = this.wheelRLCO.suspensionDistance + 0.01f;
                this.wheelFRCO.suspensionDistance = this.wheelFRCO.suspensionDistance + 0.01f;
                this.wheelRRCO.suspensionDistance = this.wheelRRCO.suspensionDistance + 0.01f;
            }
        } else {
            if (!(this.wheelFLCO.suspensionDistance >= 0.7f) && !(this.wheelFRCO.suspensionDistance >= 0.7f) && !(this.wheelRRCO.suspensionDistance >= 0.7f) && !(this.wheelRLCO.suspensionDistance >= 0.7f)) {
                this.wheelFLCO.suspensionDistance = this.wheelFLCO.suspensionDistance + 0.01f;
                this.wheelRLCO.suspensionDistance = this.wheelRLCO.suspensionDistance + 0.01f;
                this.wheelFRCO.suspensionDistance = this.wheelFRCO.suspensionDistance + 0.01f;
                this.wheelRRCO.suspensionDistance = this.wheelRRCO.suspensionDistance + 0.01f;
            }
        }
    }

    /// <summary>
    /// Lowers all four by 0.01, but only while every wheel is above 0.05. Then it clamps each one
    /// to at least 0.05.
    /// </summary>
    [UnityEngine.RPC()]
    public virtual void AbaixarSusp()
    {
        if (!(this.wheelFLCO.suspensionDistance <= 0.05f) && !(this.wheelFRCO.suspensionDistance <= 0.05f) && !(this.wheelRRCO.suspensionDistance <= 0.05f) && !(this.wheelRLCO.suspensionDistance <= 0.05f)) {
            this.wheelFLCO.suspensionDistance = this.wheelFLCO.suspensionDistance - 0.01f;
            this.wheelRLCO.suspensionDistance = this.wheelRLCO.suspensionDistance - 0.01f;
            this.wheelFRCO.suspensionDistance = this.wheelFRCO.suspensionDistance - 0.01f;
            this.wheelRRCO.suspensionDistance = this.wheelRRCO.suspensionDistance - 0.01f;
        }
        // Example: 0.055 drops to 0.045 and is raised back to 0.05, so 0.05 is the lowest value
        // this method ever leaves.
        if (!(this.wheelFLCO.suspensionDistance >= 0.05f)) {
            this.wheelFLCO.suspensionDistance = 0.05f;
        }
        if (!(this.wheelFRCO.suspensionDistance >= 0.05f)) {
            this.wheelFRCO.suspensionDistance = 0.05f;
        }
        if (!(this.wheelRLCO.suspensionDistance >= 0.05f)) {
            this.wheelRLCO.suspensionDistance = 0.05f;
        }
        if (!(this.wheelRRCO.suspensionDistance >= 0.05f)) {
            this.wheelRRCO.suspensionDistance = 0.05f;
        }
    }

    /// <summary>
    /// The check covers all four wheels but only the fronts are lowered. If a rear wheel is already
    /// at 0.05, the fronts cannot be lowered here.
    /// </summary>
    [UnityEngine.RPC()]
    public virtual void AbaixarSuspDianteira()
    {
        if (!(this.wheelFLCO.suspensionDistance <= 0.05f) && !(this.wheelFRCO.suspensionDistance <= 0.05f) && !(this.wheelRRCO.suspensionDistance <= 0.05f) && !(this.wheelRLCO.suspensionDistance <= 0.05f)) {
            this.wheelFLCO.suspensionDistance = this.wheelFLCO.suspensionDistance - 0.01f;
            this.wheelFRCO.suspensionDistance = this.wheelFRCO.suspensionDistance - 0.01f;
        }
        // Clamps all four wheels to at least 0.05, the same as AbaixarSusp.
        if (!(this.wheelFLCO.suspensionDistance >= 0.05f)) {
            this.wheelFLCO.suspensionDistance = 0.05f;
        }
        if (!(this.wheelFRCO.suspensionDistance >= 0.05f)) {
            this.wheelFRCO.suspensionDistance = 0.05f;
        }
        if (!(this.wheelRLCO.suspensionDistance >= 0.05f)) {
            this.wheelRLCO.suspensionDistance = 0.05f;
        }
        if (!(this.wheelRRCO.suspensionDistance >= 0.05f)) {
            this.wheelRRCO.suspensionDistance = 0.05f;
        }
    }

    /// <summary>
    /// Only FL is checked against 0.7, with no Pajero case. A front raised above 0.7 through
    /// LevantarSusp will not rise further here.
    /// </summary>
    [UnityEngine.RPC()]
    public virtual void LevantarSuspDianteira()
    {
        if (!(this.wheelFLCO.suspensionDistance >= 0.7f)) {
            this.wheelFLCO.suspensionDistance = this.wheelFLCO.suspensionDistance + 0.01f;
            this.wheelFRCO.suspensionDistance = this.wheelFRCO.suspensionDistance + 0.01f;
        }
    }

    /// <summary>
    /// Lowers only the rears, with the same four-wheel check and 0.05 clamp as
    /// AbaixarSuspDianteira.
    /// </summary>
    [UnityEngine.RPC()]
    public virtual void AbaixarSuspTraseira()
    {
        if (!(this.wheelFLCO.suspensionDistance <= 0.05f) && !(this.wheelFRCO.suspensionDistance <= 0.05f) && !(this.wheelRRCO.suspensionDistance <= 0.05f) && !(this.wheelRLCO.suspensionDistance <= 0.05f)) {
            this.wheelRLCO.suspensionDistance = this.wheelRLCO.suspensionDistance - 0.01f;
            this.wheelRRCO.suspensionDistance = this.wheelRRCO.suspensionDistance - 0.01f;
        }
        if (!(this.wheelFLCO.suspensionDistance >= 0.05f)) {
            this.wheelFLCO.suspensionDistance = 0.05f;
        }
        if (!(this.wheelFRCO.suspensionDistance >= 0.05f)) {
            this.wheelFRCO.suspensionDistance = 0.05f;
        }
        if (!(this.wheelRLCO.suspensionDistance >= 0.05f)) {
            this.wheelRLCO.suspensionDistance = 0.05f;
        }
        if (!(this.wheelRRCO.suspensionDistance >= 0.05f)) {
            this.wheelRRCO.suspensionDistance = 0.05f;
        }
    }

    /// <summary>
    /// Only RL is checked against 0.7 before both rears rise by 0.01.
    /// </summary>
    [UnityEngine.RPC()]
    public virtual void LevantarSuspTraseira()
    {
        if (!(this.wheelRLCO.suspensionDistance >= 0.7f)) {
            this.wheelRLCO.suspensionDistance = this.wheelRLCO.suspensionDistance + 0.01f;
            this.wheelRRCO.suspensionDistance = this.wheelRRCO.suspensionDistance + 0.01f;
        }
    }

    /// <summary>
    /// Hides the Desinstale label, which Start also hides.
    /// </summary>
    public virtual void SumirUIDesinstale()
    {
        ((UnityEngine.GUIText)this.desinstaleUI.GetComponent(typeof(UnityEngine.GUIText))).enabled = false;
    }
}
