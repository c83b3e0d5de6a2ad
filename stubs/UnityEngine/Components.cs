// Stand-in for Unity's built-in components and static services (not Unity): colliders, sprites,
// sound, animation, camera, input, scenes, saved settings, time and vectors, only as src/ calls them.
// Nothing is drawn or heard: what they do goes to the engine log (Engine.Log).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Behaviour { }

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public int sortingOrder;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Engine.Log.Add("sound " + name + (AudioListener.pause ? " (muted)" : ""));
		}

		public void Pause()
		{
			isPlaying = false;
			Engine.Log.Add("pause " + name);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Behaviour
	{
		public string state;

		public void Play(string stateName)
		{
			state = stateName;
			Engine.Log.Add("animator " + name + " " + stateName);
		}
	}

	/// <summary>Orthographic, size 5 (half the view's height in world units), on a 1280 x 720 screen.</summary>
	public class Camera : Behaviour
	{
		const float Height = 10f, Width = Height * 1280f / 720f;

		public static Camera main
		{
			get
			{
				foreach (Camera c in Object.FindObjectsOfType(typeof(Camera)))
					if (c.tag == "MainCamera") return c;
				return null;
			}
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (v.x - 0.5f) * Width, p.y + (v.y - 0.5f) * Height, p.z + v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 v) { return ViewportToWorldPoint(new Vector3(v.x / 1280f, v.y / 720f, v.z)); }

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 p = transform.position;
			return new Vector3(((w.x - p.x) / Width + 0.5f) * 1280f, ((w.y - p.y) / Height + 0.5f) * 720f, w.z - p.z);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void OpenURL(string url) { Engine.Log.Add("url " + url); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Time
	{
		public const float deltaTime = Engine.Step;
	}

	public static class Random
	{
		internal static System.Random source = new System.Random(1);
		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")"; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
