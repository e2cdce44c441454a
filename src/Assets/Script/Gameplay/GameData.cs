namespace Gameplay
{
	public class GameData
	{
		public static GameData Instance = new GameData();

		public int MapId { get; set; }
		public int CurrentWave { get; set; }
	}
}
