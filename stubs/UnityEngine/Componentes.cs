// Stand-in for the Unity engine's built-in components: renderers, materials, cameras, lights,
// animation, audio, text meshes, GUI elements, rigidbodies, colliders, joints and wheel colliders.
// No rendering, physics simulation or audio: each keeps the values the game sets, with Unity's names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class GUISkin : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats = new Material[0];
		/// <summary>A copy of the array; assigning it sets it.</summary>
		public Material[] materials { get { return (Material[])mats.Clone(); } set { mats = (Material[])value.Clone(); } }
		public Material material
		{
			// Gives back the shared first material itself, or null when there is none; Unity's
			// getter hands the renderer its own copy of that material on first use.
			get { return mats.Length > 0 ? mats[0] : null; }
			set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; }
		}
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000;
	}

	public class Light : Behaviour { public Color color = Color.white; public float intensity = 1; }
	public class GUIElement : Behaviour { }
	public class GUIText : GUIElement { public string text = ""; public Color color = Color.white; }
	public class GUITexture : GUIElement { public Texture texture; public Color color = Color.white; }
	public class TextMesh : Component { public string text = ""; public Color color = Color.white; }

	public class AnimationState
	{
		public string name;
		public float time;
		public float speed = 1;
		public bool enabled;
	}

	public class Animation : Behaviour, IEnumerable, ICopiavel
	{
		List<AnimationState> estados = new List<AnimationState>();
		public bool isPlaying { get { return estados.Any(e => e.enabled); } }
		public AnimationState this[string name] { get { return estados.FirstOrDefault(e => e.name == name); } }
		/// <summary>The host adds the clips a model would carry.</summary>
		public AnimationState AddClip(string name) { AnimationState e = new AnimationState { name = name }; estados.Add(e); return e; }
		/// <summary>
		/// Enables every clip, where Unity's Play() starts only the default clip; nothing advances
		/// clip times here, so isPlaying stays true until Stop.
		/// </summary>
		public bool Play() { foreach (AnimationState e in estados) e.enabled = true; return estados.Count > 0; }
		/// <summary>
		/// Other clips keep playing, where Unity by default stops the clips on the same layer.
		/// </summary>
		public bool Play(string animation) { AnimationState e = this[animation]; if (e == null) return false; e.enabled = true; return true; }
		public void Stop() { foreach (AnimationState e in estados) e.enabled = false; }
		public IEnumerator GetEnumerator() { return estados.ToArray().GetEnumerator(); }
		void ICopiavel.CopiadoDe(Component original, Dictionary<Object, Object> mapa)
		{
			estados = ((Animation)original).estados.Select(e => new AnimationState { name = e.name, time = e.time, speed = e.speed, enabled = e.enabled }).ToList();
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Needs no clip and never ends by itself, where Unity's isPlaying turns false once the
		/// clip finishes.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public float drag;
		public bool isKinematic;
		public bool useGravity = true;
		/// <summary>No simulation: the force's effect on velocity over one step is kept.</summary>
		public void AddRelativeForce(Vector3 force) { if (!isKinematic) velocity += transform.TransformDirection(force) * (Time.fixedDeltaTime / mass); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>The box the ray tests against: the object's position and scale, or the collider's size.</summary>
		internal virtual Bounds Caixa() { return new Bounds(transform.position, Abs(transform.lossyScale)); }
		internal static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
		/// <summary>
		/// Rotation is ignored and the box keeps the unrotated size, where Unity's bounds grow to
		/// enclose a turned collider.
		/// </summary>
		public Bounds bounds { get { return Caixa(); } }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Bounds Caixa() { return new Bounds(transform.TransformPoint(center), Abs(Vector3.Scale(size, transform.lossyScale))); }
	}
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2;
		/// <summary>Upright: as wide as the capsule, and as high (at least one diameter).</summary>
		internal override Bounds Caixa() { return new Bounds(transform.TransformPoint(center), Abs(Vector3.Scale(new Vector3(2 * radius, Math.Max(height, 2 * radius), 2 * radius), transform.lossyScale))); }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness;
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		public float mass = 1;
		public float steerAngle;
		/// <summary>
		/// A plain field that only the code changes; in Unity rpm is read-only and comes from the
		/// simulated wheel.
		/// </summary>
		public float rpm;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { extremumSlip = 1, extremumValue = 20000, asymptoteSlip = 2, asymptoteValue = 10000, stiffness = 1 };
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { extremumSlip = 1, extremumValue = 20000, asymptoteSlip = 2, asymptoteValue = 10000, stiffness = 1 };
	}

	public enum ConfigurableJointMotion { Locked, Limited, Free }
	public struct SoftJointLimit { public float limit; }

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		/// <summary>0 breaks the joint at the next physics step, as any force would.</summary>
		public float breakForce = Mathf.Infinity;
		public float breakTorque = Mathf.Infinity;
	}
	public class ConfigurableJoint : Joint
	{
		public ConfigurableJointMotion angularXMotion;
		public SoftJointLimit lowAngularXLimit, highAngularXLimit;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	/// <summary>Collisions are delivered by the host (no simulation).</summary>
	public class Collision
	{
		public Vector3 relativeVelocity;
		public Collider collider;
		public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;

		/// <summary>Tests the ray against the bounds of active, enabled colliders (wheel colliders left out); as in Unity,
		/// a collider the ray starts inside is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			bool achou = false;
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				if (!c.enabled || c is WheelCollider || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float dist;
				if (Cruza(c.Caixa(), origin, d, out dist) && dist <= maxDistance && (!achou || dist < hitInfo.distance))
				{
					hitInfo = new RaycastHit { collider = c, distance = dist, point = origin + d * dist };
					achou = true;
				}
			}
			return achou;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction) { return Raycast(origin, direction, Mathf.Infinity); }

		static bool Cruza(Bounds b, Vector3 o, Vector3 d, out float dist)
		{
			float tmin = 0, tmax = float.MaxValue;
			if (o.x > b.min.x && o.x < b.max.x && o.y > b.min.y && o.y < b.max.y && o.z > b.min.z && o.z < b.max.z) { dist = 0; return false; }
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { b.min.x, b.min.y, b.min.z }, maxs = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f) { if (os[i] < mins[i] || os[i] > maxs[i]) { dist = 0; return false; } continue; }
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; }
				tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
				if (tmin > tmax) { dist = 0; return false; }
			}
			dist = tmin;
			return true;
		}

		internal static void QuebrarJuntas()
		{
			// Only a limit of exactly 0 breaks a joint, where Unity breaks one once the applied
			// force or torque exceeds its limit.
			foreach (Joint j in Object.FindObjectsOfType<Joint>())
				if (j.breakForce == 0 || j.breakTorque == 0)
				{
					GameObject g = j.gameObject;
					float forca = j.breakForce;
					// The joint is gone before OnJointBreak arrives, and the message carries the
					// limit rather than the applied force; Unity sends it while the joint still
					// exists.
					Motor.Destruir(j);
					g.SendMessage("OnJointBreak", forca, SendMessageOptions.DontRequireReceiver);
				}
		}
	}
}
