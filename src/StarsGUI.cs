/*
 * Shows the current level's collected star count by swapping this object's sprite each frame, S0
 * to S3 for zero to three stars read from Score.Stars. A count above three leaves the last sprite
 * in place.
 */
using System;
using UnityEngine;

[Serializable]
public class StarsGUI : MonoBehaviour
{
	public Sprite S0;

	public Sprite S1;

	public Sprite S2;

	public Sprite S3;

	public virtual void Update()
	{
		if (Score.Stars == 0)
		{
			((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.S0;
		}
		else if (Score.Stars == 1)
		{
			((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.S1;
		}
		else if (Score.Stars == 2)
		{
			((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.S2;
		}
		else if (Score.Stars == 3)
		{
			((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.S3;
		}
	}

	public virtual void Main()
	{
	}
}
