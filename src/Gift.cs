using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tapping the gift opens a reward offer panel; NoPress and ShowVideo1 close it and return to the
/// living room.
/// </summary>
public class Gift : MonoBehaviour
{
    public GameObject Gift1;
    public ParticleSystem snow;
    public AudioClip ZVUK;
    public AudioSource giftsound;
    public BoxCollider giftcol;
    
    void Start()
    {
        Gift1.SetActive(false);
    }

    /// <summary>
    /// The panel only opens with no quit, mini-game, arrangement or level-up overlay; then the pet
    /// is moved to the pause spot and OpenPause set.
    /// </summary>
    private void OnMouseDown()
    {
        if (!Managers.Room.QuitPanel.activeInHierarchy && !Managers.Room.MiniGamePanel.activeInHierarchy && !Managers.Arrangement.isActiveArrangment && !Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            // Emission is reset before Sneg switches it on for 3 s.
            snow.enableEmission = false;
            StartCoroutine("Sneg");
            Gift1.SetActive(true);

            // Mutes the pet (-80 dB) while the gift sound plays; NoPress gives the volume back.
            Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);

            giftsound.clip = ZVUK;
            giftsound.volume = 1f;
            giftsound.Play();
            // The collider stays off until a panel button runs, so the gift cannot be reopened
            // meanwhile.
            giftcol.enabled = false;

            Managers.Player.anim.Play("Settings");
            Debug.Log("Ovde otvara panel");
            Managers.Room.Character.transform.position = Managers.Room.PausePosition;
            Managers.Room.OpenPause = true;
        }
    }

    public void NoPress() {
        Gift1.SetActive(false);
        Managers.Room.Character.SetActive(true);
        Managers.Room.OpenPause = false;
        Managers.Room.goToLivingRoom();
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", 0f);
        giftcol.enabled = true;
        snow.enableEmission = false;
    }

    public void ShowVideo1() {
        // The reward video is requested under the placement name "Gift" before the panel closes.
        adsUnity.ShowRewardVideo("Gift");
        Gift1.SetActive(false);
        giftcol.enabled = true;
        Managers.Room.Character.SetActive(true);
        Managers.Room.OpenPause = false;
        Managers.Room.goToLivingRoom();
    }

    /// <summary>
    /// Shows snow for 3 seconds.
    /// </summary>
    public IEnumerator Sneg()
    {
        snow.enableEmission = true;
        yield return new WaitForSeconds(3);
        snow.enableEmission = false;
    }

}
