// Stand-in for the Unity engine, not Unity's code: objects, components, screen, time, input,
// application and the value types, with only the members the scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name = string.Empty;
	}

	public class GameObject : Object
	{
		internal List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public bool activeSelf { get; private set; } = true;

		/// <summary>Host side: adds a component, as a scene would hold it.</summary>
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Host.Register(component);
			return component;
		}

		/// <summary>
		/// Setting false only clears activeSelf here, while Unity would also disable the object's
		/// components and call their OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				Host.Activated(this);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in components)
				Host.Call(b, methodName, value);
		}
	}

	public class MonoBehaviour : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Write(message == null ? "Null" : message.ToString());
		}
	}

	public static class Time
	{
		/// <summary>Fixed: one frame at 60 a second, above ScreenInfo.touchTapTime.</summary>
		public static float deltaTime
		{
			get { return 1f / 60f; }
		}

		public static int frameCount { get; internal set; }
	}

	public static class Mathf
	{
		public static float Sign(float f)
		{
			return f >= 0f ? 1f : -1f;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 480;
		public static int height { get; private set; } = 800;
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;
		public static bool autorotateToPortraitUpsideDown { get; set; } = true;
		public static ScreenOrientation orientation { get; set; }
		public static int sleepTimeout { get; set; }

		/// <summary>
		/// The fullscreen argument is ignored here, while Unity's SetResolution also sets
		/// fullscreen mode from it.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum ScreenOrientation
	{
		AutoRotation,
		Portrait
	}

	public static class SleepTimeout
	{
		public const int SystemSetting = -2;
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		/// <summary>A folder the host sets.</summary>
		public static string persistentDataPath { get; set; } = Path.GetTempPath();

		/// <summary>
		/// Always LinuxPlayer in this stub, while Unity reports the platform the player actually
		/// runs on.
		/// </summary>
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}

		/// <summary>Rebuilds the host's scene index at the end of the frame; statics stay.</summary>
		public static void LoadLevel(int index)
		{
			Host.RequestLoad(index);
		}

		/// <summary>
		/// Unity closes the player, but here Quit only writes a line and sets Host.quit. That ends
		/// Program's read loop and stops Session from running more frames.
		/// </summary>
		public static void Quit()
		{
			Host.Write("Application.Quit");
			Host.quit = true;
		}

		/// <summary>A device would open the URL; here it is printed.</summary>
		public static void OpenURL(string url)
		{
			Host.Write("OpenURL " + url);
		}
	}

	/// <summary>Stand-in for the device's Java plug-in: a call is printed.</summary>
	public class AndroidJavaObject
	{
		string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Host.Write("AndroidJavaObject " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		/// <summary>Screen pixels, origin bottom left, as on a device.</summary>
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public static class Input
	{
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Host.mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && Host.mouseUp;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && Host.key == key;
		}

		public static int touchCount
		{
			get { return Host.touches.Length; }
		}

		public static Touch[] touches
		{
			get { return Host.touches; }
		}

		public static Touch GetTouch(int index)
		{
			return Host.touches[index];
		}
	}

	public class Event
	{
		static Event instance = new Event();

		public static Event current
		{
			get { return instance; }
		}

		/// <summary>GUI pixels, origin top left; inside a scroll view, in its content space.</summary>
		public Vector2 mousePosition
		{
			get { return GUI.ToContent(Host.mousePosition); }
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		internal bool Overlaps(Rect other)
		{
			return other.x < x + width && other.x + other.width > x && other.y < y + height && other.y + other.height > y;
		}

		public override string ToString()
		{
			return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}

		public static Color black
		{
			get { return new Color(0, 0, 0, 1); }
		}

		public static Color blue
		{
			get { return new Color(0, 0, 1, 1); }
		}
	}

	public enum TextureFormat
	{
		ARGB4444,
		PVRTC_RGBA4
	}

	public enum TextureWrapMode
	{
		Repeat
	}

	public class Texture : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
		public TextureWrapMode wrapMode { get; set; }
	}

	/// <summary>A blank texture: it holds its size and name, no pixels.</summary>
	public class Texture2D : Texture
	{
		/// <summary>
		/// Format and mipmap are ignored, since no pixels are kept.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// An empty body here. Unity's SetPixel stores the color, and Apply uploads the changed
		/// pixels to the GPU.
		/// </summary>
		public void SetPixel(int x, int y, Color color)
		{
		}

		public void Apply()
		{
		}
	}

	public class Font : Object
	{
	}
}

namespace UnityEngine.UI
{
	// The scripts import this namespace and call nothing from it.
	internal static class Placeholder
	{
	}
}

namespace UnityEngine.SceneManagement
{
	// The scripts import this namespace and call nothing from it.
	internal static class Placeholder
	{
	}
}
