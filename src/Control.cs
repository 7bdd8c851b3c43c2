/*
 * While pressed, sets CircleAI.move to max (default 1) so that every CircleAI object turns;
 * releasing sets move back to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class Control : MonoBehaviour
{
	public bool click;

	public int max;

	public Control()
	{
		this.max = 1;
	}

	public virtual void OnMouseDown()
	{
		CircleAI.move = this.max;
	}

	public virtual void OnMouseUp()
	{
		CircleAI.move = 0f;
	}

	public virtual void Main()
	{
	}
}
