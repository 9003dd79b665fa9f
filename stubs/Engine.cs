// Stand-in for the Unity engine: the host's part of it. The scene's objects and the frame loop that
// calls the scripts (Start, Update, coroutines, triggers, OnMouseDown, OnGUI, then the destroys), as
// Unity's player loop does. The host (example/, tests/) builds objects and steps frames with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(GameObject obj, float time)> destroys = new List<(GameObject, float)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frame;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		// Active objects of the scene.
		internal static List<GameObject> Live() => objects.Where(g => g.inScene && g.activeInHierarchy).ToList();

		internal static List<Collider> Colliders() =>
			Live().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();

		static List<MonoBehaviour> Scripts() =>
			Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

		// Keeps an object out of the scene, as a prefab: Find doesn't see it and its scripts don't run.
		public static GameObject Prefab(GameObject root)
		{
			root.prefab = true;
			return root;
		}

		// Removes every object at once, as loading another scene does.
		public static void Clear()
		{
			foreach (GameObject g in objects)
				g.destroyed = true;
			objects.Clear();
			destroys.Clear();
			coroutines.Clear();
			started.Clear();
			touching.Clear();
			Physics.ignored.Clear();
			Input.EndFrame(true);
		}

		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / deltaTime); i > 0; i--)
				Frame(deltaTime);
		}

		public static void Frame(float deltaTime = 0.02f)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour script in Scripts())
				if (started.Add(script))
					Call(script, "Start");
			foreach (MonoBehaviour script in Scripts())
				if (started.Contains(script))
					Call(script, "Update");
			foreach (Coroutine coroutine in coroutines.ToList())
				if (coroutine.Ready() && coroutines.Contains(coroutine))
					coroutine.Step();
			Triggers();
			if (Input.GetMouseButtonDown(0) && Camera.main && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
				Send(hit.collider.gameObject, "OnMouseDown");
			GUI.inOnGUI = true;
			foreach (MonoBehaviour script in Scripts())
				Call(script, "OnGUI");
			GUI.inOnGUI = false;
			foreach (var destroy in destroys.Where(d => d.time <= Time.time + 1e-4f).ToList())
			{
				destroys.Remove(destroy);
				Kill(destroy.obj);
			}
			Input.EndFrame(false);
		}

		// OnTriggerEnter and OnTriggerExit, to both objects, when a collider starts or stops
		// overlapping a trigger.
		static void Triggers()
		{
			List<Collider> colliders = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			foreach (Collider trigger in colliders.Where(c => c.isTrigger))
				foreach (Collider other in colliders.Where(c => !c.isTrigger && c.Overlaps(trigger) && !Physics.GetIgnoreCollision(c, trigger)))
					now.Add((trigger, other));
			foreach (var (trigger, other) in now.Except(touching).ToList())
			{
				Send(trigger.gameObject, "OnTriggerEnter", other);
				Send(other.gameObject, "OnTriggerEnter", trigger);
			}
			foreach (var (trigger, other) in touching.Except(now).Where(p => p.Item1 && p.Item2).ToList())
			{
				Send(trigger.gameObject, "OnTriggerExit", other);
				Send(other.gameObject, "OnTriggerExit", trigger);
			}
			touching = now;
		}

		// Calls the method on each script of the object; true if any has it.
		internal static bool Send(GameObject target, string name, params object[] args)
		{
			bool received = false;
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
				received |= Call(script, name, args);
			return received;
		}

		static void Kill(GameObject g)
		{
			if (g.destroyed)
				return;
			g.destroyed = true;
			foreach (Transform child in g.transform.children.ToList())
				Kill(child.gameObject);
			g.transform.parent?.children.Remove(g.transform);
			objects.Remove(g);
			coroutines.RemoveAll(c => c.owner.gameObject == g);
		}

		// Calls a script's method by name, private ones too; an IEnumerator result runs as a coroutine.
		internal static bool Call(MonoBehaviour script, string name, params object[] args)
		{
			var key = (script.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
			if (method == null)
				return false;
			if (method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				script.StartCoroutine(routine);
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		// Copies an object with its children and its components' field values; references to objects
		// inside the copy point at their copies.
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject root = Copy(original, null, map);
			root.name = original.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component from && !(from is Transform))
					CopyFields(from, (Component)pair.Value, map);
			return root;
		}

		static GameObject Copy(GameObject from, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject to = new GameObject(from.name) { tag = from.tag, active = from.active };
			map[from] = to;
			map[from.transform] = to.transform;
			to.transform.parent = parent;
			to.transform.localPosition = from.transform.localPosition;
			to.transform.localRotation = from.transform.localRotation;
			to.transform.localScale = from.transform.localScale;
			foreach (Component component in from.components)
				map[component] = to.AddComponent(component.GetType());
			foreach (Transform child in from.transform.children)
				Copy(child.gameObject, to.transform, map);
			return to;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(from);
					field.SetValue(to, value is Object o && map.TryGetValue(o, out Object copy) ? copy : value);
				}
			if (to is Animation animation)
				animation.states = animation.states.ConvertAll(s => new AnimationState { name = s.name, speed = s.speed });
		}
	}
}
