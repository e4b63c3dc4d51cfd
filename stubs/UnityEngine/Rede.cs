// Stand-in for Unity's legacy networking (Network, NetworkView, MasterServer): one machine's view
// of it. Calls that would travel to other machines are recorded; what other machines do reaches
// this one through the host (remote-host, remote-join, remote-spawn, remote-rpc...).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum RPCMode { Server, Others, All, OthersBuffered, AllBuffered }
	public enum NetworkPeerType { Disconnected, Server, Client }
	public enum NetworkDisconnection { LostConnection = 20, Disconnected = 19 }
	public enum MasterServerEvent { RegistrationSucceeded }
	public enum NetworkConnectionError { NoError = 0, ConnectionFailed = 15, TooManyConnectedPlayers = 18, InvalidPassword = 23 }

	public struct NetworkPlayer
	{
		internal int id;
		internal string ip;
		public NetworkPlayer(int id, string ip) { this.id = id; this.ip = ip; }
		public string ipAddress { get { return ip ?? "127.0.0.1"; } }
		/// <summary>
		/// The port is fixed at 25001 for every player here, while Unity reports the port that
		/// player actually uses.
		/// </summary>
		public int port { get { return 25001; } }
		public override string ToString() { return id.ToString(); }
		public static bool operator ==(NetworkPlayer a, NetworkPlayer b) { return a.id == b.id; }
		public static bool operator !=(NetworkPlayer a, NetworkPlayer b) { return a.id != b.id; }
		public override bool Equals(object o) { return o is NetworkPlayer && ((NetworkPlayer)o).id == id; }
		public override int GetHashCode() { return id; }
	}

	public struct NetworkViewID
	{
		internal int id;
		internal NetworkPlayer dono;
		public NetworkViewID(int id, NetworkPlayer owner) { this.id = id; dono = owner; }
		public NetworkPlayer owner { get { return dono; } }
		public bool isMine { get { return dono == Network.player; } }
		public static bool operator ==(NetworkViewID a, NetworkViewID b) { return a.id == b.id; }
		public static bool operator !=(NetworkViewID a, NetworkViewID b) { return a.id != b.id; }
		public override bool Equals(object o) { return o is NetworkViewID && ((NetworkViewID)o).id == id; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return "ViewID " + id; }
	}

	public struct NetworkMessageInfo
	{
		public NetworkPlayer sender { get; internal set; }
		public NetworkView networkView { get; internal set; }
	}

	public class NetworkView : Behaviour
	{
		internal NetworkViewID id = new NetworkViewID(Network.ProximoIdDeCena(), new NetworkPlayer(0, null));
		public NetworkViewID viewID { get { return id; } set { id = value; } }
		public bool isMine { get { return id.owner == Network.player; } }
		public NetworkPlayer owner { get { return id.owner; } }

		/// <summary>Runs the [RPC] method here when the mode reaches this peer; records what travels.</summary>
		public void RPC(string name, RPCMode mode, params object[] args)
		{
			if (args == null) args = new object[0];
			bool aqui = mode == RPCMode.All || mode == RPCMode.AllBuffered || (mode == RPCMode.Server && !Network.isClient);
			bool viaja = Network.isClient || (Network.isServer && Network.conexoes.Count > 0 && mode != RPCMode.Server);
			if (viaja) Network.enviadas.Add(string.Format("RPC {0}({1}) {2} -> {3}", name, string.Join(", ", args.Select(Network.Texto)), "#" + id.id, mode));
			if (mode == RPCMode.AllBuffered || mode == RPCMode.OthersBuffered) Network.buffer.Add(new Network.Chamada { view = id, nome = name, args = args });
			if (aqui) Executar(name, args, Network.player);
		}
		public void RPC(string name, NetworkPlayer target, params object[] args)
		{
			if (target == Network.player) Executar(name, args ?? new object[0], Network.player);
			else Network.enviadas.Add(string.Format("RPC {0}({1}) {2} -> player {3}", name, string.Join(", ", (args ?? new object[0]).Select(Network.Texto)), "#" + id.id, target));
		}

		internal void Executar(string name, object[] args, NetworkPlayer remetente)
		{
			bool achou = false;
			foreach (MonoBehaviour mb in gameObject.GetComponents<MonoBehaviour>())
				for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				{
					MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.IsDefined(typeof(RPC), true));
					if (m == null) continue;
					achou = true;
					ParameterInfo[] ps = m.GetParameters();
					object[] valores = new object[ps.Length];
					for (int i = 0; i < ps.Length; i++)
						valores[i] = ps[i].ParameterType == typeof(NetworkMessageInfo) && i >= args.Length
							? new NetworkMessageInfo { sender = remetente, networkView = this }
							: args[i] == null || ps[i].ParameterType.IsInstanceOfType(args[i]) ? args[i] : Convert.ChangeType(args[i], ps[i].ParameterType);
					try
					{
						object r = m.Invoke(mb, valores);
						if (r is System.Collections.IEnumerator) mb.StartCoroutine((System.Collections.IEnumerator)r);
					}
					catch (TargetInvocationException e) { Motor.Registrar(e.InnerException, "RPC " + name); }
					break;
				}
			if (!achou) Debug.LogError("RPC call failed because the function '" + name + "' does not exist in any script attached to'" + gameObject.name + "'");
		}

		public static NetworkView Find(NetworkViewID viewID)
		{
			return Motor.Objetos.SelectMany(g => g.GetComponents<NetworkView>()).FirstOrDefault(v => v.id == viewID);
		}
	}

	public static class Network
	{
		internal class Chamada { public NetworkViewID view; public string nome; public object[] args; }
		internal static readonly List<NetworkPlayer> conexoes = new List<NetworkPlayer>();
		internal static readonly List<Chamada> buffer = new List<Chamada>();
		/// <summary>What this machine sent to the others since the host last read it.</summary>
		public static readonly List<string> enviadas = new List<string>();
		static readonly Dictionary<int, int> idsPorJogador = new Dictionary<int, int>();
		static int idDeCena, proximoJogador = 1;
		static string ipDoServidor;

		public static NetworkPeerType peerType { get; private set; }
		public static NetworkPlayer player { get; private set; }
		public static bool isServer { get { return peerType == NetworkPeerType.Server; } }
		public static bool isClient { get { return peerType == NetworkPeerType.Client; } }
		public static NetworkPlayer[] connections { get { return conexoes.ToArray(); } }
		public static int maxConnections;
		public static string incomingPassword = "";
		public static int listenPort { get; private set; }

		internal static void Limpar()
		{
			conexoes.Clear(); buffer.Clear(); enviadas.Clear(); idsPorJogador.Clear();
			idDeCena = 0; proximoJogador = 1; ipDoServidor = null;
			peerType = NetworkPeerType.Disconnected; player = new NetworkPlayer(0, null);
			maxConnections = 0; incomingPassword = ""; listenPort = 0;
			MasterServer.Limpar();
		}

		internal static int ProximoIdDeCena() { return ++idDeCena; }
		/// <summary>Scene views are numbered from 1 in each scene, the same on every machine.</summary>
		internal static void NovaCena() { idDeCena = 0; }
		internal static string Texto(object a) { return a is NetworkViewID ? "#" + ((NetworkViewID)a).id : a == null ? "null" : a.ToString(); }

		/// <summary>
		/// The body is empty, so nothing is set up; Unity enables its network security layer for
		/// the connections that follow.
		/// </summary>
		public static void InitializeSecurity() { }

		/// <summary>
		/// The connections and useNat arguments are ignored, and NoError is the only result. Unity
		/// uses connections as the player limit and can report errors such as a port already in
		/// use.
		/// </summary>
		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			peerType = NetworkPeerType.Server;
			player = new NetworkPlayer(0, null);
			Network.listenPort = listenPort;
			proximoJogador = 1;
			Motor.MensagemATodos("OnServerInitialized");
			return NetworkConnectionError.NoError;
		}

		/// <summary>Only servers known to the master server can be reached.</summary>
		public static NetworkConnectionError Connect(string IP, int remotePort, string password)
		{
			MasterServer.Registro host = MasterServer.hosts.FirstOrDefault(h => h.dados.ip[0] == IP && h.dados.port == remotePort);
			NetworkConnectionError erro = NetworkConnectionError.NoError;
			if (host == null) erro = NetworkConnectionError.ConnectionFailed;
			else if ((host.senha ?? "") != (password ?? "")) erro = NetworkConnectionError.InvalidPassword;
			else if (host.dados.connectedPlayers >= host.dados.playerLimit) erro = NetworkConnectionError.TooManyConnectedPlayers;
			if (erro != NetworkConnectionError.NoError) { Motor.MensagemATodos("OnFailedToConnect", erro); return NetworkConnectionError.NoError; }
			peerType = NetworkPeerType.Client;
			player = new NetworkPlayer(Math.Max(host.dados.connectedPlayers, 1), null);
			ipDoServidor = IP;
			conexoes.Clear();
			conexoes.Add(new NetworkPlayer(0, IP));
			host.dados.connectedPlayers++;
			Motor.MensagemATodos("OnConnectedToServer");
			return NetworkConnectionError.NoError;
		}
		public static NetworkConnectionError Connect(string[] IPs, int remotePort, string password) { return Connect(IPs[0], remotePort, password); }

		public static void Disconnect() { Disconnect(200); }
		/// <summary>
		/// timeout is ignored here; Unity waits up to that many milliseconds for its disconnection
		/// notice to go out.
		/// </summary>
		public static void Disconnect(int timeout)
		{
			if (peerType == NetworkPeerType.Disconnected) return;
			Encerrar(NetworkDisconnection.Disconnected);
		}

		static void Encerrar(NetworkDisconnection motivo)
		{
			if (isClient)
			{
				MasterServer.Registro host = MasterServer.hosts.FirstOrDefault(h => h.dados.ip[0] == ipDoServidor);
				if (host != null) host.dados.connectedPlayers--;
			}
			peerType = NetworkPeerType.Disconnected;
			conexoes.Clear(); buffer.Clear();
			player = new NetworkPlayer(0, null);
			Motor.MensagemATodos("OnDisconnectedFromServer", motivo);
		}

		/// <summary>
		/// sendDisconnectionNotification is ignored, and the closing is always recorded in
		/// enviadas; Unity notifies the dropped player only when the argument is true.
		/// </summary>
		public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
		{
			if (!conexoes.Contains(target)) return;
			enviadas.Add("CloseConnection player " + target);
			conexoes.Remove(target);
			Motor.MensagemATodos("OnPlayerDisconnected", target);
		}

		/// <summary>
		/// The group argument is ignored, and nothing goes into the RPC buffer. Unity buffers
		/// network instantiations so that players who join later receive them.
		/// </summary>
		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			enviadas.Add(string.Format("Instantiate {0} at {1}", prefab.name, position));
			return Instanciar(prefab, position, rotation, player);
		}

		static GameObject Instanciar(Object prefab, Vector3 position, Quaternion rotation, NetworkPlayer dono)
		{
			GameObject clone = null;
			// The views have their ids before Awake, as in Unity.
			Motor.Construir(() =>
			{
				clone = (GameObject)Object.Instantiate(prefab, position, rotation);
				int n;
				idsPorJogador.TryGetValue(dono.id, out n);
				foreach (NetworkView v in clone.GetComponentsInChildren<NetworkView>(true))
					v.id = new NetworkViewID(1000 * (dono.id + 1) + ++n, dono);
				idsPorJogador[dono.id] = n;
			});
			foreach (MonoBehaviour mb in clone.GetComponents<MonoBehaviour>())
				Motor.Mensagem(mb, "OnNetworkInstantiate", new object[] { new NetworkMessageInfo { sender = dono, networkView = clone.networkView } });
			return clone;
		}

		public static void Destroy(GameObject gameObject)
		{
			if (gameObject == null) return;
			NetworkView v = gameObject.networkView;
			enviadas.Add("Destroy " + (v != null ? "#" + v.id.id : gameObject.name));
			Object.Destroy(gameObject);
		}
		public static void Destroy(NetworkViewID viewID) { NetworkView v = NetworkView.Find(viewID); if (v != null) Destroy(v.gameObject); }

		public static void RemoveRPCs(NetworkViewID viewID) { buffer.RemoveAll(c => c.view == viewID); }
		public static void RemoveRPCs(NetworkPlayer playerID) { buffer.RemoveAll(c => c.view.owner == playerID); }

		/// <summary>The buffered calls still kept, as text.</summary>
		public static IEnumerable<string> Buffer { get { return buffer.Select(c => string.Format("#{0} {1}({2})", c.view.id, c.nome, string.Join(", ", c.args.Select(Texto)))); } }

		// ---- what other machines do, delivered by the host ----
		/// <summary>A player on another machine connects to this server; returns its number, or -1 if refused.</summary>
		public static int ConexaoRemota(string ip)
		{
			if (!isServer || conexoes.Count >= maxConnections) return -1;
			NetworkPlayer p = new NetworkPlayer(proximoJogador++, ip);
			conexoes.Add(p);
			Motor.MensagemATodos("OnPlayerConnected", p);
			return p.id;
		}
		public static void SaidaRemota(int id)
		{
			NetworkPlayer p = conexoes.FirstOrDefault(c => c.id == id);
			if (!conexoes.Remove(p)) return;
			Motor.MensagemATodos("OnPlayerDisconnected", p);
		}
		public static GameObject InstanciarRemoto(int jogador, GameObject prefab, Vector3 position)
		{
			return Instanciar(prefab, position, Quaternion.identity, JogadorRemoto(jogador));
		}
		public static void RPCRemoto(NetworkView v, string nome, object[] args, int jogador)
		{
			v.Executar(nome, args, JogadorRemoto(jogador));
		}
		static NetworkPlayer JogadorRemoto(int id)
		{
			NetworkPlayer p = conexoes.FirstOrDefault(c => c.id == id);
			return p.ip != null ? p : new NetworkPlayer(id, null);
		}
		public static void ServidorEncerrou() { if (isClient) Encerrar(NetworkDisconnection.Disconnected); }
		public static void ConexaoPerdida() { if (isClient) Encerrar(NetworkDisconnection.LostConnection); }
	}

	public sealed class HostData
	{
		public string gameType;
		public string gameName;
		public int connectedPlayers;
		public int playerLimit;
		public string[] ip;
		public int port;
		public bool passwordProtected;
		public string comment;
	}

	public static class MasterServer
	{
		internal class Registro { public HostData dados; public string senha; public bool local; }
		internal static readonly List<Registro> hosts = new List<Registro>();
		static HostData[] lista = new HostData[0];

		internal static void Limpar() { hosts.Clear(); lista = new HostData[0]; }

		public static void RegisterHost(string gameTypeName, string gameName) { RegisterHost(gameTypeName, gameName, ""); }
		public static void RegisterHost(string gameTypeName, string gameName, string comment)
		{
			hosts.RemoveAll(h => h.local);
			hosts.Add(new Registro
			{
				local = true, senha = Network.incomingPassword,
				dados = new HostData { gameType = gameTypeName, gameName = gameName, comment = comment, ip = new[] { Network.player.ipAddress }, port = Network.listenPort, passwordProtected = Network.incomingPassword != "" }
			});
			Motor.MensagemATodos("OnMasterServerEvent", MasterServerEvent.RegistrationSucceeded);
		}
		public static void UnregisterHost() { hosts.RemoveAll(h => h.local); }

		/// <summary>A snapshot of the hosts of that game type; PollHostList returns it.</summary>
		public static void RequestHostList(string gameTypeName)
		{
			foreach (Registro h in hosts.Where(h => h.local))
			{ h.dados.connectedPlayers = Network.connections.Length + 1; h.dados.playerLimit = Network.maxConnections + 1; }
			lista = hosts.Where(h => h.dados.gameType == gameTypeName).Select(h => h.dados).ToArray();
		}
		public static HostData[] PollHostList() { return lista; }

		/// <summary>A server on another machine registers (the host's remote-host).</summary>
		public static void RegistrarHostRemoto(string gameTypeName, string ip, string nome, int jogadores, int limite, string senha)
		{
			hosts.RemoveAll(h => h.dados.ip[0] == ip);
			hosts.Add(new Registro
			{
				senha = senha ?? "",
				dados = new HostData { gameType = gameTypeName, gameName = nome, ip = new[] { ip }, port = 25001, connectedPlayers = jogadores, playerLimit = limite, passwordProtected = !string.IsNullOrEmpty(senha) }
			});
		}
	}
}
