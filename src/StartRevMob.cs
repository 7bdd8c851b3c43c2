/*
 * Tries each frame to start the ad session until the static revmob is set, passing the
 * per-platform app ids and the name "GameObject". Banner waits on the same field before it shows
 * ads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class StartRevMob : MonoBehaviour
{
	private Dictionary<string, string> APP_IDS = new Dictionary<string, string>();

	[NonSerialized]
	public static RevMob revmob;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (StartRevMob.revmob == null)
		{
			Debug.Log("[RevMob Sample App - JavaScript] Starting Session");
			// If Start returns null, the next frame tries again.
			StartRevMob.revmob = RevMob.Start(this.APP_IDS, "GameObject");
			if (StartRevMob.revmob != null)
			{
				StartRevMob.revmob.PrintEnvironmentInformation();
			}
		}
	}

	public virtual void Main()
	{
		this.APP_IDS["Android"] = "YOUR_ANDROID_APP_ID";
		this.APP_IDS["IOS"] = "App id here";
	}
}
