// Stand-in for the RevMob ad SDK, an ad service that is not rebuilt: Start makes a session from the app ids it is
// given, and banners print where they would show. No network.
using System;
using System.Collections.Generic;

public class RevMob
{
	public enum Position
	{
		Bottom
	}

	private readonly Dictionary<string, string> appIds;

	private RevMob(Dictionary<string, string> appIds)
	{
		this.appIds = appIds;
	}

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		return new RevMob(appIds);
	}

	public virtual void PrintEnvironmentInformation()
	{
		foreach (KeyValuePair<string, string> appId in this.appIds)
		{
			Console.WriteLine("RevMob app id for " + appId.Key + ": " + appId.Value);
		}
	}

	public virtual RevMobBanner CreateBanner(Position position, int x, int y, int width, int height)
	{
		return new RevMobBanner(position + " banner at x " + x + ", y " + y + ", " + width + " by " + height);
	}
}

public class RevMobBanner
{
	private readonly string place;

	public RevMobBanner(string place)
	{
		this.place = place;
	}

	public virtual void Show()
	{
		Console.WriteLine("RevMob shows a " + this.place);
	}
}
