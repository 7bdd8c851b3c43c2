/*
 * Counts the stars collected in the current level and, on a win, saves unlocked progress and the
 * best star count.
 */
using System;
using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
	public int[] LevelStarsScore;

	public int LevelX;

	[NonSerialized]
	public static int Stars;

	public int _Stars;

	public int applicationA;

	public virtual void Start()
	{
		// Turns the one-based inspector number into a zero-based index, which matches the "Score"
		// key suffixes that AllScore reads.
		this.LevelX--;
		this.loadstuff();
		Score.Stars = 0;
	}

	public virtual void Update()
	{
		this.applicationA = Button.application;
		if (CenterWin.Win)
		{
			// This block runs every frame while Win is true; with LevelX 2 and application 2,
			// application rises to 3 once and then this check fails.
			if (Button.application <= this.LevelX)
			{
				Button.application++;
				this.savestuffA();
			}
			// Saves only when the new count beats the stored best.
			if (Score.Stars > this.LevelStarsScore[this.LevelX])
			{
				this.LevelStarsScore[this.LevelX] = Score.Stars;
				this.savestuff();
			}
		}
		this._Stars = Score.Stars;
	}

	public virtual void savestuff()
	{
		PlayerPrefs.SetFloat("Score" + this.LevelX, Score.Stars);
	}

	public virtual void savestuffA()
	{
		PlayerPrefs.SetFloat("application", Button.application);
	}

	public virtual void loadstuff()
	{
		this.LevelStarsScore[this.LevelX] = (int)PlayerPrefs.GetFloat("Score" + this.LevelX);
	}

	public virtual void Main()
	{
	}
}
