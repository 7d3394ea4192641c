using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rooms, the room's panels, colliders and buttons, and where the character stands in each
/// room. One room is shown at a time; which one is saved in PlayerPrefs under "LastRoom" and shown
/// again at Startup.
/// </summary>
public class RoomManager : MonoBehaviour, IGameManager
{
    private ManagerStatus _status;
    public ManagerStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public GameObject livingRoom;
    public GameObject Kitchen;
    public GameObject BedRoom;
    public GameObject WC;
    public GameObject Gym;
    public GameObject Supermarket;

    public GameObject QuitPanel;
    public GameObject MiniGamePanel;
    public GameObject Giftpanel;
    public GameObject Gift;
    public GameObject ArrangeIcon;
    public GameObject GoToGymIcon;
    public GameObject Character;
    public GameObject currentArrangementCanvas;

    public GameObject playCollider;
    public GameObject eatCollider;
    public GameObject headCollider;
    public GameObject footCollider;
    public GameObject RepCollider;
    public GameObject handColliderRight;

    public Button Prekidac;
    public Button PlayButton;
    public Button SleepButton;
    public Button WcButton;
    public Button EatButton;

    public Vector3 CharacterLivingRoomPostion;
    public Vector3 CharacterKitchenPostion;
    public Vector3 CharacterWCPostion;
    public Vector3 CharacterWCPostionToilet;
    public Vector3 CharacterBedRoomPostion;
    public Vector3 PausePosition;

    public AudioSource GlobalAudioSource;
    public AudioClip ShowerCurtainClose;
    public Transform ZavesaOtvorena;
    public BoxCollider2D konzola;

    public string CharacterName;
    public Text CharacterNameTextField;

    public bool OpenPause;
    public bool speaktalk;
    public bool isInBedRoom;

    public void Startup()
    {
        OpenPause = false;
        speaktalk = false;
        // The saved number is the room's place in Sobe(): 0 living room ... 5 supermarket.
        int soba = PlayerPrefs.GetInt("LastRoom", 0);
        GameObject[] sobe = Sobe();
        if (soba < 0 || soba >= sobe.Length)
        {
            soba = 0;
        }
        PokaziSobu(sobe[soba]);
        MelvoNorCall.GetInstance().logi("RoomManager Startup room:" + sobe[soba].name);
        status = ManagerStatus.Started;
    }

    public void goToLivingRoom()
    {
        MelvoNorCall.GetInstance().logi("RoomManager goToLivingRoom");
        PokaziSobu(livingRoom);
    }

    public void goToKitchen()
    {
        MelvoNorCall.GetInstance().logi("RoomManager goToKitchen");
        PokaziSobu(Kitchen);
    }

    public void goToWC()
    {
        MelvoNorCall.GetInstance().logi("RoomManager goToWC");
        PokaziSobu(WC);
    }

    public void goToBedRoom()
    {
        MelvoNorCall.GetInstance().logi("RoomManager goToBedRoom");
        PokaziSobu(BedRoom);
    }

    public void goToGym()
    {
        MelvoNorCall.GetInstance().logi("RoomManager goToGym");
        PokaziSobu(Gym);
    }

    public void goToSupermarket()
    {
        MelvoNorCall.GetInstance().logi("RoomManager goToSupermarket");
        PokaziSobu(Supermarket);
    }

    /// <summary>
    /// Saves which room is shown; a caller that needs it on disk calls PlayerPrefs.Save.
    /// </summary>
    public void SaveLastRoom()
    {
        GameObject[] sobe = Sobe();
        for (int i = 0; i < sobe.Length; i++)
        {
            if (sobe[i].activeSelf)
            {
                PlayerPrefs.SetInt("LastRoom", i);
                MelvoNorCall.GetInstance().logi("RoomManager SaveLastRoom room:" + sobe[i].name);
                return;
            }
        }
    }

    /// <summary>
    /// Closes the mini-game panel. The saved "OpenMini" is left as it is: ArrangementManager calls
    /// this at Startup, before MiniGames reopens the panel from it.
    /// </summary>
    public void Exit()
    {
        MelvoNorCall.GetInstance().logi("RoomManager Exit");
        if (MiniGamePanel.activeSelf)
        {
            // The panel parked the character out of view.
            Character.transform.position = PozicijaSobe(PrikazanaSoba());
        }
        MiniGamePanel.SetActive(false);
        MiniGames.OpenMiniPanel = false;
        konzola.enabled = true;
    }

    public void NoQuit()
    {
        MelvoNorCall.GetInstance().logi("RoomManager NoQuit");
        QuitPanel.SetActive(false);
    }

    /// <summary>
    /// Removes the sleep effects the character shows while asleep: the Z's and the effects that
    /// CharacterSoundPlayer (on the animator's object, where the animation events land) turns off.
    /// </summary>
    public void DestroyZEf()
    {
        MelvoNorCall.GetInstance().logi("RoomManager DestroyZEf");
        CharacterSoundPlayer efekti = Managers.Player.anim.GetComponent<CharacterSoundPlayer>();
        if (efekti != null)
        {
            efekti.z5.SetActive(false);
            efekti.TurnOf();
        }
    }

    /// <summary>
    /// Ends what the room had pending when the pet wakes: the talk lock (its animation may have been
    /// cut by sleep), a pause that parked the character, and the sleep speed-up offer.
    /// </summary>
    public void Cancel()
    {
        MelvoNorCall.GetInstance().logi("RoomManager Cancel");
        speaktalk = false;
        Prekidac.interactable = true;
        PlayButton.interactable = true;
        SleepButton.interactable = true;
        WcButton.interactable = true;
        EatButton.interactable = true;
        Managers.Arrangement.EnterArrang.interactable = true;
        if (OpenPause)
        {
            OpenPause = false;
            Character.transform.position = PozicijaSobe(PrikazanaSoba());
        }
        if (Managers.Arrangement.Speeduppanel.activeSelf)
        {
            Managers.Arrangement.Speeduppanel.SetActive(false);
            Managers.Player.KarakterZvuk.SetFloat("BobVolume", 0f);
        }
    }

    private GameObject[] Sobe()
    {
        return new GameObject[] { livingRoom, Kitchen, BedRoom, WC, Gym, Supermarket };
    }

    /// <summary>
    /// The shown room; the living room when none is.
    /// </summary>
    private GameObject PrikazanaSoba()
    {
        foreach (GameObject soba in Sobe())
        {
            if (soba.activeSelf)
            {
                return soba;
            }
        }
        return livingRoom;
    }

    /// <summary>
    /// Shows that room alone and puts the character at its place.
    /// </summary>
    private void PokaziSobu(GameObject prikazi)
    {
        foreach (GameObject soba in Sobe())
        {
            soba.SetActive(soba == prikazi);
        }
        isInBedRoom = prikazi == BedRoom;
        Character.transform.position = PozicijaSobe(prikazi);
    }

    /// <summary>
    /// In the supermarket the character waits out of view; the gym has no place of its own and uses
    /// the living room's.
    /// </summary>
    private Vector3 PozicijaSobe(GameObject soba)
    {
        if (soba == Kitchen)
        {
            return CharacterKitchenPostion;
        }
        if (soba == BedRoom)
        {
            return CharacterBedRoomPostion;
        }
        if (soba == WC)
        {
            return Managers.Player.wc.numberTwo ? CharacterWCPostionToilet : CharacterWCPostion;
        }
        if (soba == Supermarket)
        {
            return PausePosition;
        }
        return CharacterLivingRoomPostion;
    }
}
