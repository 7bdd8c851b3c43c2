/*
 * Picks a random background sprite at scene start and keeps its index in the static Num so that
 * BackgroundWin can show the same image.
 */
using System;
using UnityEngine;

[Serializable]
public class Background : MonoBehaviour
{
	public Sprite[] Backgrounds;

	[NonSerialized]
	public static int Num;

	public int _Num;

	public virtual void Start()
	{
		// Integer Range excludes 11 and gives 0 to 10, so Backgrounds needs at least eleven
		// entries.
		Background.Num = UnityEngine.Random.Range(0, 11);
		((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.Backgrounds[Background.Num];
	}

	public virtual void Update()
	{
		this._Num = Background.Num;
	}

	public virtual void Main()
	{
	}
}
