// Stand-in of the Unity engine: the host's frame loop, time, touches, camera rays and physics raycasts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's part: runs one frame of the scene, or empties it.</summary>
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static int frameCount;
		static GameObject hover, pressed;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Empties the scene and resets Time and Input.</summary>
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			destroys.Clear();
			loads.Clear();
			frameCount = 0;
			Input.touches = new Touch[0];
			hover = pressed = null;
			Application.loadedLevelName = "";
		}

		/// <summary>Runs one frame, 1/60 s of game time, with that frame's touches.</summary>
		public static void Frame(params Touch[] touches)
		{
			frameCount++;
			// A finger is numbered by its place in the frame's list.
			for (int i = 0; i < touches.Length; i++) touches[i].fingerId = i;
			Input.touches = touches;
			foreach (AsyncOperation load in loads.ToList()) load.Advance();
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.Live && !b.started))
			{
				behaviour.started = true;
				if (Call(behaviour, "Start") is IEnumerator routine) behaviour.StartCoroutine(routine);
			}
			Send(behaviours, "FixedUpdate");
			Pointer();
			Send(behaviours, "Update");
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				if (coroutine.owner.destroyed || coroutine.owner.gameObject.destroyed) coroutine.done = true;
				else if (coroutine.Ready()) coroutine.Step();
			}
			coroutines.RemoveAll(c => c.done);
			Send(behaviours, "OnGUI");
			foreach (var due in destroys.Where(d => d.time <= Time.time + 1e-4f).ToList())
			{
				destroys.Remove(due);
				Remove(due.target);
			}
		}

		/// <summary>The pointer is touch 0, as on a phone.</summary>
		static void Pointer()
		{
			Camera camera = Camera.main;
			if (Input.touchCount == 0 || camera == null) return;
			Touch touch = Input.GetTouch(0);
			RaycastHit hit;
			GameObject over = Physics.Raycast(camera.ScreenPointToRay(touch.position), out hit) ? hit.transform.gameObject : null;
			if (over != hover)
			{
				if (hover != null) Send(hover, "OnMouseExit");
				if (over != null) Send(over, "OnMouseEnter");
				hover = over;
			}
			if (touch.phase == TouchPhase.Began && over != null)
			{
				pressed = over;
				Send(over, "OnMouseDown");
			}
			else if ((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && pressed != null)
			{
				Send(pressed, "OnMouseUp");
				pressed = null;
			}
		}

		static void Send(GameObject target, string message) => Send(target.components.OfType<MonoBehaviour>().ToList(), message);

		static void Send(List<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.started && behaviour.Live) Call(behaviour, message);
		}

		/// <summary>Calls the script's method of that name, public or not, with no arguments.</summary>
		static object Call(MonoBehaviour behaviour, string message)
		{
			Type type = behaviour.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
				messages[(type, message)] = method;
			}
			return method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void Remove(Object target)
		{
			target.destroyed = true;
			if (target is Component component) component.gameObject.components.Remove(component);
			else if (objects.Remove((GameObject)target))
				foreach (GameObject child in objects.Where(o => o.transform.parent?.gameObject == target).ToList()) Remove(child);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 1/60 s here; in Unity, deltaTime is the measured length of the last frame.
		/// </summary>
		public static float deltaTime => 1f / 60;
		public static float time => Host.frameCount / 60f;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		/// <summary>
		/// In Unity a finger keeps its fingerId for the whole touch; here Host.Frame sets it to the
		/// touch's index in each frame's list.
		/// </summary>
		public int fingerId { get; internal set; }
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	/// <summary>An orthographic camera: one world unit a screen pixel, looking along +Z.</summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// Unlike Unity, which returns the first enabled camera tagged MainCamera, this takes the
		/// first enabled Camera on an active object and ignores tags.
		/// </summary>
		public static Camera main => Host.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
	}

	/// <summary>An axis-aligned box of size, centred on its object's position.</summary>
	public class BoxCollider : Component
	{
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		/// <summary>The nearest box collider of an active object that the ray passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			float best = float.PositiveInfinity;
			foreach (GameObject o in Host.objects.Where(o => o.activeInHierarchy))
			{
				BoxCollider box = o.GetComponent<BoxCollider>();
				if (box == null) continue;
				// near starts at 0, so a ray that starts inside a box hits it, whereas Unity's
				// Physics.Raycast does not detect colliders that contain the ray's origin; only
				// BoxColliders are tested, and their object's rotation and scale are ignored.
				float near = 0, far = float.PositiveInfinity;
				float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, dir = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] centre = { o.transform.position.x, o.transform.position.y, o.transform.position.z }, half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
				for (int i = 0; i < 3 && near <= far; i++)
				{
					if (dir[i] == 0)
					{
						if (Math.Abs(origin[i] - centre[i]) > half[i]) near = float.PositiveInfinity;
						continue;
					}
					float a = (centre[i] - half[i] - origin[i]) / dir[i], b = (centre[i] + half[i] - origin[i]) / dir[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near <= far && near < best)
				{
					best = near;
					hitInfo = new RaycastHit { transform = o.transform };
				}
			}
			return hitInfo.transform != null;
		}
	}
}
