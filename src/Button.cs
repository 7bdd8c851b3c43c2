/*
 * Handles menu buttons. A click loads LevelX, reloads the current scene when Retry is set, or, on
 * a Mission button, loads LevelX only once that level is unlocked. The static application holds
 * saved progress under the PlayerPrefs key "application", and Score raises it after a win. Each
 * frame a Mission button shows Lock while locked, or a star sprite chosen from AllScore.Levels.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Button : MonoBehaviour
{
	public string LevelX;

	[NonSerialized]
	public static int application;

	public int _application;

	public bool Retry;

	public string RetryX;

	public bool Mission;

	public int MissionChose;

	public GameObject Stars;

	public Sprite S0;

	public Sprite S1;

	public Sprite S2;

	public Sprite S3;

	public Sprite Lock;

	public virtual void Start()
	{
		this.loadstuff();
		// Taken at start so that Retry reloads the scene this button is in.
		this.RetryX = Application.loadedLevelName;
		// Turns the inspector's one-based level number into a zero-based index; a value of 3
		// becomes 2, and that level unlocks once application reaches 2.
		this.MissionChose--;
	}

	public virtual void OnMouseDown()
	{
		if (!this.Retry && !this.Mission)
		{
			Application.LoadLevel(this.LevelX);
		}
		if (this.Retry)
		{
			Application.LoadLevel(this.RetryX);
		}
		if (this.Mission && Button.application >= this.MissionChose)
		{
			Application.LoadLevel(this.LevelX);
		}
	}

	public virtual void Update()
	{
		this._application = Button.application;
		if (this.Mission && Button.application < this.MissionChose)
		{
			((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.Lock;
			((SpriteRenderer)this.Stars.GetComponent(typeof(SpriteRenderer))).sprite = null;
		}
		if (this.Mission && Button.application >= this.MissionChose)
		{
			// AllScore.Levels holds boxed floats, so runtime equality is used to compare them with
			// the ints 0 to 3; any other value leaves the stars sprite as it is.
			if (RuntimeServices.EqualityOperator(AllScore.Levels[this.MissionChose], 0))
			{
				((SpriteRenderer)this.Stars.GetComponent(typeof(SpriteRenderer))).sprite = this.S0;
			}
			else if (RuntimeServices.EqualityOperator(AllScore.Levels[this.MissionChose], 1))
			{
				((SpriteRenderer)this.Stars.GetComponent(typeof(SpriteRenderer))).sprite = this.S1;
			}
			else if (RuntimeServices.EqualityOperator(AllScore.Levels[this.MissionChose], 2))
			{
				((SpriteRenderer)this.Stars.GetComponent(typeof(SpriteRenderer))).sprite = this.S2;
			}
			else if (RuntimeServices.EqualityOperator(AllScore.Levels[this.MissionChose], 3))
			{
				((SpriteRenderer)this.Stars.GetComponent(typeof(SpriteRenderer))).sprite = this.S3;
			}
		}
	}

	public virtual void loadstuff()
	{
		Button.application = (int)PlayerPrefs.GetFloat("application");
	}

	public virtual void Main()
	{
	}
}
