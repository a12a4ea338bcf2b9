// Stand-in for the Unity engine (UnityEngine), which cannot run here: only the members that the game's
// scripts, the example and the tests call. What Unity would show or play is logged through Debug.Log.
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		private float destroyTime = float.PositiveInfinity;

		internal virtual bool destroyed() {
			return Time.time >= this.destroyTime;
		}

		// Gone once Time.time has passed t more seconds.
		public static void Destroy(Object obj, float t = 0f) {
			obj.destroyTime = Math.Min(obj.destroyTime, Time.time + t);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Debug.Log("Instantiate " + copy.name + " at " + position);
			return copy;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.destroyed(), bNull = b is null || b.destroyed();
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return base.Equals(other);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return this.gameObject.transform; } }

		internal override bool destroyed() {
			return base.destroyed() || this.gameObject.destroyed();
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			this.transform = this.AddComponent<Transform>();
		}

		public void SetActive(bool value) {
			this.activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			send(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in this.components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		// Calls the method, private ones too, on each component that has it.
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in this.components.ToArray()) {
				send(component, methodName, value);
			}
		}

		private static void send(Component component, string methodName, object value) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Moves in the object's own frame: the move is turned by rotation.
		public void Translate(Vector3 translation) {
			this.position = this.position + this.rotation * translation;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) {
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator *(Vector2 a, float d) {
			return new Vector2(a.x * d, a.y * d);
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString() {
			return string.Format("({0:F2}, {1:F2}, {2:F2})", this.x, this.y, this.z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Turns z degrees about z, then x about x, then y about y.
		public static Quaternion Euler(float x, float y, float z) {
			double half = Math.PI / 360;
			float sx = (float)Math.Sin(x * half), cx = (float)Math.Cos(x * half);
			float sy = (float)Math.Sin(y * half), cy = (float)Math.Cos(y * half);
			float sz = (float)Math.Sin(z * half), cz = (float)Math.Cos(z * half);
			return new Quaternion(cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz,
				cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty,
				v.y + q.w * ty + q.z * tx - q.x * tz,
				v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	// Both set by the host each frame.
	public static class Time
	{
		public static float deltaTime, time;
	}

	// Kept in memory.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll() {
			ints.Clear();
		}
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	// What this machine is and whether it has a network; the host may set them otherwise.
	public static class Application
	{
		public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
			: OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable()
			? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
	}

	public class Collider2D : Behaviour { }

	public class HideInInspector : Attribute { }

	public static class Debug
	{
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) {
			Debug.Log("Play sound " + clip.name);
		}
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name) {
			Debug.Log("Animator of " + this.gameObject.name + ": trigger " + name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	// No scene is rebuilt: it logs the scene that would load.
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) {
			Debug.Log("Load scene " + sceneName);
		}
	}
}
