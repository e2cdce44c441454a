using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	const float Frame = 0.02f;

	static Program()
	{
		SceneManager.builder = Scenes.Build;
		GameServicesListener.Listen();
	}

	public static void Main(string[] args)
	{
		Load(args.Length > 0 ? args[0] : "WorldMap");
		string line;
		while ((line = Console.ReadLine()) != null && line != "quit")
		{
			Run(line);
		}
	}

	public static void Load(string scene)
	{
		SceneManager.LoadSceneAsync(scene);
		Engine.Tick(Frame);
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "click":
				Click(words[1]);
				break;
			case "tap":
				Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
				Input.mouseDown = true;
				Engine.Tick(Frame);
				Input.mouseUp = true;
				break;
			case "key":
				Input.keyUp = Enum.TryParse(words[1], out KeyCode key) ? key : null;
				break;
			case "wait":
				for (int i = 1; i < Math.Round(float.Parse(words[1]) / Frame); i++)
				{
					Engine.Tick(Frame);
				}
				break;
			case "look":
				Look();
				break;
			default:
				Console.WriteLine("commands: click NAME, tap X Y, key KEY, wait SECONDS, look, quit");
				break;
		}
		Engine.Tick(Frame);
	}

	public static GameObject Find(string name) => UnityEngine.Object.FindObjectsOfType<Transform>().FirstOrDefault(t => t.name == name)?.gameObject;

	static void Click(string name)
	{
		var target = Find(name);
		var button = target?.GetComponent<Button>();
		if (button && button.interactable)
		{
			button.onClick.Invoke();
		}
		else if (target && target.GetComponent<MainTower>())
		{
			target.SendMessage("OnMouseUpAsButton");
		}
		else
		{
			Console.WriteLine(name + (!target ? " is not here" : button ? " is not interactable" : " can't be clicked"));
		}
	}

	static void Look()
	{
		foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			var text = t.GetComponent<Text>();
			var image = t.GetComponent<Image>();
			Console.WriteLine(t.name
				+ (t.position.x != 0 || t.position.y != 0 ? $" at {t.position.x:0.##},{t.position.y:0.##}" : "")
				+ (t.eulerAngles.z != 0 ? $" turned {t.eulerAngles.z:0.#}" : "")
				+ (text && text.enabled ? $" \"{text.text}\"" : "")
				+ (image && image.enabled && image.sprite ? $" [{image.sprite.name}]" : ""));
		}
	}
}
