// A plain stand-in for the Unity engine, which these machines lack: only the members that
// Manage.cs calls, and the few that the host (example/) sets for a frame or reads back from it.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		// The Camera the script sits on.
		public Camera camera = new Camera();
	}

	public class Camera
	{
		public Color backgroundColor;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }

		public static Color operator +(Color x, Color y)
		{
			return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
		}

		public static Color operator /(Color x, float d)
		{
			return new Color(x.r / d, x.g / d, x.b / d, x.a / d);
		}

		public override string ToString()
		{
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public class Random
	{
		static System.Random random = new System.Random();

		// Set by the tests, so that the pairs come in the same order on every run.
		public static int seed
		{
			set { random = new System.Random(value); }
		}

		// As in the engine, max itself is never drawn.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public class Screen
	{
		// The window's size, which the host may set.
		public static int width = 800;
		public static int height = 600;
	}

	public class Time
	{
		// The seconds of the frame being run, and the seconds since the start, set by the host.
		public static float deltaTime;
		public static float time;
	}

	public class GUISkin
	{
	}

	public class Texture2D
	{
		public string name;
	}

	public class GUI
	{
		public static GUISkin skin;

		// What OnGUI's last pass drew, as text; the host clears it before each pass.
		public static List<string> drawn = new List<string>();

		public static bool Button(Rect position, Texture2D image)
		{
			drawn.Add("button " + image.name + " " + position);
			if(!Input.mouseDown || Input.mouseX < position.x || Input.mouseX >= position.x + position.width
				|| Input.mouseY < position.y || Input.mouseY >= position.y + position.height)
			{
				return false;
			}
			// The click is used up, so no button drawn after this one sees it.
			Input.mouseDown = false;
			return true;
		}

		public static void Label(Rect position, string text)
		{
			drawn.Add("label " + text);
		}

		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
		{
			drawn.Add("bar " + size.ToString("F0"));
			return value;
		}
	}

	public class Input
	{
		// Set by the host for the frame being run: the key pressed, and a click at a point.
		public static string key;
		public static bool mouseDown;
		public static float mouseX;
		public static float mouseY;

		public static bool GetKeyDown(string name)
		{
			return name == key;
		}
	}

	public class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource
	{
		// The placeholder clip's name.
		public string name;
		float end;

		// The names of the sounds heard since the host last cleared it.
		public static List<string> heard = new List<string>();

		// The placeholder clip plays for one second, muted or not.
		public bool isPlaying
		{
			get { return Time.time < end; }
		}

		public void Play()
		{
			end = Time.time + 1;
			if(AudioListener.volume > 0)
			{
				heard.Add(name);
			}
		}
	}

	public class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> keys;

		// The file the keys are kept in; it is read anew at the next use after this is set.
		public static string path
		{
			set { file = value; keys = null; }
		}

		static Dictionary<string, int> Keys()
		{
			if(keys == null)
			{
				keys = new Dictionary<string, int>();
				if(File.Exists(file))
				{
					foreach(string line in File.ReadAllLines(file))
					{
						string[] pair = line.Split('=');
						keys[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
			return keys;
		}

		public static int GetInt(string key)
		{
			int value;
			Keys().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Keys()[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, int> pair in Keys())
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(file, lines);
		}
	}

	public class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}
}
