// Stand-in for the Unity engine: the built-in components, physics, input, GUI, audio and the
// application services, only the members that the scripts and the host use. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// Box colliders only, aligned with the world axes around their object.
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = Vector3.one;

		internal bool Overlaps(Collider other)
		{
			// Object scale is ignored here; Unity multiplies a BoxCollider's size by it.
			Vector3 distance = transform.position - other.transform.position;
			for (int axis = 0; axis < 3; axis++)
				if (Math.Abs(distance[axis]) > (size[axis] + other.size[axis]) / 2)
					return false;
			return true;
		}

		// The distance along the ray to the box, when the ray starts outside it.
		internal bool Hit(Ray ray, out float distance)
		{
			float near = float.MinValue, far = float.MaxValue;
			Vector3 offset = ray.origin - transform.position;
			for (int axis = 0; axis < 3; axis++)
			{
				float half = size[axis] / 2, d = ray.direction[axis], o = offset[axis];
				if (Math.Abs(d) < 1e-9f)
				{
					if (Math.Abs(o) > half)
						far = -1;
					continue;
				}
				near = Math.Max(near, Math.Min((-half - o) / d, (half - o) / d));
				far = Math.Min(far, Math.Max((-half - o) / d, (half - o) / d));
			}
			distance = near;
			return near <= far && near >= 0;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public static class Physics
	{
		internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider collider1, Collider collider2) => ignored.Add((collider1, collider2));

		public static bool GetIgnoreCollision(Collider collider1, Collider collider2) =>
			ignored.Contains((collider1, collider2)) || ignored.Contains((collider2, collider1));

		// The nearest collider that isn't a trigger (triggers sit on the Ignore Raycast layer here).
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			foreach (Collider c in Engine.Colliders())
				if (!c.isTrigger && c.Hit(ray, out float distance) && (hitInfo.collider == null || distance < hitInfo.distance))
					hitInfo = new RaycastHit { collider = c, distance = distance, point = ray.GetPoint(distance) };
			return hitInfo.collider != null;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Writable and fixed at 800 by 480 here; Unity's are read-only and come from the display.
		/// </summary>
		public static int width = 800, height = 480;
	}

	// A plain perspective projection along the camera's forward axis.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main =>
			Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");

		float focal => (float)(Screen.height / 2f / Math.Tan(fieldOfView * Mathf.Deg2Rad / 2));

		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position,
			transform.rotation * new Vector3((position.x - Screen.width / 2f) / focal, (position.y - Screen.height / 2f) / focal, 1));

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(local.x / local.z * focal + Screen.width / 2f, local.y / local.z * focal + Screen.height / 2f, local.z);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop, as no clip ever ends here; in Unity it turns false when
		/// the clip finishes.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => isPlaying = true;
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
	}

	public class Animation : Behaviour, IEnumerable
	{
		public List<AnimationState> states = new List<AnimationState>();
		string playing;

		public AnimationState this[string name] => states.Find(s => s.name == name);

		public void AddClip(string name) => states.Add(new AnimationState { name = name });

		public bool Play() => Play(states[0].name);

		public bool Play(string animation)
		{
			if (this[animation] == null)
				return false;
			playing = animation;
			return true;
		}

		public void Stop() => playing = null;

		/// <summary>
		/// A clip counts as playing until Stop or another Play, as no animation time passes; in
		/// Unity a clip that doesn't loop stops at its end.
		/// </summary>
		public bool IsPlaying(string name) => playing == name;

		public IEnumerator GetEnumerator() => states.GetEnumerator();
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class ParticleEmitter : Component
	{
		public float minSize, maxSize, angularVelocity, rndAngularVelocity;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
	}

	public class GUIElement : Behaviour
	{
		// Screen pixels, from the bottom left.
		public Rect pixelInset;

		/// <summary>
		/// Only the pixel inset counts; in Unity the object's position also places the element on
		/// screen.
		/// </summary>
		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class GUIText : GUIElement
	{
		public string text = "";
	}

	public class GUITexture : GUIElement
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		public static GUISkin skin;
		internal static bool inOnGUI;

		// GUI rects count from the top left; true in OnGUI when the mouse is released inside.
		public static bool Button(Rect position, Texture image) =>
			inOnGUI && Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}

	public enum KeyCode { None, Space, UpArrow, DownArrow }

	public struct Touch
	{
		public Vector2 position;
	}

	// The host sets the input for the coming frame; the frame clears it, but for the held buttons.
	public static class Input
	{
		public static Vector3 mousePosition;
		static readonly HashSet<int> held = new HashSet<int>(), down = new HashSet<int>(), up = new HashSet<int>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly List<Touch> touches = new List<Touch>();

		public static bool GetMouseButton(int button) => held.Contains(button);
		public static bool GetMouseButtonDown(int button) => down.Contains(button);
		public static bool GetMouseButtonUp(int button) => up.Contains(button);
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static bool GetKeyDown(string name) => keys.Any(k => k.ToString().ToLowerInvariant() == name);
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];

		public static void MouseDown(Vector3 position)
		{
			mousePosition = position;
			held.Add(0);
			down.Add(0);
		}

		public static void MouseUp(Vector3 position)
		{
			mousePosition = position;
			held.Remove(0);
			up.Add(0);
		}

		public static void KeyDown(KeyCode key) => keys.Add(key);

		public static void AddTouch(Vector2 position) => touches.Add(new Touch { position = position });

		internal static void EndFrame(bool all)
		{
			if (all)
				held.Clear();
			down.Clear();
			up.Clear();
			keys.Clear();
			touches.Clear();
		}
	}

	// Records what would leave the game: no browser, no scene files.
	public static class Application
	{
		public static string loadedLevelName { get; private set; }
		public static string openedURL { get; private set; }
		public static bool quitRequested { get; private set; }

		/// <summary>
		/// Only records the name: the current objects stay and no scene is built, unlike Unity.
		/// </summary>
		public static void LoadLevel(string name) => loadedLevelName = name;
		public static void OpenURL(string url) => openedURL = url;
		public static void Quit() => quitRequested = true;
	}

	// Kept in a file, one key=value a line, so that a saved value outlives the process.
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", "PlayerPrefs.txt");

		static Dictionary<string, string> Load() => File.Exists(path)
			? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0) => Load().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;

		/// <summary>
		/// Writes the file on every call; Unity holds changes in memory until PlayerPrefs.Save or a
		/// normal quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> prefs = Load();
			prefs[key] = value.ToString();
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}
