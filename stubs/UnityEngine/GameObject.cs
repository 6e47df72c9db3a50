// Stand-in for the Unity 4 engine (UnityEngine): scene objects and their components, with only the
// members that src/ and example/ call. Nothing is rendered or animated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class GameObject : Object {
		private bool active = true;
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active = value;
		}

		// Only active objects are found.
		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// A script added to an active object wakes at once.
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy) {
				SendMessage("Awake", component);
				SendMessage("OnEnable", component);
			}
			return component;
		}

		public void SendMessage(string methodName) {
			foreach (Component component in components.ToArray()) SendMessage(methodName, component);
		}

		// Calls the script's method of that name, private or in a base class, as Unity does.
		internal static void SendMessage(string methodName, Component component) {
			for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType) {
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (method != null) {
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 localScale = Vector3.one;
		public Vector3 position;
		public Transform parent;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		// Runs to the first yield now; Engine resumes it each frame after Update.
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) coroutines.Add(routine);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Animator : Component {
		// Animations are not played here.
		public void SetBool(string name, bool value) {
		}
	}

	public class AudioClip : Object {
	}
}
