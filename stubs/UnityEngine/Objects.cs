// Stands in for the Unity engine: objects and components, kept to what the game's scripts, the
// start and the tests call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Clones the original's object and components, fields copied, into the scene, and returns
		/// the clone of what was given.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component component in source.components.Skip(1))
			{
				clone.Add((Component)component.MemberwiseClone());
			}
			return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>Removes the object from the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add(obj);
		}
	}

	/// <summary>An object of the loaded scene, from the moment it is made.</summary>
	public class GameObject : Object
	{
		public string name;
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		/// <summary>
		/// Each public GUIStyle field left null gets a style named after the field, as a scene's saved
		/// data would give it; then Awake runs.
		/// </summary>
		internal Component Add(Component component)
		{
			component.gameObject = this;
			component.started = false;
			components.Add(component);
			foreach (FieldInfo field in component.GetType().GetFields())
			{
				if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
				{
					field.SetValue(component, new GUIStyle { name = field.Name });
				}
			}
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				Engine.Call(component, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		public Transform root => parent == null ? this : parent.root;

		/// <summary>The facing after the turn about the vertical axis, the only turn a car makes.</summary>
		public Vector3 forward
		{
			get
			{
				double yaw = rotation.eulerAngles.y * System.Math.PI / 180;
				return new Vector3((float)System.Math.Sin(yaw), 0f, (float)System.Math.Cos(yaw));
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation.eulerAngles += new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class Collider : Component
	{
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			transform.position += motion;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		void Update()
		{
			transform.position += new Vector3(velocity.x, velocity.y, 0f) * Time.deltaTime;
		}
	}

	public class AudioListener : Behaviour
	{
	}

	/// <summary>Keeps its bool and trigger parameters; it plays nothing.</summary>
	public class Animator : Behaviour
	{
		internal Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public void SetTrigger(string name)
		{
			parameters[name] = true;
		}

		public bool GetBool(string name)
		{
			bool value;
			return parameters.TryGetValue(name, out value) && value;
		}
	}
}
