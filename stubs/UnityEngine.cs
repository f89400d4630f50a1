// Plain stand-in for Unity, the host engine, which is not rebuilt: only the members that the
// scripts in src/ and the host in example/ call. Nothing is rendered; GUILayout writes to the
// console what it would draw.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public GameObject gameObject;
		public bool enabled = true;

		// Runs the routine through, as nothing here waits.
		public void StartCoroutine(IEnumerator inRoutine)
		{
			while(inRoutine.MoveNext())
			{
			}
		}
	}

	public class GameObject
	{
		// Every behaviour of the scene, in order, for the host's frame loop.
		public static List<MonoBehaviour> _Behaviours = new List<MonoBehaviour>();

		public Rigidbody rigidbody;

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T behaviour = new T { gameObject = this };
			_Behaviours.Add(behaviour);
			return behaviour;
		}
	}

	public class Rigidbody
	{
		public Vector3 velocity;
	}

	public struct Vector2
	{
		public static readonly Vector2 zero = new Vector2();
		public float x, y;
	}

	public struct Vector3
	{
		public static readonly Vector3 zero = new Vector3();
		public float x, y, z;

		public Vector3(float inX, float inY, float inZ)
		{
			x = inX;
			y = inY;
			z = inZ;
		}

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)System.Math.Sqrt(sqrMagnitude); } }

		public void Normalize()
		{
			// A vector too short to give a direction becomes zero, as in Unity.
			this = magnitude > 1e-5f ? this * (1 / magnitude) : zero;
		}

		public static Vector3 operator *(Vector3 inVector, float inScale)
		{
			return new Vector3(inVector.x * inScale, inVector.y * inScale, inVector.z * inScale);
		}
	}

	public static class Random
	{
		private static System.Random mRandom = new System.Random();

		public static Vector2 insideUnitCircle
		{
			get
			{
				double angle = mRandom.NextDouble() * 2 * System.Math.PI, radius = System.Math.Sqrt(mRandom.NextDouble());
				return new Vector2 { x = (float)(radius * System.Math.Cos(angle)), y = (float)(radius * System.Math.Sin(angle)) };
			}
		}
	}

	// Set by the host for one frame.
	public static class Input
	{
		public static bool _MouseUp;
		public static string _ButtonUp;
		public static Vector3 acceleration;
		public static float _ScrollWheel;

		// The mouse wheel is the only axis here.
		public static float GetAxis(string inName)
		{
			return _ScrollWheel;
		}

		public static bool GetMouseButtonUp(int inButton)
		{
			return _MouseUp;
		}

		public static void ResetInputAxes()
		{
			_MouseUp = false;
			_ButtonUp = null;
			_ScrollWheel = 0;
		}
	}

	public static class Time
	{
		public static int frameCount;
	}

	// Kept in a file in the working folder, so that a value lasts from one run to the next.
	public static class PlayerPrefs
	{
		private const string FILE = "PlayerPrefs.txt";

		private static Dictionary<string, int> Load()
		{
			return File.Exists(FILE) ? File.ReadAllLines(FILE).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		}

		public static int GetInt(string inKey, int inDefault)
		{
			return Load().TryGetValue(inKey, out int value) ? value : inDefault;
		}

		public static void SetInt(string inKey, int inValue)
		{
			Dictionary<string, int> prefs = Load();
			prefs[inKey] = inValue;
			File.WriteAllLines(FILE, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			File.Delete(FILE);
		}
	}

	public static class Application
	{
		public static bool isEditor = false;
		public static bool _Quitting;

		public static void Quit()
		{
			_Quitting = true;
		}
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
	}

	public struct Rect
	{
		public Rect(float inX, float inY, float inWidth, float inHeight)
		{
		}
	}

	public class Texture
	{
	}

	public class Texture2D : Texture
	{
	}

	// Reaches no server: what it brings is a blank picture, as missing art is.
	public class WWW
	{
		public Texture2D texture = new Texture2D();

		public WWW(string inUrl)
		{
		}
	}

	public class TextAsset
	{
		public string text;
	}

	public class GUIContent
	{
		public string text;
		public Texture image;
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static GUISkin skin;
	}

	public static class GUILayout
	{
		// What stands between BeginHorizontal and EndHorizontal, written as one line.
		private static List<string> mRow;

		private static void Draw(string inText)
		{
			if(mRow != null)
			{
				mRow.Add(inText);
			}
			else
			{
				System.Console.WriteLine(inText);
			}
		}

		public static void Label(GUIContent inContent, GUIStyle inStyle = null)
		{
			Draw((inContent.image != null ? "[picture] " : "") + inContent.text);
		}

		public static void Label(string inText, GUIStyle inStyle = null)
		{
			Draw(inText);
		}

		public static bool Button(string inText, GUIStyle inStyle = null)
		{
			Draw("[" + inText + "]");
			return Input._ButtonUp == inText;
		}

		public static void BeginHorizontal()
		{
			mRow = new List<string>();
		}

		public static void EndHorizontal()
		{
			List<string> row = mRow;
			mRow = null;
			Draw(string.Join(" ", row));
		}

		public static Vector2 BeginScrollView(Vector2 inPosition)
		{
			return inPosition;
		}

		public static void BeginArea(Rect inArea, GUIStyle inStyle = null) { }
		public static void EndArea() { }
		public static void BeginVertical() { }
		public static void EndVertical() { }
		public static void EndScrollView() { }
		public static void FlexibleSpace() { }
	}
}
