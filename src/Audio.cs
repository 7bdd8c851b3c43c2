/*
 * Keeps the GameObject that holds this component alive across scene loads by marking it in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class Audio : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
	}

	public virtual void Main()
	{
	}
}
