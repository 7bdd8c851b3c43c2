/*
 * Loads the scene named LevelX when the Escape key is pressed, which serves as a back action.
 */
using System;
using UnityEngine;

[Serializable]
public class nazad : MonoBehaviour
{
	public string LevelX;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(this.LevelX);
		}
	}

	public virtual void Main()
	{
	}
}
