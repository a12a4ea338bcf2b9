// Stand-in for the Unity engine (UnityEngine): only the members called here. What Unity would show or
// play is logged.
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Reflection;

#pragma warning disable CS0660, CS0661
namespace UnityEngine
{
	public class Object
	{
		public string name;
		private float destroyTime = float.PositiveInfinity;

		internal virtual bool destroyed() => Time.time >= this.destroyTime;

		/// <summary>
		/// An object equals null once Time.time reaches its destroy time, so Destroy(obj) takes
		/// effect at once, unlike Unity, which destroys after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f) => obj.destroyTime = Math.Min(obj.destroyTime, Time.time + t);

		/// <summary>
		/// The copy gets only name, tag, position and rotation, unlike Unity, which clones every
		/// component and child.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Debug.Log("Instantiate " + copy.name + " at " + position);
			return copy;
		}

		// A destroyed object equals null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.destroyed(), bNull = b is null || b.destroyed();
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => this.gameObject.transform;
		internal override bool destroyed() => base.destroyed() || this.gameObject.destroyed();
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

		public void SetActive(bool value) => this.activeSelf = value;

		/// <summary>
		/// Only Awake is sent; Start never is, unlike Unity, which calls it before the first
		/// Update.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			this.components.Add(component);
			send(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component => this.components.Find(c => c is T) as T;

		/// <summary>
		/// A message no component handles is ignored, unlike Unity, whose SendMessage logs an error
		/// by default.
		/// </summary>
		public void SendMessage(string methodName, object value = null) => Array.ForEach(this.components.ToArray(), c => send(c, methodName, value));

		private static void send(Component component, string methodName, object value) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate(Vector3 translation) => this.position = this.position + this.rotation * translation;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) => (this.x, this.y) = (x, y);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => $"({this.x:F2}, {this.y:F2}, {this.z:F2})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		// Turns about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) {
			float sx = MathF.Sin(x * MathF.PI / 360), cx = MathF.Cos(x * MathF.PI / 360);
			float sy = MathF.Sin(y * MathF.PI / 360), cy = MathF.Cos(y * MathF.PI / 360);
			float sz = MathF.Sin(z * MathF.PI / 360), cz = MathF.Cos(z * MathF.PI / 360);
			return new Quaternion(cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz, cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	// Set by the host.
	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values are ints kept in memory only, unlike Unity, which also stores floats and strings
		/// and saves them to disk.
		/// </summary>
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	// This machine; the host may set them otherwise.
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
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Debug.Log("Play sound " + clip.name);
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name) => Debug.Log("Trigger " + name);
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
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Debug.Log("Load scene " + sceneName);
	}
}
