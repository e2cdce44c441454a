using UnityEngine;

public class Config
{
	public static Config Instance = new Config();

	public bool NeedShowThank
	{
		get { return PlayerPrefs.GetInt("need_show_thank", 1) == 1; }
		set { PlayerPrefs.SetInt("need_show_thank", value ? 1 : 0); }
	}
}

public static class Constant
{
	public static class SceneName
	{
		public const string MainMenu = "MainMenu";
		public const string Gameplay = "Gameplay";
	}
}
