/*
 * Acts when an object tagged "Player" enters its trigger: quits the application if Exit is set,
 * and otherwise loads the scene named appLevel.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
	public string appLevel;

	public bool Exit;

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.collider2D.tag == "Player")
		{
			if (!this.Exit)
			{
				Application.LoadLevel(this.appLevel);
			}
			else if (this.Exit)
			{
				Application.Quit();
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
