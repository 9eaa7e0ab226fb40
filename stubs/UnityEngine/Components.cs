// Plain stand-in for the Unity engine: camera, animator, audio, text, renderers, rigidbodies, colliders and plain physics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Orthographic only.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		// The active camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.objects)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.camera != null && g.camera.enabled) return g.camera;
				return null;
			}
		}

		void View(out float px, out float py, out float pw, out float ph, out float halfW)
		{
			px = rect.x * Screen.width;
			py = rect.y * Screen.height;
			pw = rect.width * Screen.width;
			ph = rect.height * Screen.height;
			halfW = orthographicSize * (ph == 0 ? 1f : pw / ph);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float px, py, pw, ph, halfW;
			View(out px, out py, out pw, out ph, out halfW);
			Vector3 local = new Vector3(((position.x - px) / pw * 2f - 1f) * halfW, ((position.y - py) / ph * 2f - 1f) * orthographicSize, 0f);
			return new Ray(transform.position + transform.rotation * local, transform.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float px, py, pw, ph, halfW;
			View(out px, out py, out pw, out ph, out halfW);
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(px + (local.x / halfW + 1f) / 2f * pw, py + (local.y / orthographicSize + 1f) / 2f * ph, local.z);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly HashSet<string> triggers = new HashSet<string>();
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();

		public void SetBool(string name, bool value) { bools[name] = value; }

		// A trigger that was set reads true once.
		public bool GetBool(string name)
		{
			bool v;
			return triggers.Remove(name) || (bools.TryGetValue(name, out v) && v);
		}

		public void SetTrigger(string name) { triggers.Add(name); }
		public void SetLayerWeight(int layerIndex, float weight) { weights[layerIndex] = weight; }

		public float GetLayerWeight(int layerIndex)
		{
			float w;
			return weights.TryGetValue(layerIndex, out w) ? w : layerIndex == 0 ? 1f : 0f;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		float vol = 1f;

		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
		/// <summary>
		/// Play only sets isPlaying, so no clip is read and no sound is made, while Unity plays the
		/// clip.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	// A Material each.
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer { }

	public class MeshRenderer : Renderer { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public float mass = 1f;

		// One 50 Hz physics step of the force.
		public void AddForce(Vector3 force) { velocity += force / mass * 0.02f; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		// An axis-aligned box from the world position and |scale|.
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			s = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
			Vector3 c = transform.position + Vector3.Scale(center, transform.lossyScale);
			Vector3 half = Vector3.Scale(size, s) / 2f;
			min = c - half;
			max = c + half;
		}

		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		const float Touching = 0.01f;
		static Dictionary<Tuple<BoxCollider, BoxCollider>, bool> contacts = new Dictionary<Tuple<BoxCollider, BoxCollider>, bool>();

		internal static void Reset() { contacts = new Dictionary<Tuple<BoxCollider, BoxCollider>, bool>(); }

		static List<BoxCollider> Colliders()
		{
			List<BoxCollider> list = new List<BoxCollider>();
			foreach (GameObject g in Engine.objects)
				foreach (Component c in g.components) if (c is BoxCollider && ((BoxCollider)c).Live) list.Add((BoxCollider)c);
			return list;
		}

		static Rigidbody Body(Component c)
		{
			for (Transform t = c.transform; t != null; t = t.parentT)
				if (t.gameObject.rigidbody != null) return t.gameObject.rigidbody;
			return null;
		}

		static bool Overlap(BoxCollider a, BoxCollider b, float slack)
		{
			Vector3 amin, amax, bmin, bmax;
			a.Bounds(out amin, out amax);
			b.Bounds(out bmin, out bmax);
			for (int i = 0; i < 3; i++)
				if (amin[i] > bmax[i] + slack || bmin[i] > amax[i] + slack) return false;
			return true;
		}

		// Nearest enabled BoxCollider on the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = distance;
			foreach (BoxCollider c in Colliders())
			{
				Vector3 min, max;
				c.Bounds(out min, out max);
				// With near starting at 0, a box that holds the ray's origin counts as hit at
				// distance 0, while Unity's Raycast skips colliders the ray starts inside.
				float near = 0f, far = best;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (Math.Abs(ray.direction[i]) < 1e-8f) { miss = ray.origin[i] < min[i] || ray.origin[i] > max[i]; continue; }
					float t1 = (min[i] - ray.origin[i]) / ray.direction[i], t2 = (max[i] - ray.origin[i]) / ray.direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					miss = near > far;
				}
				if (miss || (hitInfo.collider != null && near >= best)) continue;
				best = near;
				// Only collider is filled in; point, normal and distance keep their defaults,
				// unlike Unity.
				hitInfo = new RaycastHit { collider = c };
			}
			return hitInfo.collider != null;
		}

		internal static void Simulate()
		{
			// This runs once per Step with the frame's deltaTime rather than a fixed timestep.
			// Only boxes without a rigidbody stop a body, so two rigidbodies pass through each
			// other, while Unity keeps them apart.
			float dt = Time.deltaTime;
			List<BoxCollider> all = Colliders();
			foreach (GameObject g in Engine.objects.ToArray())
			{
				Rigidbody rb = g.rigidbody;
				if (rb == null || !g.activeInHierarchy || dt == 0f) continue;
				if (rb.useGravity) rb.velocity += new Vector3(0f, -9.81f * dt, 0f);
				BoxCollider own = g.GetComponent<BoxCollider>();
				for (int axis = 0; axis < 3; axis++)
				{
					Vector3 move = Vector3.zero;
					move[axis] = rb.velocity[axis] * dt;
					if (move[axis] == 0f) continue;
					List<BoxCollider> before = own == null || own.isTrigger || !own.Live ? null : all.FindAll(s => Overlap(own, s, -1e-4f));
					g.transform.position += move;
					if (before == null) continue;
					// A body that moves into a solid box with no rigidbody stops on its face.
					foreach (BoxCollider s in all)
					{
						if (s.isTrigger || s.gameObject == g || Body(s) != null || before.Contains(s) || !Overlap(own, s, -1e-4f)) continue;
						Vector3 omin, omax, smin, smax;
						own.Bounds(out omin, out omax);
						s.Bounds(out smin, out smax);
						Vector3 push = Vector3.zero;
						push[axis] = move[axis] > 0 ? smin[axis] - omax[axis] : smax[axis] - omin[axis];
						g.transform.position += push;
						Vector3 v = rb.velocity;
						v[axis] = 0f;
						rb.velocity = v;
					}
				}
			}
			Contacts(Colliders());
		}

		// Enter, stay and exit to both objects of a pair that overlaps.
		static void Contacts(List<BoxCollider> all)
		{
			Dictionary<Tuple<BoxCollider, BoxCollider>, bool> now = new Dictionary<Tuple<BoxCollider, BoxCollider>, bool>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					BoxCollider a = all[i], b = all[j];
					// Any two overlapping live boxes get messages even with no rigidbody on
					// either, while Unity needs a rigidbody on at least one.
					if (a.gameObject == b.gameObject || !Overlap(a, b, Touching)) continue;
					Rigidbody ra = Body(a);
					if (ra != null && ra == Body(b)) continue;
					now[Tuple.Create(a, b)] = a.isTrigger || b.isTrigger;
				}
			foreach (KeyValuePair<Tuple<BoxCollider, BoxCollider>, bool> p in now)
			{
				bool seen = contacts.ContainsKey(p.Key);
				if (p.Value) Pair(p.Key, seen ? "OnTriggerStay" : "OnTriggerEnter", true);
				else if (!seen) Pair(p.Key, "OnCollisionEnter", false);
			}
			foreach (KeyValuePair<Tuple<BoxCollider, BoxCollider>, bool> p in contacts)
				if (!now.ContainsKey(p.Key) && p.Key.Item1.Live && p.Key.Item2.Live)
					Pair(p.Key, p.Value ? "OnTriggerExit" : "OnCollisionExit", p.Value);
			contacts = now;
		}

		static void Pair(Tuple<BoxCollider, BoxCollider> p, string message, bool trigger)
		{
			if (!p.Item1.Live || !p.Item2.Live) return;
			Engine.Message(p.Item1.gameObject, message, trigger ? (object)p.Item2 : new Collision { collider = p.Item2 });
			Engine.Message(p.Item2.gameObject, message, trigger ? (object)p.Item1 : new Collision { collider = p.Item1 });
		}
	}
}
