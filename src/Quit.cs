/*
 * Quits the application on the frame in which the Escape key is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class Quit : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
