/*
 * Plays three sound effects through one AudioSource; Awake publishes the instance as a static, so
 * callers such as ExitFps1 reach it only after Awake has run.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour
{
	public static GameSoundResR gameSoundRes;
	public AudioSource audioSource;
	public AudioClip buttonClick;
	public AudioClip buyBullet;
	public AudioClip equip;

	private void Awake()
	{
		GameSoundResR.gameSoundRes = this;
	}

	public void ButtonClick()
	{
		this.audioSource.PlayOneShot(this.buttonClick);
	}

	public void PlayBuyBullet()
	{
		this.audioSource.PlayOneShot(this.buyBullet);
	}

	public void PlayEquip()
	{
		this.audioSource.PlayOneShot(this.equip);
	}
}
