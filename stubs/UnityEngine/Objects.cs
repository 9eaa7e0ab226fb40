// Plain stand-in for the Unity engine: objects, game objects, components, transforms and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Game objects hold their components, Transform first, and register with Engine when built;
	/// waking, messages, coroutines and copying go through Engine, and each Transform chains to its
	/// parent to turn local values into world ones.
	/// </summary>
	public class Object
	{
		string objName = "";
		/// <summary>
		/// Unity overloads == so that a destroyed object compares equal to null; this stub declares
		/// no such operator, so a reference to a destroyed object stays non-null and only this flag
		/// marks it.
		/// </summary>
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// A game object or component goes at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.destroyQueue.Add(obj);
		}

		// Copies the object with its children and components, places it and wakes it if active.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Engine.Copy(src, position, rotation);
			return original is GameObject ? (Object)copy : copy.GetComponent(original.GetType());
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool prefab;
		readonly Transform trans;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			trans = new Transform();
			trans.go = this;
			components.Add(trans);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return trans; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !prefab && !destroyed && (trans.parentT == null || trans.parentT.go.activeInHierarchy); }
		}

		/// <summary>
		/// Unity reports an error for a tag that is not defined, where this stub simply compares
		/// the strings.
		/// </summary>
		public bool CompareTag(string t) { return tag == t; }

		public void SetActive(bool value)
		{
			if (value == active) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
			Component c = Attach(type);
			if (!Engine.building && activeInHierarchy && c is Behaviour) Engine.Wake((Behaviour)c);
			return c;
		}

		internal Component Attach(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T) found.Add((T)(object)c);
			return found.ToArray();
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public void SendMessage(string methodName)
		{
			if (!activeInHierarchy) return;
			bool found = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) found |= Engine.Send((MonoBehaviour)c, methodName, true);
			if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		// Active objects only.
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.objects) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string t) { return go.tag == t; }
		public T GetComponent<T>() { return go.GetComponent<T>(); }

		// On the object and its active children.
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			foreach (GameObject g in Engine.All(go)) if (g.activeInHierarchy) found.AddRange(g.GetComponents<T>());
			return found.ToArray();
		}

		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public AudioSource audio { get { return go.audio; } }
		public Camera camera { get { return go.camera; } }
		public Collider collider { get { return go.collider; } }
	}

	public class Transform : Component
	{
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		internal Vector3 localScl = Vector3.one;
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }
		public Vector3 lossyScale { get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); } }

		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.TransformPoint(localPos); }
			set { localPos = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		// Setting the parent keeps the world position, rotation and scale.
		public Transform parent
		{
			get { return parentT; }
			set
			{
				if (value == parentT) return;
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
				localScl = Divide(s, parentT == null ? Vector3.one : parentT.lossyScale);
			}
		}

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			return Divide(Quaternion.Inverse(rotation) * (p - position), lossyScale);
		}

		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		// In the object's own axes.
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(Vector3 eulerAngles) { localRot = localRot * Quaternion.Euler(eulerAngles); }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true, awoken, started, enableSent;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				if (!awoken || !go.activeInHierarchy) return;
				if (value) Engine.Enable(this); else Engine.Disable(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine, null); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			// Unity logs an error and starts nothing for an inactive object; this stub still hands
			// Engine.StartRoutine a record under the name, with no body and without invoking the
			// method.
			if (!go.activeInHierarchy) return Engine.StartRoutine(this, null, methodName);
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
			return Engine.StartRoutine(this, (IEnumerator)m.Invoke(this, args), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine r in Engine.routines) if (r.owner == this && r.name == methodName) r.done = true;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator body;
		internal double resumeAt;
		internal bool timed, endOfFrame, done;
		internal int frame;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		/// <summary>
		/// Only the one-type constructor and field; Unity also offers forms taking two or three
		/// types.
		/// </summary>
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public sealed class ExecuteInEditMode : Attribute { }

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
