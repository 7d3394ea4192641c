/*
 * Drives the AudioSource on this object. Most public methods put one clip on it, set a fixed
 * volume and call Play, which stops whatever the source was playing, so the latest call wins.
 * Awake mutes the source, so nothing is heard until a method sets a volume. Other methods do the
 * following: step the Brojac and Stomak counters into the player animator's integer "brojacanim";
 * show the food object for a second when the animator is in "Hangry Iddle" and no panel is open;
 * lock or unlock the room buttons around the speaktalk flag; and hide two effect objects.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Plays sounds for the player, such as eating sounds.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class CharacterSoundPlayer : MonoBehaviour
{
    /// <summary>
    /// Shown by foodenter when its checks pass, and hidden again by the ugasi coroutine one second
    /// later.
    /// </summary>
    public GameObject food;
    public AudioClip Empty;
    /// <summary>
    /// Toggled by PlayDrink on each call, so its inspector value decides which of the two clips
    /// plays first.
    /// </summary>
    public bool mazenje;

    public AudioClip Patos;
    public AudioClip Pad;
    public AudioClip Pad0;
    public AudioClip Pad2;
    public AudioClip Anim_0;
    public AudioClip Anim_1;
    public AudioClip Anim_2;
    public AudioClip Anim_3;
    public AudioClip Anim_4;
    public AudioClip Anim_5;
    public AudioClip Anim_5_2;
    public AudioClip Anim_5_3;
    public AudioClip Anim_6;
    public AudioClip Punch;
    public AudioClip Anim_6_2;
    public AudioClip Anim_10;
    public AudioClip Anim_12;
    public AudioClip Anim_13;
    public AudioClip Anim_14;
    public AudioClip Anim_16;
    public AudioClip Anim_17;
    public AudioClip Anim_18_2;
    public AudioClip Anim19;
    public AudioClip Anim20;
    public AudioClip Anim21;
    public AudioClip Anim22;
    public AudioClip Anim23;
    public AudioClip Anim24;
    public AudioClip Anim25;
    public AudioClip Anim26;
    public AudioClip Anim27;
    public AudioClip Anim28;
    public AudioClip Anim29;
    public AudioClip Anim30;
    public AudioClip Anim31;
    public AudioClip Anim32;
    public AudioClip Anim33;
    public AudioClip Anim34;
    public AudioClip Anim35;
    public AudioClip Anim36;
    public AudioClip Dancing1;
    public AudioClip Hi;
    public AudioClip Jupi;
    public AudioClip Smeh;
    public AudioClip Tegovi;
    public AudioClip Tezi;
    public AudioClip ToiletFlush1;
    public AudioClip Drink;

    /// <summary>
    /// Replaced in Awake by the AudioSource on this object, which RequireComponent makes sure
    /// exists, so an inspector value here does not survive.
    /// </summary>
    public AudioSource _audioSrc;
    public GameObject z5;
    public GameObject Parent;
    public GameObject EfekatVatra;
    public GameObject EfekatZvezdice;
    
    /// <summary>
    /// Shared by BrojacZaDve and BrojacZaTri, so calling both mixes a wrap at 2 and a wrap at 3 on
    /// the same count.
    /// </summary>
    public int Brojac;
    /// <summary>
    /// Counter for Stomakdve, cycling between 0 and 1.
    /// </summary>
    public int Stomak;

    public void Awake()
    {
        _audioSrc = GetComponent<AudioSource>();
        // Starts silent; every method here that plays a clip sets its own volume first.
        _audioSrc.volume = 0;
    }

    public void foodenter()
    {
        // Food is shown only from the "Hangry Iddle" state of layer 0 and while none of the
        // blocking modes or panels is active; otherwise the call only schedules the hide below.
        if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Hangry Iddle") && !Managers.Arrangement.isActiveArrangment &&
            Managers.Player.isAwake && !Managers.Level.levelUpCanvas.activeInHierarchy && !Managers.Player.wc.numberTwo && 
            !Managers.Room.QuitPanel.activeInHierarchy && !Managers.Room.Giftpanel.activeInHierarchy)
        {
            food.SetActive(true);
        }
        // Runs whether or not the food was shown. Each call starts its own timer, so after a
        // second call half a second after the first, the food is still hidden at the first call's
        // one-second mark.
        StartCoroutine("ugasi");
    }
    public void Slusaprica()
    {
        // DragFood.OnMouseDown checks speaktalk and refuses to start eating while it is true.
        // Neslusaprica clears the flag and re-enables the same six controls, so the two methods
        // pair up.
        Managers.Room.speaktalk = true;
        Managers.Room.Prekidac.interactable = false;
        Managers.Room.PlayButton.interactable = false;
        Managers.Room.SleepButton.interactable = false;
        Managers.Room.WcButton.interactable = false;
        Managers.Room.EatButton.interactable = false;
        Managers.Arrangement.EnterArrang.interactable = false;
    }
    public void Neslusaprica()
    {
        Managers.Room.speaktalk = false;
        Managers.Room.PlayButton.interactable = true;
        Managers.Room.SleepButton.interactable = true;
        Managers.Room.WcButton.interactable = true;
        Managers.Room.EatButton.interactable = true;
        Managers.Room.Prekidac.interactable = true;
        Managers.Arrangement.EnterArrang.interactable = true;
    }
    //VRACA IDALE FOODA 
    public IEnumerator ugasi()
    {
        // WaitForSeconds counts scaled time, so the hide is delayed while Time.timeScale is 0.
        yield return new WaitForSeconds(1f);
        food.SetActive(false);
    }
    //EMPTY SOUND
    public void UTULIMUZIKU()
    {
        _audioSrc.clip = Empty;

        // Muted when the WC object is hidden and wc.value is above 20, and audible at 0.7
        // otherwise. For example, value 50 with WC hidden gives 0, value 15 gives 0.7, and any
        // value with WC visible gives 0.7.
        if (!Managers.Room.WC.activeInHierarchy && Managers.Player.wc.value > 20)
        {
            _audioSrc.volume = 0f;
        }
        else
        {
            _audioSrc.volume = 0.7f;
        }

        _audioSrc.Play();
    }


    public void BrojacZaDve()
    {
        // Starting from 0, three calls send 1, 2, then 0 to the animator. The third call raises
        // Brojac to 3, fires "Vrati" and resets it before SetInteger runs.
        Brojac++;

        if (Brojac > 2)
        {
            Managers.Player.anim.SetTrigger("Vrati");
            Brojac = 0;
        }

        Managers.Player.anim.SetInteger("brojacanim", Brojac);
    }
    public void Stomakdve()
    {
        Stomak++;

        // Cycles 1, 0, 1, 0 with no trigger, so the animator sees the counter alternate.
        if (Stomak > 1)
        {

            Stomak = 0;
        }

        Managers.Player.anim.SetInteger("brojacanim", Stomak);
    }
    public void BrojacZaTri()
    {
        Brojac++;

        // Four-step form of BrojacZaDve: from 0 it sends 1, 2, 3, then on the fourth call it fires
        // "Vrati" and sends 0.
        if (Brojac > 3)
        {
            Managers.Player.anim.SetTrigger("Vrati");
            Brojac = 0;
        }

        Managers.Player.anim.SetInteger("brojacanim", Brojac);
    }

    public void Patoss()
    {
        // Patoss through Jupii differ only in clip and fixed volume. EmptySound plays the same
        // Empty clip as UTULIMUZIKU, but at 0.2 and without its checks.
        _audioSrc.clip = Patos;
        _audioSrc.volume = 0.2f;
        _audioSrc.Play();
    }

    public void Padapocetak()
    {
        _audioSrc.clip = Pad0;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }
    public void Pada()
    {
        _audioSrc.clip = Pad;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }

    public void Padakraj()
    {
        _audioSrc.clip = Pad2;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }
    public void Smile()
    {
        _audioSrc.clip = Smeh;
        _audioSrc.volume = 0.8f;
        _audioSrc.Play();
    }
    public void Dancing()
    {
        _audioSrc.clip = Dancing1;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    public void EmptySound()
    {
        _audioSrc.clip = Empty;
        _audioSrc.volume = 0.2f;
        _audioSrc.Play();
    }
    public void Hii()
    {
        _audioSrc.clip = Hi;
        _audioSrc.volume = 0.8f;
        _audioSrc.Play();
    }
    public void Jupii()
    {
        _audioSrc.clip = Jupi;
        _audioSrc.volume = 0.8f;
        _audioSrc.Play();
    }
    //Omnonoms.. Spirit Animation 0
    public void PlayAnim_0()
    {
        // Volume is set before the clip here, which makes no difference because Play comes after
        // both.
        _audioSrc.volume = 0.6f;
        _audioSrc.clip = Anim_0;
        _audioSrc.Play();
    }
    //Mmppmm Satisfied Animation 1
    public void PlayAnim_1()
    {
        // While the mini-game panel flag is set, the clip still starts but at volume 0, so it
        // replaces and silences whatever the source was playing.
        if (MiniGames.OpenMiniPanel)
        {
            _audioSrc.volume = 0f;
        }
        else
        {
            _audioSrc.volume = 1f;
        }
        _audioSrc.clip = Anim_1;
        _audioSrc.Play();
    }
    //Omnoms.. Love Animation 2
    public void PlayAnim_2()
    {
        _audioSrc.clip = Anim_2;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    public void PlayAnim_tegovi()
    {
        _audioSrc.clip = Tegovi;
        _audioSrc.volume = 0.1f ;
        _audioSrc.Play();
    }
    public void Tezii()
    {
        _audioSrc.clip = Tezi;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }

    //Oohh Tiredness
    public void PlayAnim_3()
    {
        _audioSrc.clip = Anim_3;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //Poap Aww
    public void PlayAnim_4()
    {
        _audioSrc.clip = Anim_4;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    
    //Pomp
    public void PlayAnim_5()
    {
        _audioSrc.clip = Anim_5;
        _audioSrc.volume = 0.8f;
        _audioSrc.Play();
    }
    //aWW AW AW
    public void PlayAnim_5_2()
    {
        _audioSrc.clip = Anim_5_2;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    public void PlayAnim_5_3()
    {
        _audioSrc.clip = Anim_5_3;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }

    public void PlayAnim_8()
    {
        // Plays the Anim_1 clip at 0.5, without the mini-game check of PlayAnim_1.
        _audioSrc.clip = Anim_1;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //OmNom NO hoo
    public void PlayAnim_6()
    {
        _audioSrc.clip = Anim_6;
        _audioSrc.volume = 0.8f;
        _audioSrc.Play();
    }
    public void Punchh()
    {
        _audioSrc.clip = Punch;
        _audioSrc.volume = 0.8f;
        _audioSrc.Play();
    }
    public void PlayAnim_6_2()
    {
        _audioSrc.clip = Anim_6_2;
        _audioSrc.volume = 0.5f;
        // PlayOneShot layers Anim_6_2 over the source instead of restarting it. Its 0.5 scale
        // multiplies the source volume of 0.5, so the one-shot is heard at about 0.25.
        _audioSrc.PlayOneShot(Anim_6_2, 0.5f);
    }

    //2 OmNom NO'S Angry
    public void PlayAnim_10()
    {
        _audioSrc.clip = Anim_10;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //Silent Shouting
    public void PlayAnim_12()
    {
        _audioSrc.clip = Anim_12;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //Animation Sad
    public void PlayAnim_13()
    {
        _audioSrc.clip = Anim_13;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //OMnOms sad
    public void PlayAnim_14()
    {
        _audioSrc.clip = Anim_14;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //Ume Dragoooo
    public void PlayAnim_16()
    {
        _audioSrc.clip = Anim_16;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //Dzjega drag Neko
    public void PlayAnim_17()
    {
        _audioSrc.clip = Anim_17;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //Stomakk
    public void PlayAnim_18_2()
    {
        _audioSrc.clip = Anim_18_2;
        _audioSrc.volume = 0.5f;
        // The only place here that sets loop; the false value stays on the shared source for later
        // clips.
        _audioSrc.loop = false;
        _audioSrc.Play();
    }

    //WEE
    public void PlayAnim_19()
    {
        _audioSrc.clip = Anim19;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEEEW
    public void PlayAnim_20()
    {
        _audioSrc.clip = Anim20;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEEe
    public void PlayAnim_21()
    {
        _audioSrc.clip = Anim21;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEEE
    public void PlayAnim_22()
    {
        _audioSrc.clip = Anim22;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEE-WEEE
    public void PlayAnim_23()
    {
        _audioSrc.clip = Anim23;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEEE-WEEE
    public void PlayAnim_24()
    {
        _audioSrc.clip = Anim24;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEEE-WEEEE
    public void PlayAnim_25()
    {
        _audioSrc.clip = Anim25;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEEE-WEE
    public void PlayAnim_26()
    {
        _audioSrc.clip = Anim26;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEE-WE
    public void PlayAnim_27()
    {
        _audioSrc.clip = Anim27;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEE-WEEE
    public void PlayAnim_28()
    {
        _audioSrc.clip = Anim28;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEE
    public void PlayAnim_29()
    {
        _audioSrc.clip = Anim29;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WOOW
    public void PlayAnim_30()
    {
        _audioSrc.clip = Anim30;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEEE
    public void PlayAnim_31()
    {
        _audioSrc.clip = Anim31;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEE_O_WEE
    public void PlayAnim_32()
    {
        _audioSrc.clip = Anim32;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }

    //WEEE
    public void PlayAnim_33()
    {
        _audioSrc.clip = Anim33;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEE
    public void PlayAnim_34()
    {
        _audioSrc.clip = Anim34;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEE
    public void PlayAnim_35()
    {
        _audioSrc.clip = Anim35;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //WEE-WEe
    public void PlayAnim_36()
    {
        _audioSrc.clip = Anim36;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    //BOCA PIJE Koka kola
    public void PlayDrink()
    {
        // Alternates between Drink and Anim_17 on successive calls; with mazenje starting false,
        // the calls play Drink, Anim_17, Drink.
        if (mazenje == false)
        {
            _audioSrc.clip = Drink;
            _audioSrc.volume = 0.5f;
            _audioSrc.Play();
            mazenje = true;
        }
        else if (mazenje == true)
        {
            _audioSrc.clip = Anim_17;
            _audioSrc.volume = 0.5f;
            _audioSrc.Play();
            mazenje = false;
        }
    }

    public void ToiletFlush()
    {
        _audioSrc.clip = ToiletFlush1;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }

    public void TurnOf()
    {
        // Nothing in this class turns these two effects back on.
        EfekatVatra.SetActive(false);
        EfekatZvezdice.SetActive(false);
    }
}
