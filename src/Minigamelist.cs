/*
 * F1 to F5 each activate exactly one of f1 to f5 and deactivate the other four, then play the Play
 * clip at full volume on _audioSrc. Calling the same method twice re-applies the same state and
 * restarts the sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Minigamelist : MonoBehaviour {

    public GameObject f1, f2, f3, f4, f5;
    public AudioClip Play;

    public AudioSource _audioSrc;

    public void F1()
    {
        f1.SetActive(true);
        f2.SetActive(false);
        f3.SetActive(false);
        f4.SetActive(false);
        f5.SetActive(false);
        // Clip and volume are set on every call because _audioSrc may hold another clip. Play
        // restarts from the beginning, so rapid clicks cut the earlier sound short.
        _audioSrc.clip = Play;
        _audioSrc.volume = 1f;
        _audioSrc.Play();
    }
    public void F2()
    {
        f1.SetActive(false);
        f2.SetActive(true);
        f3.SetActive(false);
        f4.SetActive(false);
        f5.SetActive(false);
        _audioSrc.clip = Play;
        _audioSrc.volume = 1f;
        _audioSrc.Play();
    }
    public void F3()
    {
        f1.SetActive(false);
        f2.SetActive(false);
        f3.SetActive(true);
        f4.SetActive(false);
        f5.SetActive(false);
        _audioSrc.clip = Play;
        _audioSrc.volume = 1f;
        _audioSrc.Play();
    }    
    public void F4()
    {
        f1.SetActive(false);
        f2.SetActive(false);
        f3.SetActive(false);
        f4.SetActive(true);
        f5.SetActive(false);
        _audioSrc.clip = Play;
        _audioSrc.volume = 1f;
        _audioSrc.Play();
    }    
    
    public void F5()
    {
        f1.SetActive(false);
        f2.SetActive(false);
        f3.SetActive(false);
        f4.SetActive(false);
        f5.SetActive(true);
        _audioSrc.clip = Play;
        _audioSrc.volume = 1f;
        _audioSrc.Play();
    }

}
