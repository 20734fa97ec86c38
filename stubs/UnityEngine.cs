// Plain stand-in for the engine: only the members that the scripts call. It renders nothing and
// calls no script; the example and the tests do the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public Vector3 normalized { get { var m = MathF.Sqrt(x * x + y * y + z * z); return m > 0 ? this * (1 / m) : this; } }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
	}

	public struct Quaternion
	{
		Vector3 degrees;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { degrees = new Vector3(x, y, z) };
		// Turns about z, then x, then y, each in the engine's left-handed sense.
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			(v.x, v.y) = turn(v.x, v.y, q.degrees.z);
			(v.y, v.z) = turn(v.y, v.z, q.degrees.x);
			(v.z, v.x) = turn(v.z, v.x, q.degrees.y);
			return v;
		}
		static (float, float) turn(float a, float b, float degrees)
		{
			var r = degrees * MathF.PI / 180;
			return (a * MathF.Cos(r) - b * MathF.Sin(r), a * MathF.Sin(r) + b * MathF.Cos(r));
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
		public static float LerpAngle(float a, float b, float t)
		{
			var d = ((b - a) % 360 + 360) % 360;
			return Lerp(a, a + (d > 180 ? d - 360 : d), t);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Settable here so callers choose the frame time; in Unity it is read-only and set by the
		/// engine each frame.
		/// </summary>
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 800, height = 480, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept only in memory for the process, unlike Unity, which saves the values to disk across
		/// runs.
		/// </summary>
		static readonly Dictionary<string, string> saved = new();
		public static string GetString(string key) => saved.GetValueOrDefault(key, "");
		public static void SetString(string key, string value) => saved[key] = value;
	}

	public class Object
	{
		public static implicit operator bool(Object o) => o is not null;
	}

	public class GameObject : Object
	{
		static readonly List<GameObject> all = new();
		readonly List<Component> components = new();
		public string tag;
		public Transform transform;
		public GameObject() { all.Add(this); transform = AddComponent<Transform>(); }
		public Camera camera => get<Camera>();
		internal T get<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		/// <summary>
		/// An unknown tag gives null here, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => all.Find(o => o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.get<Rigidbody>();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		internal Quaternion rotation => Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		public void Translate(Vector3 v) => position += rotation * v;
		public void LookAt(Transform target)
		{
			var d = target.position - position;
			eulerAngles = new Vector3(MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0) * (180 / MathF.PI);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// Adds the vector straight to velocity, ignoring mass and frame time, unlike Unity's
		/// default force mode, which scales by both.
		/// </summary>
		public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z);
	}

	// A perspective camera with a vertical field of view of 60 degrees.
	public class Camera : Component
	{
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			var k = p.z * MathF.Tan(MathF.PI / 6) / Screen.height;
			return transform.position + transform.rotation * new Vector3((2 * p.x - Screen.width) * k, (2 * p.y - Screen.height) * k, p.z);
		}
	}

	public class GUIText : Component
	{
		public string text;
	}

	public abstract class PropertyAttribute : Attribute { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
