// Plain stand-in for the Unity engine: the life cycle, messages, coroutines, copies and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static bool building;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static void Reset()
		{
			objects = new List<GameObject>();
			routines = new List<Coroutine>();
			destroyQueue = new List<Object>();
			building = false;
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (c.Name == name && c.GetParameters().Length <= 1) { m = c; break; }
			methods[key] = m;
			return m;
		}

		// Sends a message by name; one that returns IEnumerator runs as a coroutine.
		internal static bool Send(MonoBehaviour b, string name, bool always, params object[] args)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m == null || (!always && !b.go.activeInHierarchy)) return m != null;
			try
			{
				object r = m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
				if (r is IEnumerator) StartRoutine(b, (IEnumerator)r, name);
			}
			catch (TargetInvocationException e) { Host.Fail(e.InnerException); }
			return true;
		}

		internal static void Message(GameObject g, string name, object arg)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour && g.activeInHierarchy) Send((MonoBehaviour)c, name, false, arg);
		}

		internal static void Wake(Behaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				if (b is MonoBehaviour) Send((MonoBehaviour)b, "Awake", false);
			}
			if (b.isEnabled && !b.enableSent && b.go.activeInHierarchy) Enable(b);
		}

		internal static void Enable(Behaviour b)
		{
			b.enableSent = true;
			if (b is MonoBehaviour) Send((MonoBehaviour)b, "OnEnable", false);
		}

		internal static void Disable(Behaviour b)
		{
			if (!b.enableSent) return;
			b.enableSent = false;
			if (b is MonoBehaviour) Send((MonoBehaviour)b, "OnDisable", true);
		}

		static void Tree(GameObject g, List<GameObject> into)
		{
			into.Add(g);
			foreach (Transform c in g.transform.children.ToArray()) if (c.go.active) Tree(c.go, into);
		}

		internal static List<GameObject> All(GameObject g)
		{
			List<GameObject> list = new List<GameObject> { g };
			foreach (Transform c in g.transform.children) list.AddRange(All(c.go));
			return list;
		}

		internal static void ActivationChanged(GameObject g, bool nowActive)
		{
			List<GameObject> tree = new List<GameObject>();
			Tree(g, tree);
			foreach (GameObject o in tree)
				foreach (Component c in o.components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b == null) continue;
					if (nowActive) { if (!building && o.activeInHierarchy) Wake(b); }
					else
					{
						Disable(b);
						foreach (Coroutine r in routines) if (r.owner == b) r.done = true;
					}
				}
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
		{
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogWarning("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine r = new Coroutine { owner = owner, body = body, name = name };
			routines.Add(r);
			Advance(r);
			return r;
		}

		static void Advance(Coroutine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Host.Fail(e); more = false; }
			if (!more || r.done) { r.done = true; return; }
			object cur = r.body.Current;
			r.frame = Time.frameCount;
			// Any other yield, including a nested coroutine, resumes on the next frame, while
			// Unity waits for a nested coroutine to finish.
			r.timed = cur is WaitForSeconds;
			r.endOfFrame = cur is WaitForEndOfFrame;
			if (r.timed) r.resumeAt = Time.now + ((WaitForSeconds)cur).seconds;
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (Coroutine r in routines.ToArray())
			{
				if (r.done || r.endOfFrame != endOfFrame) continue;
				if (!endOfFrame && r.frame >= Time.frameCount) continue;
				if (r.timed && (Time.timeScale <= 0f || Time.now < r.resumeAt - 1e-6)) continue;
				Advance(r);
			}
			routines.RemoveAll(r => r.done);
		}

		static List<Behaviour> Live()
		{
			List<Behaviour> list = new List<Behaviour>();
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy)
					foreach (Component c in g.components) if (c is Behaviour && ((Behaviour)c).isEnabled) list.Add((Behaviour)c);
			return list;
		}

		static void Call(string message)
		{
			foreach (Behaviour b in Live())
				if (b.started && b.isEnabled && b.go.activeInHierarchy && b is MonoBehaviour) Send((MonoBehaviour)b, message, false);
		}

		// Wakes every active object of a scene once the whole scene stands.
		internal static void WakeAll()
		{
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToArray()) if (c is Behaviour && g.activeInHierarchy) Wake((Behaviour)c);
		}

		internal static void Step()
		{
			Application.SwitchIfAsked();
			Time.Advance();
			Application.Progress();
			for (int pass = 0; pass < 10; pass++)
			{
				List<Behaviour> fresh = Live().FindAll(b => b.awoken && !b.started);
				if (fresh.Count == 0) break;
				foreach (Behaviour b in fresh)
				{
					if (b.started || !b.isEnabled || !b.go.activeInHierarchy) continue;
					b.started = true;
					if (b is MonoBehaviour) Send((MonoBehaviour)b, "Start", false);
				}
			}
			// Step never sends FixedUpdate, and physics runs once per Step, where Unity may run
			// FixedUpdate and physics several times in a frame or not at all.
			Physics.Simulate();
			Input.SendMouse();
			Call("Update");
			RunRoutines(false);
			Call("LateUpdate");
			GUI.labels.Clear();
			Call("OnGUI");
			RunRoutines(true);
			DestroyQueued();
			Input.EndFrame();
		}

		static void DestroyQueued()
		{
			// Neither a destroyed GameObject nor a destroyed component gets OnDestroy here, unlike
			// Unity.
			foreach (Object o in destroyQueue.ToArray())
			{
				GameObject g = o as GameObject;
				if (g != null)
				{
					if (g.activeInHierarchy) ActivationChanged(g, false);
					foreach (GameObject d in All(g)) { d.destroyed = true; objects.Remove(d); }
					if (g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform);
				}
				else if (o is Component && !(o is Transform))
				{
					Component c = (Component)o;
					if (c is Behaviour) Disable((Behaviour)c);
					foreach (Coroutine r in routines) if (r.owner == c) r.done = true;
					c.destroyed = true;
					c.go.components.Remove(c);
				}
			}
			destroyQueue.Clear();
		}

		// Copies a tree: fields are copied, references into the copied tree point at the copies.
		internal static GameObject Copy(GameObject src, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool wasBuilding = building;
			building = true;
			GameObject copy = CopyTree(src, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			building = wasBuilding;
			if (copy.activeInHierarchy) ActivationChanged(copy, true);
			return copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name);
			dst.tag = src.tag;
			dst.active = src.active;
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.transform.parentT = parent;
			if (parent != null) parent.children.Add(dst.transform);
			dst.transform.localPos = src.transform.localPos;
			dst.transform.localRot = src.transform.localRot;
			dst.transform.localScl = src.transform.localScl;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = dst.Attach(c.GetType());
				if (c is Behaviour) ((Behaviour)n).isEnabled = ((Behaviour)c).isEnabled;
				map[c] = n;
			}
			foreach (Transform child in src.transform.children) CopyTree(child.go, dst.transform, map);
			return dst;
		}

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
		{
			// Every instance field is copied, private non-serialized ones too. Lists, and arrays
			// of non-Object values, are shared with the original, and lists of Objects still point
			// at the originals. Unity's Instantiate copies only serialized fields and gives the
			// copy its own lists and arrays.
			for (Type t = src.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(dst, Remap(f.GetValue(src), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object n;
			if (o != null && map.TryGetValue(o, out n)) return n;
			if (value is Material) return new Material { color = ((Material)value).color };
			Array a = value as Array;
			if (a != null && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}
}
