// Stand-in for the Unity engine's values, assets, rendering, sound, input, prefs, resources and web requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	}

	public struct Quaternion
	{
		float angle;

		/// <summary>
		/// Only the z part of the axis is kept in this stub, so it can only turn about z, unlike
		/// Unity, which builds a rotation about any axis.
		/// </summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis) => new Quaternion { angle = angle * axis.z };

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			var (sin, cos) = MathF.SinCos(rotation.angle / Mathf.Rad2Deg);
			return new Vector3(point.x * cos - point.y * sin, point.x * sin + point.y * cos, point.z);
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = 180 / MathF.PI;

		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public struct Color
	{
		/// <summary>
		/// The channels are dropped in this stub, unlike Unity, which stores r, g, b and a.
		/// </summary>
		public Color(float r, float g, float b, float a)
		{
		}

		public static Color white => new Color(1, 1, 1, 1);
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play() => PlayOneShot(clip);

		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
	}

	public class Animator : Behaviour
	{
		public string state;
		public Dictionary<string, string> events = new();

		public void Play(string stateName)
		{
			state = stateName;
			if (events.TryGetValue(stateName, out var method))
			{
				gameObject.SendMessage(method);
			}
		}
	}

	public class Renderer : Behaviour
	{
		public string sortingLayerName;
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] points = new Vector3[0];

		public void SetVertexCount(int count) => Array.Resize(ref points, count);

		public void SetPosition(int index, Vector3 position) => points[index] = position;
	}

	public class TrailRenderer : Renderer
	{
		public List<Vector3> points = new();

		internal void Pass(Vector3 position)
		{
			if (points.Count == 0 || (points[points.Count - 1] - position).magnitude > 0)
			{
				points.Add(position);
			}
		}

		public void Clear() => points.Clear();
	}

	public class Camera : Behaviour
	{
		public static Camera main => Object.FindObjectOfType<Camera>();
	}

	public enum KeyCode
	{
		Escape,
	}

	public static class Input
	{
		public static KeyCode? keyUp;
		public static bool mouseDown;
		public static bool mouseUp;
		public static Vector3 mousePosition;

		public static bool GetKeyUp(KeyCode key) => keyUp == key;
		/// <summary>
		/// The button number is ignored in this stub, unlike Unity, which reports each mouse button
		/// separately.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => mouseDown;
		public static bool GetMouseButtonUp(int button) => mouseUp;
	}

	public static class RectTransformUtility
	{
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector3 screenPoint, Camera cam)
		{
			var d = screenPoint - rect.position;
			return Math.Abs(d.x) * 2 <= rect.sizeDelta.x && Math.Abs(d.y) * 2 <= rect.sizeDelta.y;
		}
	}

	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();

		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			prefs.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
	}

	public static class Resources
	{
		/// <summary>
		/// An asset that doesn't exist throws from First here, unlike Unity, which returns null.
		/// </summary>
		public static T Load<T>(string path) where T : TextAsset, new()
		{
			var full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			var file = Directory.GetFiles(Path.GetDirectoryName(full), Path.GetFileName(full) + ".*").First();
			return new T { name = Path.GetFileName(path), text = File.ReadAllText(file) };
		}
	}

	public class WWW
	{
		public string error;
		public string text;

		/// <summary>
		/// The request blocks the constructor until it ends or times out, unlike Unity's WWW, which
		/// downloads in the background.
		/// </summary>
		public WWW(string url)
		{
			try
			{
				using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
				text = client.GetStringAsync(url).Result;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}

	public static class JsonUtility
	{
		public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
	}
}
