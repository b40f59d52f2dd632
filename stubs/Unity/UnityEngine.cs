// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call.
// Player.cs beside it runs the scripts as the Unity player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
		}
	}

	public class AnimationCurve
	{
		Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		// Hermite between the keys around time, with the left key's out tangent and the right key's in tangent.
		public float Evaluate(float time)
		{
			int i = 1;
			while (i < keys.Length - 1 && keys[i].time < time) i++;
			Keyframe a = keys[i - 1], b = keys[i];
			float d = b.time - a.time, s = Math.Clamp((time - a.time) / d, 0f, 1f), s2 = s * s, s3 = s2 * s;
			return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * d * a.outTangent
				+ (3 * s2 - 2 * s3) * b.value + (s3 - s2) * d * b.inTangent;
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Player.objects.Add(this);
		}

		// Active only if it and all its parents are.
		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script) Player.scripts.Add(script);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return null;
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		// The first active object of that name, or null.
		public static GameObject Find(string name)
		{
			return Player.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine at once up to its first yield; Player resumes it.
		public void StartCoroutine(IEnumerator routine)
		{
			Player.Run(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	public class Texture
	{
	}

	public class Texture2D : Texture
	{
		public byte[] bytes;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		// Carried out at the end of the frame.
		public static void LoadLevel(string name)
		{
			Player.nextScene = name;
		}

		public static void Quit()
		{
			Player.quit = true;
		}
	}

	public enum KeyCode { Return, KeypadEnter, JoystickButton0, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	// The keys of a frame are both held and pressed; no frame is given characters to type.
	public static class Input
	{
		internal static KeyCode[] keys = new KeyCode[0];

		public static string inputString { get { return ""; } }
		public static bool anyKey { get { return keys.Length > 0; } }

		public static bool GetKey(KeyCode key)
		{
			return Array.IndexOf(keys, key) >= 0;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKey(key);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The request is made here, with a new HttpClient each time, so the standard proxy setting applies.
	public class WWW
	{
		public string error;
		byte[] bytes = new byte[0];

		public WWW(string url)
		{
			try
			{
				using (HttpClient client = new HttpClient()) bytes = client.GetByteArrayAsync(url).Result;
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}

		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { return new Texture2D { bytes = bytes }; } }
	}
}
