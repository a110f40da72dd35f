// A plain stand-in for the engine's scripting API: only the members that the game's scripts and
// the example host call. There is no physics, renderer or scene file; the host builds the scenes,
// runs the frames and makes the contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject.scene.Remove(obj as GameObject);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			// Copies every component but the first, the Transform that the new object has already.
			foreach (var c in source.components.Skip(1))
				copy.Add((Component)c.MemberwiseClone());
			copy.transform.position = position;
			return copy;
		}

		public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }
	}

	public class GameObject : Object
	{
		// The live objects of the loaded scene.
		public static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) { return Add((Component)Activator.CreateInstance(type)); }

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject Find(string name) { return scene.Find(g => g.name == name); }

		// Calls the message method, private or public, on each of this object's scripts.
		public void SendMessage(string methodName, object value)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToArray())
			{
				var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		// Moves in local space: turned about y, the one turn that the 2D scripts make.
		public void Translate(Vector3 translation)
		{
			double a = eulerAngles.y * Math.PI / 180;
			float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
			position = position + new Vector3(translation.x * cos + translation.z * sin, translation.y, translation.z * cos - translation.x * sin);
		}
	}

	// An orthographic camera: it shows 2 * orthographicSize high and Screen.width / Screen.height times that wide.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				var g = GameObject.scene.Find(o => o.tag == "MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		Vector3 Size() { return new Vector3(2 * orthographicSize * Screen.width / Screen.height, 2 * orthographicSize, 1); }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 d = position - transform.position, size = Size();
			return new Vector3(d.x / size.x + 0.5f, d.y / size.y + 0.5f, d.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 size = Size();
			return transform.position + new Vector3((position.x - 0.5f) * size.x, (position.y - 0.5f) * size.y, position.z);
		}
	}

	public class Rigidbody2D : Component { public Vector2 velocity; }

	public class Collider2D : Behaviour { public bool isTrigger; }

	public class Collision2D
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Animator : Behaviour
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float value; floats.TryGetValue(name, out value); return value; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		// The stand-in's frame time, over which SmoothDamp eases.
		const float frameTime = 1f / 60;
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }

		// A critically damped spring toward target, advanced by one frame; velocity is kept for the next call.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
		{
			float omega = 2 / smoothTime, decay = (float)Math.Exp(-omega * frameTime);
			Vector3 change = current - target, pull = (currentVelocity + change * omega) * frameTime;
			currentVelocity = (currentVelocity - pull * omega) * decay;
			return target + (change + pull) * decay;
		}
	}

	public struct Quaternion { public static Quaternion identity { get { return new Quaternion(); } } }

	public static class Mathf { public static float Abs(float f) { return Math.Abs(f); } }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUIStyle { }

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Input
	{
		// The keys held this frame, filled by the host.
		public static HashSet<string> keys = new HashSet<string>();
		public static bool GetKey(string name) { return keys.Contains(name); }
		public static float GetAxisRaw(string axisName) { return (GetKey("right") ? 1 : 0) - (GetKey("left") ? 1 : 0); }
	}

	public static class Application
	{
		public static string loadedLevelName;
		// Set for the host, which loads that level at the end of the frame, or stops.
		public static string levelToLoad;
		public static bool hasQuit;
		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void Quit() { hasQuit = true; }
	}

	public static class GUI
	{
		// The texts drawn in this frame's OnGUI, for the host to print.
		public static List<string> drawn = new List<string>();
		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(text); }
	}
}
