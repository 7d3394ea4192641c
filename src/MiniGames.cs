/*
 * Opens and closes a mini-games panel and keeps its open state in three places: the static
 * OpenMini and OpenMiniPanel fields and the OpenMini PlayerPrefs key. Start reads that key, so a
 * panel left open is shown again. The panel opens either by clicking this object's 2D collider or
 * through OpenMiniButton, which plays an animation, waits and checks again. Both paths use the
 * same eight-part gate, and Close undoes the open steps. When sleep is below 10, a sleep potion
 * image is shown briefly instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MiniGames : MonoBehaviour {
    
    /// <summary>
    /// Static, so every instance and any other script see one shared flag; it mirrors OpenMini as a
    /// bool.
    /// </summary>
    public static bool OpenMiniPanel;
    public GameObject  MiniGamesPanel;
    public BoxCollider2D ovaj;
    public GameObject Facijalne;
    public GameObject Settings;
    public GameObject Rooms;
    public GameObject HudCanvas;
    public GameObject GiftPan;
    public AudioClip Play1;
    public AudioSource _audioSrc;
    /// <summary>
    /// 0 means closed and 1 means open. Start reads it from PlayerPrefs and uses the current static
    /// value as the default when the key is missing.
    /// </summary>
    public static int OpenMini;
    
    public AudioSource Macka;
    public Animator MiniGame;
    public GameObject SleepPotion;

    void Start () {
        // Muted here and unmuted only in the closed branch, so a stored value other than 0 or 1
        // leaves the character sound muted.
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);
        SleepPotion.SetActive(false);
        OpenMini = PlayerPrefs.GetInt("OpenMini", OpenMini);

        if (OpenMini == 0)
        {
            OpenMiniPanel = false;
            MiniGamesPanel.SetActive(false);
            Macka.volume = 1;
            Managers.Player.KarakterZvuk.SetFloat("BobVolume", 0f);
        }
        else if (OpenMini == 1)
        {
            OpenMiniPanel = true;
            MiniGamesPanel.SetActive(true);
            // Restoring an open panel moves the room's character to PausePosition, as the open
            // paths do with Facijalne.
            Managers.Room.Character.transform.position = Managers.Room.PausePosition;
            Macka.volume = 0;
            Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);
        }

    }
	
	public void OnMouseDown()
    {

        // The gate requires no arrangement or wardrobe mode, an awake player, no pause, sleep
        // above 10, hidden quit and level-up canvases and hidden Settings. The same condition
        // appears twice in WaithMini, so a change must be made in all three places.
        if (Managers.Arrangement.isActiveArrangment == false && Managers.Wardrobe.isActiveWarderobe == false && Managers.Player.isAwake == true && Managers.Room.OpenPause == false && Managers.Player.sleep.value > 10 && Managers.Room.QuitPanel.activeInHierarchy == false && Managers.Level.levelUpCanvas.activeInHierarchy == false && Settings.activeInHierarchy == false)
        {


            OpenMini = 1;
            adsUnity.HideBanner();
            OpenMiniPanel = true;
            Managers.Player.anim.Play("Settings");
            _audioSrc.clip = Play1;
            _audioSrc.volume = 0.3f;
            _audioSrc.Play();

            PlayerPrefs.SetInt("OpenMini", OpenMini);
            Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);
            PlayerPrefs.Save();
            MiniGamesPanel.SetActive(true);
            Facijalne.transform.position = Managers.Room.PausePosition;
            HudCanvas.SetActive(false);
            // OnMouseDown needs this collider, so disabling it blocks further clicks until Close
            // enables it again.
            ovaj.enabled = false;
            GiftPan.SetActive(false);

        }
        else if (Managers.Player.sleep.value < 10)
        {
            // Reached only when sleep is strictly below 10; a sleep of exactly 10 fails both tests
            // and the click does nothing.
            StartCoroutine(DestroySleep(2f));
        }

    }

    public void OpenMiniButton()
    {

        adsUnity.HideBanner();
        _audioSrc.clip = Play1;
        _audioSrc.volume = 0.3f;
        _audioSrc.Play();
        // The 0.3 seconds is the pause between starting the MiniGame animation and actually
        // opening the panel.
        StartCoroutine(WaithMini(0.3f));
    }

    public void Close()
    {
        // Re-enables the collider that OnMouseDown disabled, so a click can open the panel again.
        ovaj.enabled = true;
        OpenMini = 0;
        OpenMiniPanel = false;
        PlayerPrefs.SetInt("OpenMini", OpenMini);
        PlayerPrefs.Save();
        MiniGamesPanel.SetActive(false);
        // Facijalne goes back to the living-room position, and the cat and character sounds are
        // restored to full.
        Facijalne.transform.position = Managers.Room.CharacterLivingRoomPostion;
        Macka.volume = 1;
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", 0f);
        HudCanvas.SetActive(true);
    }
    
    private IEnumerator WaithMini(float Time)
    {


        if (Managers.Arrangement.isActiveArrangment == false && Managers.Wardrobe.isActiveWarderobe == false && Managers.Player.isAwake == true && Managers.Room.OpenPause == false && Managers.Player.sleep.value > 10 && Managers.Room.QuitPanel.activeInHierarchy == false && Managers.Level.levelUpCanvas.activeInHierarchy == false && Settings.activeInHierarchy == false)
        {
            MiniGame.Play("MiniGame");
        }
        else if (Managers.Player.sleep.value < 10)
        {
            // The potion shows for 1 second here, against 2 on a click. The coroutine still goes
            // on to the wait and the second gate check, which passes only if the state has changed
            // in the meantime.
            StartCoroutine(DestroySleep(1f));
        }
        yield return new WaitForSeconds(Time);

        // The conditions are rechecked after the wait because state may have changed meanwhile.
        if (Managers.Arrangement.isActiveArrangment == false && Managers.Wardrobe.isActiveWarderobe == false && Managers.Player.isAwake == true && Managers.Room.OpenPause == false && Managers.Player.sleep.value > 10 && Managers.Room.QuitPanel.activeInHierarchy == false && Managers.Level.levelUpCanvas.activeInHierarchy == false && Settings.activeInHierarchy == false)
        {

            // Unlike OnMouseDown, this path does not disable the collider, hide GiftPan or change
            // Macka's volume.
            OpenMini = 1;
            OpenMiniPanel = true;
            PlayerPrefs.SetInt("OpenMini", OpenMini);
            PlayerPrefs.Save();
            Managers.Player.anim.Play("Settings");
            Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);
            MiniGamesPanel.SetActive(true);
            Facijalne.transform.position = Managers.Room.PausePosition;

            HudCanvas.SetActive(false);

        }
    }

    private IEnumerator DestroySleep(float Time)
    {
        // Each call hides the potion when its own wait ends, so with overlapping calls the first
        // to finish hides it.
        SleepPotion.SetActive(true);
        yield return new WaitForSeconds(Time);
        SleepPotion.SetActive(false);
    }
}
