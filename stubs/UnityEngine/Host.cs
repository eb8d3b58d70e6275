// Stand-in for the Unity engine (4.x API): the host's part. It holds the live scene, fills the
// scripts' fields as a scene load does, gives input and runs frames, calling the scripts' messages by
// name as the engine does.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static string levelToLoad;

		/// <summary>
		/// Set by Application.Quit; the host's loop ends on it.
		/// </summary>
		public static bool quit;

		private static GameObject pointerOver;

		private static GameObject lastOver;

		private static GameObject pressed;

		private static bool released;

		/// <summary>
		/// An empty scene, no input, no prefs and the device's defaults.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			levelToLoad = null;
			quit = false;
			pointerOver = lastOver = pressed = null;
			released = false;
			Input.keysDown.Clear();
			Input.axes.Clear();
			Input.mouseDown = Input.mouseHeld = false;
			Input.multiTouchEnabled = true;
			Input.touches = new Touch[0];
			Input.acceleration = new Vector3(0f, 0f, 0f);
			Input.mousePosition = new Vector3(0f, 0f, 0f);
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = string.Empty;
			Screen.width = 1280;
			Screen.height = 720;
			SystemInfo.graphicsShaderLevel = 30;
			AudioListener.volume = 1f;
			GUI.depth = 0;
		}

		/// <summary>
		/// Sets a serialized field as the scene's data would.
		/// </summary>
		public static void Fill(Object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
		}

		public static void Press(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		public static void Touch(TouchPhase phase)
		{
			Input.touches = new Touch[] { new Touch { phase = phase } };
		}

		public static void Axis(string axisName, float value)
		{
			Input.axes[axisName] = value;
		}

		public static void Tilt(Vector3 acceleration)
		{
			Input.acceleration = acceleration;
		}

		/// <summary>
		/// Puts the pointer at a screen position over an object (or none), pressed or not, for the
		/// next frame.
		/// </summary>
		public static void Pointer(GameObject over, Vector3 position, bool held)
		{
			pointerOver = over;
			Input.mousePosition = position;
			Input.mouseDown = held && !Input.mouseHeld;
			released = !held && Input.mouseHeld;
			Input.mouseHeld = held;
		}

		/// <summary>
		/// One frame: Awake, Start, the pointer messages, Update, FixedUpdate and OnGUI, then the
		/// scene load asked for during it.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.awake)
				{
					behaviour.awake = true;
					Call(behaviour, "Awake");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			SendPointer();
			Send("Update");
			Send("FixedUpdate");
			Send("OnGUI");
			Input.keysDown.Clear();
			Input.touches = new Touch[0];
			Input.mouseDown = released = false;
			if (levelToLoad != null)
			{
				foreach (GameObject gameObject in objects)
				{
					gameObject.destroyed = true;
				}
				objects.Clear();
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
				Debug.Log("Loaded level " + Application.loadedLevelName);
			}
		}

		/// <summary>
		/// Sends OnApplicationPause, as when the app goes to or comes back from the background.
		/// </summary>
		public static void Pause(bool paused)
		{
			Send("OnApplicationPause", paused);
		}

		private static void SendPointer()
		{
			if (pointerOver != lastOver)
			{
				SendTo(lastOver, "OnMouseExit");
				SendTo(pointerOver, "OnMouseEnter");
				lastOver = pointerOver;
			}
			if (Input.mouseDown)
			{
				pressed = pointerOver;
				SendTo(pressed, "OnMouseDown");
			}
			if (Input.mouseHeld)
			{
				SendTo(pressed, "OnMouseDrag");
			}
			if (released)
			{
				SendTo(pressed, "OnMouseUp");
				if (pressed == pointerOver)
				{
					SendTo(pressed, "OnMouseUpAsButton");
				}
				pressed = null;
			}
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour)
					{
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			return behaviours;
		}

		private static void Send(string message, params object[] args)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				Call(behaviour, message, args);
			}
		}

		private static void SendTo(GameObject gameObject, string message)
		{
			if (gameObject)
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					if (component is MonoBehaviour)
					{
						Call(component, message);
					}
				}
			}
		}

		private static void Call(Component component, string message, params object[] args)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && !component.gameObject.destroyed)
			{
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}
}
