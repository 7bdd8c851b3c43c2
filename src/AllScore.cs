/*
 * Loads the saved star counts of twenty levels from PlayerPrefs into the static Levels array,
 * which Button reads to pick each mission's star sprite. Scores are stored as floats under the key
 * "Score" plus a zero-based level index, the same keys Score.savestuff writes, so "Score0" is the
 * first level. Update copies one stored score into the inspector-visible _Levels array.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AllScore : MonoBehaviour
{
	public int[] _Levels;

	[NonSerialized]
	public static UnityScript.Lang.Array Levels = new UnityScript.Lang.Array(typeof(int));

	public virtual void Start()
	{
		// A missing key returns 0, so an unplayed level reads as zero stars.
		AllScore.Levels[0] = PlayerPrefs.GetFloat("Score" + 0);
		AllScore.Levels[1] = PlayerPrefs.GetFloat("Score" + 1);
		AllScore.Levels[2] = PlayerPrefs.GetFloat("Score" + 2);
		AllScore.Levels[3] = PlayerPrefs.GetFloat("Score" + 3);
		AllScore.Levels[4] = PlayerPrefs.GetFloat("Score" + 4);
		AllScore.Levels[5] = PlayerPrefs.GetFloat("Score" + 5);
		AllScore.Levels[6] = PlayerPrefs.GetFloat("Score" + 6);
		AllScore.Levels[7] = PlayerPrefs.GetFloat("Score" + 7);
		AllScore.Levels[8] = PlayerPrefs.GetFloat("Score" + 8);
		AllScore.Levels[9] = PlayerPrefs.GetFloat("Score" + 9);
		AllScore.Levels[10] = PlayerPrefs.GetFloat("Score" + 10);
		AllScore.Levels[11] = PlayerPrefs.GetFloat("Score" + 11);
		AllScore.Levels[12] = PlayerPrefs.GetFloat("Score" + 12);
		AllScore.Levels[13] = PlayerPrefs.GetFloat("Score" + 13);
		AllScore.Levels[14] = PlayerPrefs.GetFloat("Score" + 14);
		AllScore.Levels[15] = PlayerPrefs.GetFloat("Score" + 15);
		AllScore.Levels[16] = PlayerPrefs.GetFloat("Score" + 16);
		AllScore.Levels[17] = PlayerPrefs.GetFloat("Score" + 17);
		AllScore.Levels[18] = PlayerPrefs.GetFloat("Score" + 18);
		AllScore.Levels[19] = PlayerPrefs.GetFloat("Score" + 19);
	}

	public virtual void Update()
	{
		this._Levels[2] = (int)PlayerPrefs.GetFloat("Score" + 2);
	}

	public virtual void Main()
	{
	}
}
