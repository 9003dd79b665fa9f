// Stand-in for the Unity engine: objects, components, scripts and coroutines, run the way Unity runs
// them, with only the members that the scripts and the host (example/, tests/) use. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum Space { World, Self }

	public class Object
	{
		public string name;

		internal virtual bool alive => true;

		// A destroyed object tests false, as in Unity.
		public static implicit operator bool(Object o) => o != null && o.alive;

		/// <summary>
		/// Takes only a GameObject here; Unity also clones the object of a component passed in and
		/// returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original) => Engine.Clone((GameObject)original);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Engine.Clone((GameObject)original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// Only a GameObject can be destroyed here; in Unity a component passed in is removed from
		/// its object.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => Engine.destroys.Add(((GameObject)obj, Time.time + t));

		public static Object[] FindObjectsOfType(Type type) =>
			Engine.Live().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		internal override bool alive => !destroyed;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		// Prefabs and their children are kept out of the scene.
		internal bool inScene => !destroyed && (transform.parent == null ? !prefab : transform.parent.gameObject.inScene);

		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Collider collider => GetComponent<Collider>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
		public Animation animation => GetComponent<Animation>();
		public Renderer renderer => GetComponent<Renderer>();

		/// <summary>
		/// Matches the whole name only; Unity also takes a path of parent and child names joined by
		/// slashes.
		/// </summary>
		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		public Component AddComponent(Type type)
		{
			// No Awake or OnEnable is called here, unlike Unity, which calls them as the component
			// is added; Start runs on the next Engine.Frame.
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			// A missing receiver throws here; Unity only logs an error.
			if (!Engine.Send(this, methodName) && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException(name, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool alive => gameObject.alive;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => gameObject.audio;
		public GUIText guiText => gameObject.guiText;
		public GUITexture guiTexture => gameObject.guiTexture;
		public Collider collider => gameObject.collider;
		public ParticleEmitter particleEmitter => gameObject.particleEmitter;
		public Animation animation => gameObject.animation;
		public Renderer renderer => gameObject.renderer;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// Parent scale plays no part here; in Unity a parent's scale also stretches the
			// child's local position.
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		// Keeps the world position and rotation, as Unity does.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
			position += relativeTo == Space.World ? translation : rotation * translation;

		public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles);

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.sqrMagnitude > 0)
				rotation = Quaternion.LookRotation(direction);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float until;
		internal int frame;
		internal bool done;

		internal void Step()
		{
			if (!routine.MoveNext())
			{
				done = true;
				Engine.coroutines.Remove(this);
				return;
			}
			wait = routine.Current;
			frame = Engine.frame;
			if (wait is WaitForSeconds w)
				until = Time.time + w.seconds;
		}

		// null waits for the next frame, WaitForSeconds for game time, a Coroutine for its end.
		internal bool Ready() => frame < Engine.frame &&
			(wait is WaitForSeconds ? Time.time >= until - 1e-4f : !(wait is Coroutine inner) || inner.done);
	}
}
