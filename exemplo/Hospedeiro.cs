// The host's part, that Unity and the other machines would play: it registers the scenes and
// prefabs, loads the first scene, and turns each typed command into the click, key, tap or
// network event it stands for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Hospedeiro
{
	/// <summary>
	/// All command output goes through this writer, so it can be swapped to capture the output.
	/// </summary>
	public static TextWriter Saida = Console.Out;
	/// <summary>
	/// Read by name by the scene builders and by `remote-spawn`. A missing name throws
	/// KeyNotFoundException.
	/// </summary>
	public static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();
	/// <summary>The objects that are screens (menus, panels), printed by `screen` while active.</summary>
	public static readonly List<GameObject> Telas = new List<GameObject>();
	static readonly CultureInfo Cultura = CultureInfo.InvariantCulture;

	public static void Iniciar()
	{
		// The engine is reset and both registries are cleared before anything is built, so a
		// restart keeps none of the previous run's prefabs or screens. Scene 0 is then loaded and
		// one frame runs.
		Motor.Reiniciar();
		Prefabs.Clear();
		Telas.Clear();
		Motor.Construir(Modelos.Criar);
		Motor.RegistrarCena(0, "Abertura", Cenas.Abertura);
		Motor.RegistrarCena(1, "Cena Inicial", Cenas.Menu);
		Motor.RegistrarCena(2, "Mapa 1 - Sol", Mapa.Criar);
		Motor.CarregarAgora(0);
		Motor.Quadro();
	}

	/// <summary>Runs one command line; false once the game has ended.</summary>
	public static bool Executar(string linha)
	{
		List<string> p = Partes(linha);
		// A blank line runs no frame.
		if (p.Count == 0) return !Motor.Encerrado;
		string cmd = p[0];
		// Each command that acts on the game runs one frame afterwards. Commands that only print,
		// plus frames and wait (which run their own frames), skip it.
		bool quadro = true;
		switch (cmd)
		{
			case "quit": Application.Quit(); return false;
			case "frames": Motor.Quadros(int.Parse(p[1])); quadro = false; break;
			// Seconds become frames at the current deltaTime: `wait 1` at 0.02 runs 50 frames.
			case "wait": Motor.Quadros((int)Math.Round(float.Parse(p[1], Cultura) / Time.deltaTime)); quadro = false; break;
			case "click": Clicar(Objeto(p[1]), p[2], p.Skip(3).ToList()); break;
			case "type":
				{
					InputField campo = Objeto(p[1]).GetComponent<InputField>();
					// Resto keeps the text verbatim, including inner spaces, unlike the split
					// words.
					campo.text = Resto(linha, 2);
					campo.onEndEdit.Invoke(campo.text);
					break;
				}
			// Any word other than "on" turns the toggle off.
			case "toggle": Objeto(p[1]).GetComponent<Toggle>().isOn = p[2] == "on"; break;
			case "slide": Objeto(p[1]).GetComponent<Slider>().value = float.Parse(p[2], Cultura); break;
			case "key": Input.PressionarTecla(p[1]); break;
			case "button": CrossPlatformInput.PressionarBotao(p[1]); break;
			case "touch": Input.Tocar(); break;
			case "move": Objeto(p[1]).transform.position = Vetor(p, 2); break;
			case "set": Definir(Objeto(p[1]), p[2], p.Skip(3).ToList()); break;
			case "collide":
				{
					GameObject outro = Objeto(p[2]);
					// Only the z axis of relativeVelocity is given, taken from p[3]. A velocity
					// for the first object is read from p[4] to p[6] only when all seven words are
					// there.
					Collision c = new Collision { collider = outro.GetComponentInChildren<Collider>(), relativeVelocity = new Vector3(0, 0, float.Parse(p[3], Cultura)) };
					if (p.Count > 6) Objeto(p[1]).rigidbody.velocity = Vetor(p, 4);
					Objeto(p[1]).SendMessage("OnCollisionEnter", c, SendMessageOptions.DontRequireReceiver);
					break;
				}
			case "collide-end": Objeto(p[1]).SendMessage("OnCollisionExit", new Collision { collider = Objeto(p[2]).GetComponentInChildren<Collider>() }, SendMessageOptions.DontRequireReceiver); break;
			case "screen": Tela(); quadro = false; break;
			case "show": Mostrar(Objeto(p[1]), p.Count > 2 ? p[2] : null); quadro = false; break;
			case "net": Rede(); quadro = false; break;
			case "remote-host":
				{
					MP_Menu menu = (MP_Menu)UnityEngine.Object.FindObjectOfType(typeof(MP_Menu));
					MasterServer.RegistrarHostRemoto(menu.hostName, p[1], p[2], int.Parse(p[3]), int.Parse(p[4]), p.Count > 5 ? p[5] : "");
					break;
				}
			case "remote-join":
				{
					int id = Network.ConexaoRemota(p[1]);
					// A negative id means the join was refused.
					Saida.WriteLine(id < 0 ? "refused: the server is full or not running" : "player " + id + " connected from " + p[1]);
					break;
				}
			case "remote-leave": Network.SaidaRemota(int.Parse(p[1])); break;
			case "remote-spawn":
				{
					GameObject g = Network.InstanciarRemoto(int.Parse(p[1]), Prefabs[p[2]], Vetor(p, 3));
					// The "ViewID " prefix is stripped, so the printed #N is the form Objeto
					// accepts.
					Saida.WriteLine("spawned " + g.name + " #" + g.networkView.viewID.ToString().Replace("ViewID ", ""));
					break;
				}
			case "remote-rpc": RPCRemoto(Objeto(p[1]), p[2], p.Skip(3).ToList()); break;
			case "server-closes": Network.ServidorEncerrou(); break;
			case "connection-lost": Network.ConexaoPerdida(); break;
			// An unknown command runs no frame.
			default: Saida.WriteLine("unknown command: " + cmd); quadro = false; break;
		}
		if (quadro) Motor.Quadro();
		return !Motor.Encerrado;
	}

	static List<string> Partes(string linha)
	{
		List<string> partes = new List<string>();
		int i = 0;
		while (i < linha.Length)
		{
			if (char.IsWhiteSpace(linha[i])) { i++; continue; }
			// A quoted word keeps its spaces, and an unclosed quote takes the rest of the line.
			// `click "Botao A" Ir` gives click, Botao A, Ir.
			if (linha[i] == '"') { int f = linha.IndexOf('"', i + 1); if (f < 0) f = linha.Length; partes.Add(linha.Substring(i + 1, f - i - 1)); i = f + 1; continue; }
			int fim = i;
			while (fim < linha.Length && !char.IsWhiteSpace(linha[fim])) fim++;
			partes.Add(linha.Substring(i, fim - i));
			i = fim;
		}
		return partes;
	}

	/// <summary>The text after the first n words (and after a quoted object name).</summary>
	static string Resto(string linha, int n)
	{
		int i = 0;
		for (int k = 0; k < n; k++)
		{
			while (i < linha.Length && char.IsWhiteSpace(linha[i])) i++;
			// A quoted word is skipped whole, up to its closing quote.
			if (i < linha.Length && linha[i] == '"') { i = linha.IndexOf('"', i + 1) + 1; continue; }
			while (i < linha.Length && !char.IsWhiteSpace(linha[i])) i++;
		}
		// Substring(i + 1) drops the single separator after the n-th word: `type InputNome Ana
		// Maria` gives "Ana Maria". With nothing after the words, the result is "".
		return i < linha.Length ? linha.Substring(i + 1) : "";
	}

	/// <summary>An active object by name (or path), `#N` for the object with network view N, `NAME[K]` for the K-th
	/// active object of that name; else an inactive one.</summary>
	public static GameObject Objeto(string nome)
	{
		GameObject g;
		if (nome.StartsWith("#")) { NetworkView v = NetworkView.Find(Id(nome)); g = v == null ? null : v.gameObject; }
		else if (nome.EndsWith("]"))
		{
			// K counts from 1: Botao[1] is the first active Botao. K = 0 or a K past the last
			// match gives null, which is rejected below.
			int k = int.Parse(nome.Substring(nome.LastIndexOf('[') + 1).TrimEnd(']'));
			g = Motor.Objetos.Where(o => o.activeInHierarchy && o.name == nome.Substring(0, nome.LastIndexOf('['))).ElementAtOrDefault(k - 1);
		}
		else g = GameObject.Find(nome) ?? Motor.Objetos.FirstOrDefault(o => o.name == nome);
		if (g == null) throw new ArgumentException("no object " + nome);
		return g;
	}

	static NetworkViewID Id(string texto)
	{
		int n = int.Parse(texto.TrimStart('#'));
		// Views are matched by the text of their viewID, "ViewID N".
		NetworkView v = Motor.Objetos.SelectMany(o => o.GetComponents<NetworkView>()).FirstOrDefault(x => x.viewID.ToString() == "ViewID " + n);
		if (v == null) throw new ArgumentException("no network view #" + n);
		return v.viewID;
	}

	static Vector3 Vetor(List<string> p, int de)
	{
		return new Vector3(float.Parse(p[de], Cultura), float.Parse(p[de + 1], Cultura), float.Parse(p[de + 2], Cultura));
	}

	static object Converter(List<string> valores, Type tipo)
	{
		// A string takes all the remaining words joined by spaces. A bool is true only for "true"
		// or "on". The word "null" gives a null GameObject, and enums are read by member name.
		if (tipo == typeof(string)) return string.Join(" ", valores);
		if (tipo == typeof(int)) return int.Parse(valores[0], Cultura);
		if (tipo == typeof(float)) return float.Parse(valores[0], Cultura);
		if (tipo == typeof(bool)) return valores[0] == "true" || valores[0] == "on";
		if (tipo == typeof(NetworkViewID)) return Id(valores[0]);
		if (tipo == typeof(Vector3)) return Vetor(valores, 0);
		if (tipo == typeof(GameObject)) return valores[0] == "null" ? null : Objeto(valores[0]);
		if (tipo.IsEnum) return Enum.Parse(tipo, valores[0]);
		throw new ArgumentException("can't read a " + tipo.Name);
	}

	static object[] Argumentos(MethodInfo m, List<string> args)
	{
		ParameterInfo[] ps = m.GetParameters();
		object[] valores = new object[ps.Length];
		for (int i = 0; i < ps.Length; i++)
			valores[i] = Converter(i == ps.Length - 1 && ps[i].ParameterType == typeof(string) ? args.Skip(i).ToList() : new List<string> { args[i] }, ps[i].ParameterType);
		return valores;
	}

	static void Clicar(GameObject g, string metodo, List<string> args)
	{
		foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
		{
			// The first MonoBehaviour with a public method of that name is used. That method must
			// take exactly the given count of words, or, when there are words, end in a string
			// parameter. A returned IEnumerator is started as a coroutine on the same behaviour.
			MethodInfo m = mb.GetType().GetMethods().FirstOrDefault(x => x.Name == metodo && (x.GetParameters().Length == args.Count || (args.Count > 0 && x.GetParameters().Length > 0 && x.GetParameters().Last().ParameterType == typeof(string))));
			if (m == null) continue;
			object r = m.Invoke(mb, Argumentos(m, args));
			if (r is IEnumerator) mb.StartCoroutine((IEnumerator)r);
			return;
		}
		throw new ArgumentException("no public method " + metodo + " on " + g.name);
	}

	static void RPCRemoto(GameObject g, string metodo, List<string> args)
	{
		NetworkView v = g.networkView;
		foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
		{
			// Non-public methods count here too, but only those marked [RPC]. Their
			// NetworkMessageInfo parameters are left out of the words to convert.
			MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == metodo && x.IsDefined(typeof(RPC), true));
			if (m == null) continue;
			ParameterInfo[] ps = m.GetParameters().Where(x => x.ParameterType != typeof(NetworkMessageInfo)).ToArray();
			object[] valores = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				valores[i] = Converter(i == ps.Length - 1 && ps[i].ParameterType == typeof(string) ? args.Skip(i).ToList() : new List<string> { args[i] }, ps[i].ParameterType);
			// The sender is the view's owner when the view is not ours. Otherwise it is the
			// server, 0, when we are a client. As the server, it is the first connection, or 0
			// when there is none.
			int remetente = !v.isMine ? int.Parse(v.owner.ToString()) : Network.isClient ? 0 : Network.connections.Select(c => int.Parse(c.ToString())).FirstOrDefault();
			Network.RPCRemoto(v, metodo, valores, remetente);
			return;
		}
		throw new ArgumentException("no [RPC] method " + metodo + " on " + g.name);
	}

	static void Definir(GameObject g, string alvo, List<string> valores)
	{
		string[] partes = alvo.Split('.');
		// "Component.member": the component is found by its type name, or else by its base type's
		// name, so a subclass can be named by its parent. First throws when neither matches.
		Component c = g.GetComponent(partes[0]) ?? (Component)g.GetComponents<Component>().First(x => x.GetType().BaseType.Name == partes[0]);
		FieldInfo f = c.GetType().GetField(partes[1]);
		if (f != null) { f.SetValue(c, Converter(valores, f.FieldType)); return; }
		PropertyInfo pr = c.GetType().GetProperty(partes[1]);
		pr.SetValue(c, Converter(valores, pr.PropertyType));
	}

	static string Texto(object v)
	{
		if (v == null) return "null";
		// A destroyed Unity object compares equal to null, hence the separate text.
		if (v is UnityEngine.Object) return ((UnityEngine.Object)v) == null ? "null (destroyed)" : ((UnityEngine.Object)v).name;
		// Up to three decimals: 0.23076 prints as 0.231.
		if (v is float) return ((float)v).ToString("0.###", Cultura);
		if (v is NetworkViewID) return "#" + v.ToString().Replace("ViewID ", "");
		if (v is string) return "\"" + v + "\"";
		// Structs that keep ValueType's default ToString are listed field by field. Strings are
		// handled above, before the IEnumerable case, because a string is enumerable.
		if (v.GetType().IsValueType && v.GetType().GetMethod("ToString", Type.EmptyTypes).DeclaringType == typeof(ValueType))
			return "{" + string.Join(", ", v.GetType().GetFields().Select(f => f.Name + "=" + Texto(f.GetValue(v)))) + "}";
		if (v is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Texto)) + "]";
		return Convert.ToString(v, Cultura);
	}

	static void Tela()
	{
		Saida.WriteLine("scene: " + Application.loadedLevelName);
		foreach (GameObject g in Motor.Objetos.Where(o => o.activeInHierarchy))
		{
			string texto = null;
			Text t = g.GetComponent<Text>(); InputField i = g.GetComponent<InputField>(); GUIText gt = g.GetComponent<GUIText>(); TextMesh tm = g.GetComponent<TextMesh>();
			// An enabled InputField wins over Text, GUIText and TextMesh on the same object.
			// Objects with empty text are not printed.
			if (i != null && i.enabled) texto = i.text;
			else if (t != null && t.enabled) texto = t.text;
			else if (gt != null && gt.enabled) texto = gt.text;
			else if (tm != null) texto = tm.text;
			if (!string.IsNullOrEmpty(texto)) Saida.WriteLine(g.name + ": " + texto);
		}
		Saida.WriteLine("screens: " + string.Join(", ", Telas.Where(t => t != null && t.activeInHierarchy).Select(t => t.name)));
	}

	static void Mostrar(GameObject g, string campo)
	{
		Saida.WriteLine(g.name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position + (g.transform.parent != null ? " in " + g.transform.parent.name : ""));
		foreach (Component c in g.GetComponents<Component>())
		{
			// The Transform is skipped in a full listing because its position is already on the
			// first line.
			if (c is Transform && campo == null) continue;
			if (campo != null && !campo.StartsWith(c.GetType().Name + ".")) continue;
			List<string> linhas = new List<string>();
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (campo == null || campo == c.GetType().Name + "." + f.Name) linhas.Add(f.Name + "=" + Texto(f.GetValue(c)));
			// Only properties declared on the component's own type, or on Renderer, are shown.
			// Indexers are skipped.
			foreach (PropertyInfo pr in c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(x => x.DeclaringType == c.GetType() || x.DeclaringType == typeof(Renderer)))
				if (pr.CanRead && pr.GetIndexParameters().Length == 0 && (campo == null || campo == c.GetType().Name + "." + pr.Name)) linhas.Add(pr.Name + "=" + Texto(pr.GetValue(c)));
			Saida.WriteLine("  " + c.GetType().Name + ": " + string.Join("; ", linhas));
		}
	}

	static void Rede()
	{
		Saida.WriteLine("peer: " + Network.peerType + ", player " + Network.player + ", connections: " + string.Join(", ", Network.connections.Select(c => c + " (" + c.ipAddress + ")")));
		foreach (NetworkView v in Motor.Objetos.SelectMany(o => o.GetComponents<NetworkView>()))
			Saida.WriteLine("  " + Texto(v.viewID) + " owner " + v.owner + " " + v.gameObject.name);
		foreach (string e in Network.enviadas) Saida.WriteLine("  sent: " + e);
		// The sent log is cleared, so each `net` shows only what was sent since the previous one.
		Network.enviadas.Clear();
	}
}
