// Stand-in for the game services (achievements, leaderboard): sign-in services are not rebuilt; the host calls Listen once per run.
using System;

public static class GameServicesListener
{
	public static void Listen()
	{
		ApplicationEvent.GameServices.ShowAchievement.AddListener(() => Console.WriteLine("game services: achievements"));
		ApplicationEvent.GameServices.ShowLeaderboard.AddListener(() => Console.WriteLine("game services: leaderboard"));
	}
}
