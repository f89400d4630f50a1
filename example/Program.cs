// Does Unity's part for the scripts in src/, and no more: builds the scene's objects, sends
// Unity's messages and runs one frame for each typed line, with that line's input.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Program
{
	public static UiManager _Manager;
	public static GameObject _Ball;

	public static void Main()
	{
		Build();
		string line;
		// Quitting is checked before the next read, so the frame that calls Application.Quit is
		// the last.
		while(!Application._Quitting && (line = Console.ReadLine()) != null)
		{
			Frame(line);
		}
	}

	public static void Build()
	{
		// Build may run again in one process, as the tests do; without clearing, the old scene's
		// behaviours would still get messages.
		GameObject._Behaviours.Clear();
		GameObject ui = new GameObject();
		_Manager = ui.AddComponent<UiManager>();
		_Manager._Title = ui.AddComponent<UiTitle>();
		_Manager._EULA = ui.AddComponent<UiEULA>();
		_Manager._EULA._Title = new GUIContent { text = "End User Licence Agreement" };
		_Manager._EULA._TextAsset = new TextAsset { text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "EULA.txt")) };
		_Manager._Menu = ui.AddComponent<UiBejeweledMenu>();
		ui.AddComponent<BejeweledManager>();
		_Ball = new GameObject { rigidbody = new Rigidbody() };
		_Ball.AddComponent<StartBounce>();
		// All Awake calls come before any Start, in AddComponent order, so the static instances
		// are set before UiManager's Start calls SetState.
		Send("Awake");
		Send("Start");
	}

	public static void Frame(string inLine)
	{
		// A blank line gives the command "", which runs a frame with no input.
		string[] words = inLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		Input._MouseUp = command == "tap" || command == "press";
		Input._ButtonUp = command == "press" ? words[1] : null;
		UiBejeweledMenu menu = (UiBejeweledMenu)_Manager._Menu;
		switch(command)
		{
			case "tilt":
				Input.acceleration = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
				break;
			case "scroll":
				Input._ScrollWheel = float.Parse(words[1]);
				break;
			// These stand for the game's calls into the menu.
			case "scores":
				// Each word is name:id:score, with a trailing star for the player: "Me:10:100*"
				// gives Me, 10, 100 and _IsPlayer true.
				menu.SetMenuData(words.Skip(1).Select(word => word.Split(':')).Select(row => new GameData { _Name = row[0], _FbID = row[1], _Score = int.Parse(row[2].TrimEnd('*')), _IsPlayer = row[2].EndsWith("*") }).ToList());
				break;
			case "score":
				BejeweledManager.pInstance.pDailyScore = int.Parse(words[1]);
				menu.UpdatePlayerScore(BejeweledManager.pInstance.pDailyScore);
				menu.Sort();
				break;
			case "newday":
				menu.ClearNeighborScores();
				break;
		}
		// Counting the frame before Update makes IsInputProcessed false again, since a mark left
		// by the previous frame no longer matches.
		Time.frameCount++;
		Send("Update");
		Vector3 velocity = _Ball.rigidbody.velocity;
		string screen = _Manager._Title.enabled ? "title" : _Manager._EULA._Visible ? "licence" : "scores";
		// Written between Update and OnGUI, so the status line comes before the rows drawn this
		// frame.
		Console.WriteLine($"screen: {screen}; ball velocity ({velocity.x:0.##}, {velocity.y:0.##}, {velocity.z:0.##}), speed {velocity.magnitude:0.##}");
		Send("OnGUI");
		// Cleared only after OnGUI, since GUILayout.Button reads _ButtonUp while drawing;
		// acceleration is not cleared and keeps its last tilt.
		Input.ResetInputAxes();
	}

	// Unity's messages are often private, so they are found by name.
	private static void Send(string inMessage)
	{
		foreach(MonoBehaviour behaviour in GameObject._Behaviours)
		{
			MethodInfo method = behaviour.GetType().GetMethod(inMessage, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(behaviour.enabled && method != null)
			{
				method.Invoke(behaviour, null);
			}
		}
	}
}
