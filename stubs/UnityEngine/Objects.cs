// Stand-in for the Unity engine (4.x API): the scene's objects and components that the game's
// scripts use. Plain: no renderer, physics or audio. Host.cs holds the engine's part of running them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object. As in the engine, a destroyed object reads as false.
	/// </summary>
	public class Object
	{
		public string name;

		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		/// <summary>
		/// Takes a game object and its children out of the scene.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				Host.objects.Remove(gameObject);
				foreach (Transform child in gameObject.transform)
				{
					Destroy(child.gameObject);
				}
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform
		{
			get { return this.GetComponent<Transform>(); }
		}

		public Renderer renderer
		{
			get { return this.GetComponent<Renderer>(); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		/// <summary>
		/// The first component of type T or derived from it, or null.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in this.components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public static GameObject Find(string name)
		{
			return Host.objects.Find(gameObject => gameObject.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public Camera camera
		{
			get { return this.gameObject.GetComponent<Camera>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// The game's scripts derive from this. The host calls their private messages by name.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool awake;

		internal bool started;
	}

	/// <summary>
	/// Position is the parent's position plus localPosition; rotation is kept as euler angles in
	/// 0..360, read back as the engine reads them.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;

		private Transform parentTransform;

		private readonly List<Transform> children = new List<Transform>();

		private Vector3 angles;

		public Transform parent
		{
			get { return this.parentTransform; }
			set
			{
				if (this.parentTransform != null)
				{
					this.parentTransform.children.Remove(this);
				}
				this.parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Vector3 position
		{
			get { return this.parentTransform == null ? this.localPosition : this.parentTransform.position + this.localPosition; }
			set { this.localPosition = this.parentTransform == null ? value : value - this.parentTransform.position; }
		}

		public Vector3 localEulerAngles
		{
			get { return this.angles; }
			set { this.angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public Quaternion localRotation
		{
			get { return new Quaternion { eulerAngles = this.angles }; }
		}

		public IEnumerator GetEnumerator()
		{
			return this.children.ToArray().GetEnumerator();
		}

		private static float Wrap(float angle)
		{
			return ((angle % 360f) + 360f) % 360f;
		}
	}

	public class Camera : Component
	{
		public bool isOrthoGraphic;

		public float orthographicSize = 5f;

		private float fixedAspect;

		/// <summary>
		/// The screen's aspect until one is set.
		/// </summary>
		public float aspect
		{
			get { return this.fixedAspect > 0f ? this.fixedAspect : (float)Screen.width / (float)Screen.height; }
			set { this.fixedAspect = value; }
		}

		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in Host.objects)
				{
					Camera camera = gameObject.GetComponent<Camera>();
					if (camera != null)
					{
						return camera;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Pixels to world units for an orthographic camera; z is the distance from the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 origin = base.transform.position;
			float x = (position.x / (float)Screen.width * 2f - 1f) * this.orthographicSize * this.aspect;
			float y = (position.y / (float)Screen.height * 2f - 1f) * this.orthographicSize;
			return new Vector3(origin.x + x, origin.y + y, origin.z + position.z);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Light : Component
	{
		public LightShadows shadows;
	}

	public class BoxCollider : Component
	{
	}

	public class SerializeField : Attribute
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}
}
