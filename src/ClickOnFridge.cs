/*
 * Clicking this object's collider, while no pause, arrangement, level-up or quit panel is open,
 * calls goToSupermarket and plays the Play clip at full volume on the assigned source.
 */
using UnityEngine;

public class ClickOnFridge : MonoBehaviour
{
    public AudioSource _audioSrc;
    public AudioClip Play;

    public void OnMouseDown()
    {
     if (!Managers.Room.OpenPause && !Managers.Arrangement.isActiveArrangment && !Managers.Level.levelUpCanvas.activeInHierarchy && !Managers.Room.QuitPanel.activeInHierarchy)
        {
            Managers.Room.goToSupermarket();
            _audioSrc.clip = Play;
            _audioSrc.volume = 1f;
            _audioSrc.Play();

        }
    }
}
