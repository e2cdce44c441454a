// Stand-in for Unity's UI components, events and scene loading.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color;

		/// <summary>
		/// Nothing happens here, unlike Unity, which resizes the image to its sprite.
		/// </summary>
		public void SetNativeSize()
		{
		}
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public Events.UnityEvent onClick = new();
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction calls;

		public void AddListener(UnityAction call) => calls += call;

		public void Invoke() => calls?.Invoke();
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static Action<string> builder;

		public static void LoadSceneAsync(string sceneName)
		{
			Console.WriteLine("scene: " + sceneName);
			foreach (var go in GameObject.all)
			{
				go.destroyed = true;
				go.components.ForEach(c => c.destroyed = true);
			}
			GameObject.all.Clear();
			builder(sceneName);
		}
	}
}
