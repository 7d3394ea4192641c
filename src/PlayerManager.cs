using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// The pet: its animator, its sound mixer, the four needs and whether it is awake. The awake state
/// and the needs are kept in PlayerPrefs under "isAwake", "eat", "play", "sleep" and "wc"; a fresh
/// pet is awake with every need at 70.
/// </summary>
public class PlayerManager : MonoBehaviour, IGameManager
{
    private ManagerStatus _status;
    public ManagerStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public Animator anim;
    public AudioMixer KarakterZvuk;
    public EatNeed eat;
    public PlayNeed play;
    public SleepNeed sleep;
    public WCNeed wc;
    public GameObject eatCollider;
    public bool isAwake;

    private const float pocetnaPotreba = 70f;

    public void Startup()
    {
        MelvoNorCall.GetInstance().logi("PlayerManager Startup");

        isAwake = PlayerPrefs.GetInt("isAwake", 1) == 1;
        Ucitaj(eat, "eat");
        Ucitaj(play, "play");
        Ucitaj(sleep, "sleep");
        Ucitaj(wc, "wc");
        // A pet saved asleep goes on sleeping, so its sleep keeps rising.
        if (!isAwake)
        {
            sleep.IncSleepValue();
        }
        status = ManagerStatus.Started;
    }

    /// <summary>
    /// Leaving the app or quitting it saves the state: the lamp changes isAwake without a save.
    /// </summary>
    public void OnApplicationFocus(bool focus)
    {
        if (!focus)
        {
            AutoSavePlayerPrefs();
        }
    }

    public void OnApplicationQuit()
    {
        AutoSavePlayerPrefs();
    }

    public void AutoSavePlayerPrefs()
    {
        MelvoNorCall.GetInstance().logi("PlayerManager AutoSavePlayerPrefs");
        Zapamti();
        PlayerPrefs.Save();
    }

    private void Ucitaj(Need need, string key)
    {
        need.value = Mathf.Clamp(PlayerPrefs.GetFloat(key, pocetnaPotreba), 0f, 100f);
        need.SetPercentageText();
    }

    private void Zapamti()
    {
        PlayerPrefs.SetInt("isAwake", isAwake ? 1 : 0);
        PlayerPrefs.SetFloat("eat", eat.value);
        PlayerPrefs.SetFloat("play", play.value);
        PlayerPrefs.SetFloat("sleep", sleep.value);
        PlayerPrefs.SetFloat("wc", wc.value);
    }
}
