using UnityEngine;
using UnityEngine.Events;

public static class ApplicationEvent
{
	public static class Popup
	{
		public static UnityEvent ShowComingSoon = new UnityEvent();
	}

	public static class GameServices
	{
		public static UnityEvent ShowAchievement = new UnityEvent();
		public static UnityEvent ShowLeaderboard = new UnityEvent();
	}

	public static class IAPProcess
	{
		public static UnityEvent NoAdsSuccess = new UnityEvent();
	}

	public static class BackgroundMusic
	{
		public static UnityEvent Stop = new UnityEvent();
	}
}
