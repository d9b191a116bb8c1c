// Stand-in for Unity 4's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only what the game's scripts call; Engine runs them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Clones a GameObject, or a component's GameObject, with its components and children;
		/// references inside the copied hierarchy point at the copies. Returns the same kind.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object> ();
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = Copy (source, map);
			foreach (Component copy in map.Values.OfType<Component> ().ToList ()) {
				for (System.Type type = copy.GetType (); type != typeof (Object); type = type.BaseType) {
					foreach (var field in type.GetFields (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)) {
						if (field.GetValue (copy) is Object value && map.TryGetValue (value, out Object mapped)) {
							field.SetValue (copy, mapped);
						}
					}
				}
			}
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Enter (clone);
			return map [original];
		}

		static GameObject Copy (GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject (source.name, false) { tag = source.tag, layer = source.layer, active = source.active };
			map [source] = copy;
			map [source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component component in source.components.Where (c => !(c is Transform))) {
				// MemberwiseClone copies every field, private ones included, and the clone shares
				// arrays and lists with the original, since Instantiate remaps only fields that
				// hold an Object directly; Unity copies only serialized fields and gives the clone
				// its own arrays with their references remapped.
				var clone = (Component)component.MemberwiseClone ();
				if (clone is MonoBehaviour behaviour) {
					behaviour.awoken = behaviour.started = false;
				}
				copy.components.Add (clone);
				map [component] = clone;
			}
			foreach (Transform child in source.transform.children) {
				Copy (child.gameObject, map).transform.Attach (copy.transform);
			}
			return copy;
		}

		public static void Destroy (Object obj, float t = 0)
		{
			Engine.doomed.Add ((obj, Time.time + t));
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool active = true;
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws for a tag not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			if (inScene) {
				Engine.objects.Add (this);
			}
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			active = value;
			Engine.Awake (this);
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			Engine.Awake (this);
			return component;
		}

		public static GameObject Find (string name) => Engine.Live ().FirstOrDefault (g => g.name == name);

		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.Live ().Where (g => g.tag == tag).ToArray ();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Animation animation => GetComponent<Animation> ();
		public AudioSource audio => GetComponent<AudioSource> ();
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print (object message)
		{
			Engine.Output (message?.ToString ());
		}

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, -1);
		}

		/// <summary>A negative rate calls once.</summary>
		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.timers.Add (new Engine.Timer { owner = this, method = methodName, time = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.timers.RemoveAll (t => t.owner == this && t.method == methodName);
		}

		/// <summary>Runs to the first yield at once; WaitForSeconds or a frame later it goes on.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume (new Engine.Routine { owner = this, body = routine });
		}
	}

	/// <summary>Position and rotation relative to a parent, so children follow it.</summary>
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				Attach (value);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		internal void Attach (Transform newParent)
		{
			parentTransform?.children.Remove (this);
			parentTransform = newParent;
			newParent?.children.Add (this);
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation (value); }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		/// <summary>Moves in local space.</summary>
		public void Translate (Vector3 translation)
		{
			position += rotation * translation;
		}
	}
}
