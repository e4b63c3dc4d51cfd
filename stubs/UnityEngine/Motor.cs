// Stand-in for the Unity engine's player loop, scene loading and message sending. Unity is the
// host of the game; this is not Unity: it runs the scripts one frame at a time (0.02 s each), in
// Unity's order, for the host program (exemplo/) that builds the scenes and types the commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		class Agendado { public MonoBehaviour mb; public string nome; public float quando; }
		class Cena { public int indice; public string nome; public Action construir; }

		static readonly List<GameObject> todos = new List<GameObject>();
		static readonly List<Agendado> invokes = new List<Agendado>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> aDestruir = new List<KeyValuePair<Object, float>>();
		static readonly List<Cena> cenas = new List<Cena>();
		static readonly Dictionary<string, MethodInfo[]> metodos = new Dictionary<string, MethodInfo[]>();
		static int construindo;
		static Cena cenaPedida;
		const float Folga = 1e-4f;

		public static bool Encerrado { get; internal set; }
		/// <summary>Exceptions the scripts threw in this run; as in Unity, each is logged and the frame goes on.</summary>
		public static readonly List<string> Erros = new List<string>();

		// ---- the host's side ----
		public static void RegistrarCena(int indice, string nome, Action construir)
		{
			cenas.RemoveAll(c => c.indice == indice);
			cenas.Add(new Cena { indice = indice, nome = nome, construir = construir });
		}

		/// <summary>Builds objects with Unity's scene-load order: every field set before any Awake.</summary>
		public static void Construir(Action construir)
		{
			construindo++;
			try { construir(); }
			finally { construindo--; }
			if (construindo == 0)
				foreach (GameObject g in todos.Where(g => g.transform.parent == null).ToArray()) Despertar(g);
		}

		/// <summary>Marks a built object as an asset (a prefab): not in any scene, kept across loads.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject g in go.Arvore(true)) { g.ativoDeArquivo = true; todos.Remove(g); }
			return go;
		}

		public static void Reiniciar()
		{
			todos.Clear(); Erros.Clear(); invokes.Clear(); coroutines.Clear(); aDestruir.Clear(); cenas.Clear();
			cenaPedida = null; construindo = 0; Encerrado = false;
			Time.time = 0; Time.frameCount = 0;
			Application.nivel = -1; Application.nomeNivel = "";
			Input.Limpar();
			QualitySettings.antiAliasing = 0; QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable; QualitySettings.masterTextureLimit = 0;
			Network.Limpar();
		}

		public static void CarregarAgora(int indice)
		{
			cenaPedida = cenas.First(c => c.indice == indice);
			TrocarCena(false);
		}

		/// <summary>Every object of the loaded scenes, active or not (prefabs left out).</summary>
		public static IEnumerable<GameObject> Objetos { get { return todos.ToArray(); } }

		public static void Quadros(int n) { for (int i = 0; i < n && !Encerrado; i++) Quadro(); }

		/// <summary>
		/// Runs exactly one FixedUpdate per Update, with both steps fixed at 0.02 s, where Unity
		/// runs as many physics steps as the real frame time needs; this loop sends no OnEnable,
		/// collision or trigger messages.
		/// </summary>
		public static void Quadro()
		{
			Input.ComecarQuadro();
			foreach (MonoBehaviour mb in Comportamentos())
				if (!mb.iniciado && mb.despertado && Vivo(mb)) { mb.iniciado = true; Mensagem(mb, "Start", new object[0]); }
			foreach (MonoBehaviour mb in Comportamentos()) if (mb.iniciado && Vivo(mb)) Mensagem(mb, "FixedUpdate", new object[0]);
			Physics.QuebrarJuntas();
			foreach (MonoBehaviour mb in Comportamentos()) if (mb.iniciado && Vivo(mb)) Mensagem(mb, "Update", new object[0]);
			foreach (Agendado a in invokes.ToArray())
			{
				if (a.quando > Time.time + Folga || !invokes.Contains(a)) continue;
				if (a.mb.destruido) { invokes.Remove(a); continue; }
				invokes.Remove(a);
				Mensagem(a.mb, a.nome, new object[0]);
			}
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.terminou || co.dono.destruido) { coroutines.Remove(co); continue; }
				// A coroutine on an inactive object only pauses and resumes once the object is
				// active again, where Unity stops all of an object's coroutines when it is
				// deactivated.
				if (!co.dono.gameObject.activeInHierarchy || co.esperarAte > Time.time + Folga) continue;
				if (co.esperando != null && !co.esperando.terminou) continue;
				co.esperando = null;
				Avancar(co);
			}
			foreach (MonoBehaviour mb in Comportamentos()) if (mb.iniciado && Vivo(mb)) Mensagem(mb, "LateUpdate", new object[0]);
			foreach (KeyValuePair<Object, float> d in aDestruir.ToArray())
				if (d.Value <= Time.time + Folga) { aDestruir.Remove(d); Destruir(d.Key); }
			if (cenaPedida != null) TrocarCena(true);
			Input.TerminarQuadro();
			Time.frameCount++;
			Time.time += Time.deltaTime;
		}

		// ---- what the engine's types call ----
		internal static void Registrar(GameObject go) { todos.Add(go); }

		internal static IEnumerable<GameObject> ObjetosAtivos() { return todos.Where(g => !g.destruido && g.activeInHierarchy).ToArray(); }

		static List<MonoBehaviour> Comportamentos()
		{
			return ObjetosAtivos().SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToList();
		}

		static bool Vivo(MonoBehaviour mb) { return !mb.destruido && mb.enabled && mb.gameObject.activeInHierarchy; }

		internal static void Despertar(GameObject go)
		{
			if (construindo > 0 || go.ativoDeArquivo) return;
			// Sends Awake only, where Unity follows each enabled script's Awake with OnEnable.
			foreach (GameObject g in go.Arvore(false).ToArray())
				foreach (MonoBehaviour mb in g.componentes.OfType<MonoBehaviour>().ToArray())
					if (!mb.despertado && !mb.destruido) { mb.despertado = true; Mensagem(mb, "Awake", new object[0]); }
		}

		internal static void ComponenteAdicionado(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && construindo == 0 && !c.gameObject.ativoDeArquivo && c.gameObject.activeInHierarchy)
			{ mb.despertado = true; Mensagem(mb, "Awake", new object[0]); }
		}

		static MethodInfo[] Metodos(Type tipo, string nome)
		{
			string chave = tipo.FullName + "::" + nome;
			MethodInfo[] ms;
			if (!metodos.TryGetValue(chave, out ms))
			{
				List<MethodInfo> lista = new List<MethodInfo>();
				for (Type t = tipo; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					lista.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == nome));
				metodos[chave] = ms = lista.ToArray();
			}
			return ms;
		}

		/// <summary>Calls a method by name on any access level, as Unity's messages do.</summary>
		internal static object Chamar(MonoBehaviour mb, string nome, object[] args)
		{
			MethodInfo[] ms = Metodos(mb.GetType(), nome);
			MethodInfo m = ms.FirstOrDefault(x => x.GetParameters().Length == args.Length) ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null) return null;
			object[] valores = m.GetParameters().Length == 0 ? new object[0] : args;
			try { return m.Invoke(mb, valores); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		/// <summary>As Unity's serializer: a script's serialized strings, arrays and lists are never null.</summary>
		internal static void Serializar(Component c)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only public fields get filled, where Unity also serializes private fields
					// marked SerializeField, so those can still be null here.
					if (f.IsInitOnly || !f.IsPublic || f.GetValue(c) != null) continue;
					if (f.FieldType == typeof(string)) f.SetValue(c, "");
					else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
				}
		}

		/// <summary>A message: the method by name; a coroutine method is started. What it throws is logged, as Unity does.</summary>
		public static void Mensagem(MonoBehaviour mb, string nome, object[] args)
		{
			try
			{
				object r = Chamar(mb, nome, args);
				// Any message that returns IEnumerator becomes a coroutine, Awake and Update
				// included, which Unity does not allow.
				if (r is IEnumerator) IniciarCoroutine(mb, (IEnumerator)r);
			}
			catch (Exception e) { Registrar(e, mb.GetType().Name + "." + nome); }
		}

		internal static void Registrar(Exception e, string onde)
		{
			string texto = e.GetType().Name + ": " + e.Message + " (" + onde + ")";
			Erros.Add(texto);
			Debug.LogError(texto);
		}

		/// <summary>Sends a message to every behaviour of every active object (network events, level loads).</summary>
		public static void MensagemATodos(string nome, params object[] args)
		{
			foreach (MonoBehaviour mb in Comportamentos()) if (!mb.destruido) Mensagem(mb, nome, args);
		}

		internal static void AgendarInvoke(MonoBehaviour mb, string nome, float tempo)
		{
			invokes.Add(new Agendado { mb = mb, nome = nome, quando = Time.time + tempo });
		}
		internal static void CancelarInvoke(MonoBehaviour mb, string nome) { invokes.RemoveAll(a => a.mb == mb && (nome == null || a.nome == nome)); }
		internal static bool Invocando(MonoBehaviour mb, string nome) { return invokes.Any(a => a.mb == mb && (nome == null || a.nome == nome)); }

		internal static Coroutine IniciarCoroutine(MonoBehaviour mb, IEnumerator rotina)
		{
			Coroutine co = new Coroutine { dono = mb };
			if (rotina == null) { co.terminou = true; return co; }
			co.pilha.Push(rotina);
			Avancar(co);
			if (!co.terminou) coroutines.Add(co);
			return co;
		}

		static void Avancar(Coroutine co)
		{
			while (co.pilha.Count > 0)
			{
				IEnumerator topo = co.pilha.Peek();
				bool seguiu;
				try { seguiu = topo.MoveNext(); }
				catch (Exception e) { Registrar(e, co.dono.GetType().Name + " coroutine"); co.terminou = true; return; }
				if (!seguiu) { co.pilha.Pop(); continue; }
				object atual = topo.Current;
				if (atual is WaitForSeconds) { co.esperarAte = Time.time + ((WaitForSeconds)atual).segundos; return; }
				if (atual is IEnumerator) { co.pilha.Push((IEnumerator)atual); continue; }
				if (atual is Coroutine) { co.esperando = (Coroutine)atual; return; }
				co.esperarAte = Time.time + Time.deltaTime;
				return;
			}
			co.terminou = true;
		}

		internal static void AgendarDestruicao(Object obj, float t) { aDestruir.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

		internal static void Destruir(Object obj)
		{
			// Takes effect at once, like Unity's DestroyImmediate rather than Destroy, which waits
			// until after the current Update loop.
			if (obj.destruido) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (MonoBehaviour mb in go.Arvore(true).SelectMany(g => g.componentes.OfType<MonoBehaviour>()).Where(m => m.despertado).ToArray())
					Mensagem(mb, "OnDestroy", new object[0]);
				foreach (GameObject g in go.Arvore(true).ToArray())
				{
					g.destruido = true;
					foreach (Component c in g.componentes) c.destruido = true;
					todos.Remove(g);
				}
				if (go.transform.parent != null) go.transform.parent.filhos.Remove(go.transform);
				return;
			}
			Component comp = obj as Component;
			if (comp != null && !(comp is Transform)) { comp.destruido = true; comp.gameObject.componentes.Remove(comp); return; }
			obj.destruido = true;
		}

		/// <summary>
		/// An unknown name or index makes First throw, where Unity logs an error and keeps the
		/// current scene.
		/// </summary>
		internal static void PedirCena(string nome) { cenaPedida = cenas.First(c => c.nome == nome); }
		internal static void PedirCena(int indice) { cenaPedida = cenas.First(c => c.indice == indice); }

		static void TrocarCena(bool avisar)
		{
			Cena cena = cenaPedida;
			cenaPedida = null;
			foreach (GameObject g in todos.Where(g => g.transform.parent == null && !g.manter).ToArray()) Destruir(g);
			Application.nivel = cena.indice;
			Application.nomeNivel = cena.nome;
			Network.NovaCena();
			Construir(cena.construir);
			if (avisar) MensagemATodos("OnLevelWasLoaded", cena.indice);
		}

		// ---- Object.Instantiate: clone with children and components, references into the clone remapped ----
		internal static Object Clonar(Object original, Vector3? posicao, Quaternion? rotacao)
		{
			GameObject origem = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> mapa = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copia = null;
			construindo++;
			try
			{
				copia = CopiarArvore(origem, null, mapa);
				foreach (KeyValuePair<Object, Object> par in mapa.ToArray())
					if (par.Key is Component) CopiarCampos((Component)par.Key, (Component)par.Value, mapa);
				copia.name = origem.name + "(Clone)";
				copia.transform.localPosition = posicao ?? origem.transform.position;
				copia.transform.localRotation = rotacao ?? origem.transform.rotation;
			}
			finally { construindo--; }
			Despertar(copia);
			return original is GameObject ? (Object)copia : mapa[original];
		}

		static GameObject CopiarArvore(GameObject origem, Transform pai, Dictionary<Object, Object> mapa)
		{
			GameObject g = new GameObject(origem.name);
			g.tag = origem.tag; g.layer = origem.layer; g.ativo = origem.ativo;
			mapa[origem] = g;
			mapa[origem.transform] = g.transform;
			g.transform.pai = pai;
			if (pai != null) pai.filhos.Add(g.transform);
			foreach (Component c in origem.componentes)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				if (n is MonoBehaviour) Serializar(n);
				n.go = g;
				g.componentes.Add(n);
				mapa[c] = n;
			}
			foreach (Transform filho in origem.transform.filhos) CopiarArvore(filho.gameObject, g.transform, mapa);
			return g;
		}

		static void CopiarCampos(Component de, Component para, Dictionary<Object, Object> mapa)
		{
			Assembly motor = typeof(Motor).Assembly;
			for (Type t = de.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					// A game script's clone keeps only its public fields, so a private field
					// marked SerializeField returns to its initial value, where Unity copies it.
					bool serializado = t.Assembly == motor || f.IsPublic;
					if (!serializado || (t == typeof(Transform) && f.Name == "pai")) continue;
					f.SetValue(para, Remapear(f.GetValue(de), mapa));
				}
			if (de is ICopiavel) ((ICopiavel)para).CopiadoDe(de, mapa);
		}

		internal static object Remapear(object valor, Dictionary<Object, Object> mapa)
		{
			Object o = valor as Object;
			if ((object)o != null) { Object novo; return mapa.TryGetValue(o, out novo) ? novo : valor; }
			Array arr = valor as Array;
			if (arr != null)
			{
				Array novo = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++) novo.SetValue(Remapear(arr.GetValue(i), mapa), i);
				return novo;
			}
			if (valor is IList && valor.GetType().IsGenericType)
			{
				IList novo = (IList)Activator.CreateInstance(valor.GetType());
				foreach (object x in (IList)valor) novo.Add(Remapear(x, mapa));
				return novo;
			}
			// Any other value, such as a Dictionary or another plain object, ends up shared by
			// original and clone, where Unity leaves fields of types it can't serialize at their
			// initial values in the clone.
			return valor;
		}
	}

	/// <summary>An engine component that needs more than its fields copied when cloned.</summary>
	internal interface ICopiavel { void CopiadoDe(Component original, Dictionary<Object, Object> mapa); }

	public static class Time
	{
		/// <summary>
		/// Fixed, where Unity's deltaTime is the real duration of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Application
	{
		internal static int nivel = -1;
		internal static string nomeNivel = "";
		public static bool runInBackground;
		public static int loadedLevel { get { return nivel; } }
		public static string loadedLevelName { get { return nomeNivel; } }
		public static void LoadLevel(string name) { Motor.PedirCena(name); }
		public static void LoadLevel(int index) { Motor.PedirCena(index); }
		public static void Quit() { Motor.Encerrado = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
	}

	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

	public static class QualitySettings
	{
		public static int antiAliasing;
		public static AnisotropicFiltering anisotropicFiltering;
		public static int masterTextureLimit;
	}

	public static class Screen
	{
		public static int sleepTimeout;
		public static bool showCursor = true;
		public static bool lockCursor;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public TouchPhase phase;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		static readonly HashSet<string> pedidas = new HashSet<string>(), agora = new HashSet<string>();
		static int toquesPedidos, toquesAgora;

		// the host's side: true in the next frame
		public static void PressionarTecla(string nome) { pedidas.Add(nome.ToLowerInvariant()); }
		public static void Tocar() { toquesPedidos++; }
		internal static void ComecarQuadro() { agora.Clear(); agora.UnionWith(pedidas); pedidas.Clear(); toquesAgora = toquesPedidos; toquesPedidos = 0; }
		internal static void TerminarQuadro() { agora.Clear(); toquesAgora = 0; }
		internal static void Limpar() { pedidas.Clear(); agora.Clear(); toquesPedidos = toquesAgora = 0; }

		public static bool GetKeyDown(string name) { return agora.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyDown(KeyCode key) { return agora.Contains(key.ToString().ToLowerInvariant()); }
		public static int touchCount { get { return toquesAgora; } }
		public static Touch GetTouch(int index)
		{
			if (index >= toquesAgora) throw new ArgumentException("Index out of bounds.");
			// Every touch reads as just begun and carries no position or finger id, unlike Unity's
			// touches.
			return new Touch { phase = TouchPhase.Began };
		}
	}
}
