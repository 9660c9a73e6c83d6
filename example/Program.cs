using System;
using System.Linq;
using UnityEngine;

// The start: plays the engine's part for one scene. Each line of standard input is a frame's input:
// a KeyCode name (T, Escape, LeftArrow, ...), "click <button text>", or "wait <seconds>" with no input.
// After each line it prints what the GUI drew; the end of the input, or a level load, ends the run.
public static class Program
{
	public static void Main(string[] args)
	{
		string scene = args.Length > 0 ? args[0] : "";
		if (scene == "game")
			Scenes.Game();
		else if (scene == "end")
			Scenes.End();
		else if (scene == "instructions")
			Scenes.Instructions();
		else if (scene == "title")
			Scenes.Title();
		else
		{
			Console.WriteLine("usage: dotnet run --project example -- game|end|instructions|title");
			return;
		}
		GUITexture picture = (GUITexture) UnityEngine.Object.FindObjectOfType(typeof(GUITexture));
		string line = "";
		while (line != null && Application.loadedLevelName == null)
		{
			string[] words = line.Split(' ', 2);
			KeyCode key;
			if (words[0] == "wait")
			{
				for (int frames = (int) Math.Round(float.Parse(words[1]) / Time.deltaTime); frames > 1; frames--)
					Engine.Frame();
			}
			else if (words[0] == "click")
				GUI.clicked = words[1];
			else if (Enum.TryParse(line, out key))
				Input.keysDown.Add(key);
			else if (line != "")
				Console.WriteLine("unknown input: " + line);
			Engine.Frame();
			Console.WriteLine("--- at " + Time.time.ToString("0.0") + " s, GUI: " + string.Join(" | ", GUI.drawn));
			if (scene == "game")
				Console.WriteLine("zombies: " + Engine.objects.Count(obj => obj.GetComponent<ZombieAI>()));
			if (picture)
				Console.WriteLine("picture: " + picture.texture + " at " + picture.pixelInset);
			line = Console.ReadLine();
		}
	}
}
