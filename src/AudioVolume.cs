/*
 * Keeps a global sound on/off flag in the static volume (1 on, 0 off), saves it under the
 * PlayerPrefs key "volume", and applies it to AudioListener every frame. Instances with button set
 * also act as a toggle: a click flips the flag and saves it, and their sprite shows tVolume when
 * sound is on and fVolume when it is off.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioVolume : MonoBehaviour
{
	[NonSerialized]
	public static int volume = 1;

	public bool button;

	public Sprite fVolume;

	public Sprite tVolume;

	public virtual void Update()
	{
		if (AudioVolume.volume == 1)
		{
			AudioListener.volume = 1f;
			if (this.button)
			{
				((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.tVolume;
			}
		}
		else if (AudioVolume.volume == 0)
		{
			AudioListener.volume = 0f;
			if (this.button)
			{
				((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = this.fVolume;
			}
		}
	}

	public virtual void Start()
	{
		this.loadstuff();
	}

	public virtual void OnMouseDown()
	{
		if (this.button && AudioVolume.volume == 1)
		{
			AudioVolume.volume = 0;
			this.savestuff();
		}
		else if (this.button && AudioVolume.volume == 0)
		{
			AudioVolume.volume = 1;
			this.savestuff();
		}
	}

	public virtual void loadstuff()
	{
		// Defaults to 1, so a first run starts with sound on.
		AudioVolume.volume = PlayerPrefs.GetInt("volume", 1);
	}

	public virtual void savestuff()
	{
		PlayerPrefs.SetInt("volume", AudioVolume.volume);
	}

	public virtual void Main()
	{
	}
}
