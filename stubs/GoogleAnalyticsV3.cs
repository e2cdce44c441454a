// Stand-in for the Google Analytics plug-in: prints each screen it is told of.
using System;

public class GoogleAnalyticsV3
{
	public static GoogleAnalyticsV3 instance = new();

	public void LogScreen(string title) => Console.WriteLine("analytics: screen " + title);
}
