// Does the engine's part for Manage: creates it as its scene would, calls its messages frame
// by frame, and takes the player's input from the console.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Program
{
	static void Main()
	{
		Manage manage = Begin();
		Show(manage);
		string line;
		while((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			if(!Run(manage, line))
			{
				Console.WriteLine("click X Y | key K | wait S | quit");
				continue;
			}
			Show(manage);
		}
		Send(manage, "OnApplicationQuit");
		PlayerPrefs.Save();
	}

	// Creates Manage wired as its scene would, starts it and runs its first frame.
	public static Manage Begin()
	{
		Manage manage = new Manage();
		manage.gui = new GUISkin();
		manage.gui2 = new GUISkin();
		manage.gui3 = new GUISkin();
		manage.playLogo = new Texture2D { name = "playLogo" };
		manage.truu = new Texture2D { name = "truu" };
		manage.fall = new Texture2D { name = "fall" };
		manage.soundPlay = new Texture2D { name = "soundPlay" };
		manage.soundMute = new Texture2D { name = "soundMute" };
		manage.sta = new AudioSource { name = "sta" };
		manage.wro = new AudioSource { name = "wro" };
		manage.cor = new AudioSource { name = "cor" };
		manage.yay = new AudioSource { name = "yay" };
		Send(manage, "Start");
		Frame(manage);
		return manage;
	}

	// Runs one command: a click or a key on one frame, followed by a frame that shows what it
	// led to, or some seconds of frames with no input. False for anything else.
	public static bool Run(Manage manage, string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y, seconds;
		AudioSource.heard.Clear();
		if(words.Length == 3 && words[0] == "click" && float.TryParse(words[1], out x) && float.TryParse(words[2], out y))
		{
			Input.mouseDown = true;
			Input.mouseX = x;
			Input.mouseY = y;
			Frame(manage);
			Frame(manage);
			return true;
		}
		if(words.Length == 2 && words[0] == "key")
		{
			Input.key = words[1];
			Frame(manage);
			Frame(manage);
			return true;
		}
		if(words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out seconds))
		{
			for(int i = 0; i < Math.Round(seconds * 30); i++)
			{
				Frame(manage);
			}
			return true;
		}
		return false;
	}

	static void Frame(Manage manage)
	{
		Time.deltaTime = 1f / 30;
		Time.time += Time.deltaTime;
		Send(manage, "Update");
		// The engine calls OnGUI more than once a frame: for the input and layout, then to draw.
		for(int pass = 0; pass < 2; pass++)
		{
			GUI.drawn.Clear();
			Send(manage, "OnGUI");
		}
		Input.key = null;
		Input.mouseDown = false;
	}

	// The engine finds the script's private messages by name.
	public static void Send(Manage manage, string message)
	{
		typeof(Manage).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manage, null);
	}

	static void Show(Manage manage)
	{
		foreach(string drawn in GUI.drawn)
		{
			Console.WriteLine(drawn);
		}
		Console.WriteLine("background " + manage.camera.backgroundColor);
		List<string> heard = new List<string>();
		foreach(string name in AudioSource.heard)
		{
			if(!heard.Contains(name))
			{
				heard.Add(name);
				Console.WriteLine("heard " + name);
			}
		}
	}
}
