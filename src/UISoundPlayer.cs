/*
 * Plays short UI clips through the one AudioSource on this object, fetched in Awake; each call
 * swaps the clip, sets volume 0.5 and restarts playback, cutting off any clip still playing.
 */
using UnityEngine;

public class UISoundPlayer : MonoBehaviour
{
    public AudioClip ConfirmationSound;
    public AudioClip CoinSound;
    public AudioClip NextRoom;
    private AudioSource _GlobalSoundSource;

    public void Awake()
    {
        _GlobalSoundSource = GetComponent<AudioSource>();
  
    }


    public void PlayConfirmationSound()
    {
        _GlobalSoundSource.clip = ConfirmationSound;
        _GlobalSoundSource.volume = 0.5f;
        _GlobalSoundSource.Play();
    }

    public void PlayCoinSound()
    {
        _GlobalSoundSource.clip = CoinSound;
        _GlobalSoundSource.volume = 0.5f;
        _GlobalSoundSource.Play();
    }

}
