/*
 * Rotates its object about z by the static move degrees each frame; Control sets move while its
 * collider is pressed and sets it to zero on release.
 */
using System;
using UnityEngine;

[Serializable]
public class CircleAI : MonoBehaviour
{
	[NonSerialized]
	public static float move;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.gameObject.transform.Rotate(new Vector3(0f, 0f, CircleAI.move));
	}

	public virtual void Main()
	{
	}
}
