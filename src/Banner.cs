/*
 * Shows a bottom banner as soon as StartRevMob's shared ad object exists, then shows it again each
 * time more than 30 seconds of accumulated frame time have passed.
 */
using System;
using UnityEngine;

[Serializable]
public class Banner : MonoBehaviour
{
	public float time;

	public bool one;

	public Banner()
	{
		this.one = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (StartRevMob.revmob != null && this.one)
		{
			// Places a centered strip half the screen wide and 50 pixels tall; on an 800 by 480
			// screen this is x 200, y 430, width 400.
			StartRevMob.revmob.CreateBanner(RevMob.Position.Bottom, Screen.width / 4, Screen.height - 50, Screen.width / 2, 50).Show();
			this.one = false;
		}
		if (StartRevMob.revmob != null && this.time > 30f)
		{
			StartRevMob.revmob.CreateBanner(RevMob.Position.Bottom, Screen.width / 4, Screen.height - 50, Screen.width / 2, 50).Show();
			this.time = 0f;
		}
		this.time += Time.deltaTime;
	}

	public virtual void Main()
	{
	}
}
