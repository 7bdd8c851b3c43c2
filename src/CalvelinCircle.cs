/*
 * Spins its object one degree about the z axis each frame, so the speed of rotation follows the
 * frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class CalvelinCircle : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.gameObject.transform.Rotate(new Vector3(0f, 0f, 1f));
	}

	public virtual void Main()
	{
	}
}
