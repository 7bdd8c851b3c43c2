/*
 * Destroys its own object when it has a collision, not a trigger contact, with an object tagged
 * "Player".
 */
using System;
using UnityEngine;

[Serializable]
public class Stickmans : MonoBehaviour
{
	public virtual void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag == "Player")
		{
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
