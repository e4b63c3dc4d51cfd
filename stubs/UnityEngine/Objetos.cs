// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): Unity's names and rules, no rendering. The frame loop that drives
// them is in Motor.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
	[AttributeUsage(AttributeTargets.Method)] public class RPC : Attribute { }

	/// <summary>Unity's null rules: a destroyed object equals null and converts to false.</summary>
	public class Object
	{
		static int proximoId = 1;
		readonly int id = proximoId++;
		internal bool destruido;
		string nome = "";

		public virtual string name { get { return nome; } set { nome = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destruido, bn = (object)b == null || b.destruido;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destruido; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if ((object)obj != null) Motor.AgendarDestruicao(obj, t); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj is Component ? ((Component)obj).gameObject : null);
			if (go != null) go.transform.root.gameObject.manter = true;
		}
		public static Object Instantiate(Object original) { return Motor.Clonar(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Motor.Clonar(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Motor.Clonar(original, null, null); }
		/// <summary>An array of the type asked for (a GameObject[] for GameObject), active objects only.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			Object[] achados = Motor.ObjetosAtivos().SelectMany(g => g.componentes.Cast<Object>().Prepend(g)).Where(o => type.IsInstanceOfType(o) && !o.destruido).ToArray();
			Array tipado = Array.CreateInstance(type, achados.Length);
			Array.Copy(achados, tipado, achados.Length);
			return (Object[])tipado;
		}
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool ativo = true;
		internal bool manter;
		internal bool ativoDeArquivo; // a prefab: not in the scene
		public string tag = "Untagged";
		public int layer;
		Transform t;

		public GameObject(string name)
		{
			this.name = name;
			t = new Transform();
			t.go = this;
			componentes.Add(t);
			Motor.Registrar(this);
		}
		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type c in components) AddComponent(c);
		}

		public Transform transform { get { return t; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return ativo; } }
		public bool activeInHierarchy { get { return ativo && (t.parent == null || t.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		/// <summary>
		/// Turning an object off sends nothing here, whereas Unity calls OnDisable on the object's
		/// enabled scripts; only turning it on goes through Motor.Despertar.
		/// </summary>
		public void SetActive(bool value)
		{
			if (ativo == value) return;
			ativo = value;
			if (value) Motor.Despertar(this);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			if (c is MonoBehaviour) Motor.Serializar(c);
			c.go = this;
			componentes.Add(c);
			Motor.ComponenteAdicionado(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return componentes.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destruido); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return componentes.FirstOrDefault(c => c.GetType().Name == type && !c.destruido); }
		public Component[] GetComponents(Type type) { return componentes.Where(c => type.IsInstanceOfType(c) && !c.destruido).ToArray(); }
		public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }

		internal IEnumerable<GameObject> Arvore(bool incluirInativos)
		{
			if (!incluirInativos && !activeInHierarchy) yield break;
			yield return this;
			foreach (Transform filho in t.filhos.ToArray())
				foreach (GameObject g in filho.gameObject.Arvore(incluirInativos)) yield return g;
		}
		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			return Arvore(includeInactive).SelectMany(g => g.GetComponents(type)).ToArray();
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren(typeof(T)).Cast<T>().ToArray(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
		public Component GetComponentInChildren(Type type) { return GetComponentsInChildren(type).FirstOrDefault(); }
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		/// <summary>
		/// The options argument is ignored in this stub, so a message that no component handles
		/// passes silently; Unity logs an error for RequireReceiver. The same holds for
		/// BroadcastMessage, which calls this method.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (Component c in componentes.ToArray())
				if (c is MonoBehaviour) Motor.Mensagem((MonoBehaviour)c, methodName, value == null ? new object[0] : new[] { value });
		}
		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object value) { BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (GameObject g in Arvore(false).ToArray()) g.SendMessage(methodName, value, options);
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] partes = name.Trim('/').Split('/');
				foreach (GameObject raiz in Motor.ObjetosAtivos().Where(g => g.transform.parent == null && g.name == partes[0]))
				{
					Transform achado = raiz.transform.Find(string.Join("/", partes.Skip(1)));
					if (achado != null && achado.gameObject.activeInHierarchy) return achado.gameObject;
				}
				return null;
			}
			return Motor.ObjetosAtivos().FirstOrDefault(g => g.name == name);
		}
		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws a UnityException;
		/// FindGameObjectsWithTag likewise gives an empty array where Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Motor.ObjetosAtivos().FirstOrDefault(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Motor.ObjetosAtivos().Where(g => g.tag == tag).ToArray(); }

		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public NetworkView networkView { get { return GetComponent<NetworkView>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public Component[] GetComponents(Type type) { return go.GetComponents(type); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return go.GetComponentsInChildren(type); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return go.GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public Component GetComponentInChildren(Type type) { return go.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName) { go.BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object value) { go.BroadcastMessage(methodName, value); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options) { go.BroadcastMessage(methodName, value, options); }
		public Camera camera { get { return go.camera; } }
		public Renderer renderer { get { return go.renderer; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Collider collider { get { return go.collider; } }
		public NetworkView networkView { get { return go.networkView; } }
		public GUIText guiText { get { return go.guiText; } }
		public GUITexture guiTexture { get { return go.guiTexture; } }
		public Light light { get { return go.light; } }
		public Animation animation { get { return go.animation; } }
		public AudioSource audio { get { return go.audio; } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field in this stub, so changing it calls no OnEnable or OnDisable; in
		/// Unity, enabled is a property that does.
		/// </summary>
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> pilha = new Stack<IEnumerator>();
		internal MonoBehaviour dono;
		internal float esperarAte;
		internal Coroutine esperando;
		internal bool terminou;
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool despertado, iniciado;

		public void Invoke(string methodName, float time) { Motor.AgendarInvoke(this, methodName, time); }
		public void CancelInvoke() { Motor.CancelarInvoke(this, null); }
		public void CancelInvoke(string methodName) { Motor.CancelarInvoke(this, methodName); }
		public bool IsInvoking(string methodName) { return Motor.Invocando(this, methodName); }
		public bool IsInvoking() { return Motor.Invocando(this, null); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Motor.IniciarCoroutine(this, routine); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform pai;
		internal readonly List<Transform> filhos = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return pai; } set { SetParent(value, true); } }
		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			if (pai != null) pai.filhos.Remove(this);
			pai = p;
			if (p != null) p.filhos.Add(this);
			// Only world position and rotation are kept. localScale is left unchanged, whereas
			// Unity also adjusts the local scale when worldPositionStays is true.
			if (worldPositionStays) { position = pos; rotation = rot; }
		}
		public Transform root { get { return pai == null ? this : pai.root; } }
		public IEnumerator GetEnumerator() { return filhos.ToArray().GetEnumerator(); }
		public Transform Find(string name)
		{
			Transform atual = this;
			foreach (string parte in name.Split('/'))
			{
				atual = atual.filhos.FirstOrDefault(f => f.name == parte);
				if (atual == null) return null;
			}
			return atual;
		}

		Vector3 Local(Vector3 p) { return localPosition + localRotation * Vector3.Scale(localScale, p); }
		public Vector3 TransformPoint(Vector3 p) { Vector3 l = Local(p); return pai == null ? l : pai.TransformPoint(l); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (pai != null) p = pai.InverseTransformPoint(p);
			Vector3 q = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(q.x / localScale.x, q.y / localScale.y, q.z / localScale.z);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public Vector3 position
		{
			get { return pai == null ? localPosition : pai.TransformPoint(localPosition); }
			set { localPosition = pai == null ? value : pai.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return pai == null ? localRotation : pai.rotation * localRotation; }
			set { localRotation = pai == null ? value : Quaternion.Inverse(pai.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return pai == null ? localScale : Vector3.Scale(pai.lossyScale, localScale); } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(Vector3 euler) { localRotation = localRotation * Quaternion.Euler(euler.x, euler.y, euler.z); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}
}
