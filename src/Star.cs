/*
 * When an object tagged "Player" touches it, adds one to Score.Stars and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Star : MonoBehaviour
{
	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.collider2D.tag == "Player")
		{
			Score.Stars++;
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
