/*
 * Shows the background sprite at the index Background last chose, so the win screen matches the
 * level; Num is 0 until a Background has started.
 */
using System;
using UnityEngine;

[Serializable]
public class BackgroundWin : MonoBehaviour
{
	public Sprite[] Backgrounds;

	public virtual void Start()
	{
		((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.Backgrounds[Background.Num];
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
