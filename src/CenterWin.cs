/*
 * Sets the static Win flag when an object tagged "Player" enters this trigger. From then on, each
 * frame activates WinGame and destroys Sphere, and Score reads the same flag.
 */
using System;
using UnityEngine;

[Serializable]
public class CenterWin : MonoBehaviour
{
	[NonSerialized]
	public static bool Win;

	public bool _Win;

	public GameObject WinGame;

	public GameObject Sphere;

	public virtual void Start()
	{
		// Static values outlive scene loads, so the flag is cleared when the scene starts.
		CenterWin.Win = false;
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.collider2D.tag == "Player")
		{
			CenterWin.Win = true;
		}
	}

	public virtual void Update()
	{
		this._Win = CenterWin.Win;
		if (CenterWin.Win)
		{
			this.WinGame.SetActive(true);
			UnityEngine.Object.Destroy(this.Sphere);
		}
	}

	public virtual void Main()
	{
	}
}
