using UnityEngine;

public class UISoundManager : SingletonMonoBehaviour<UISoundManager>
{
	public AudioClip click;
	public AudioClip confirm;
	public AudioClip popupOpen;
	public AudioClip popupClose;

	public void PlaySFXUIClick()
	{
		Play(click);
	}

	public void PlaySFXUIConfirm()
	{
		Play(confirm);
	}

	public void PlaySFXUIPopupOpen()
	{
		Play(popupOpen);
	}

	public void PlaySFXUIPopupClose()
	{
		Play(popupClose);
	}

	void Play(AudioClip clip)
	{
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
