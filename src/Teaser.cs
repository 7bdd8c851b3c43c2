/*
 * Waits two seconds of frame time and then loads the scene at build index 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Teaser : MonoBehaviour
{
	public float time;

	public Teaser()
	{
		this.time = 2f;
	}

	public virtual void Update()
	{
		this.time -= Time.deltaTime;
		if (this.time <= 0f)
		{
			Application.LoadLevel(1);
		}
	}

	public virtual void Main()
	{
	}
}
