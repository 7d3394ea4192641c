/*
 * Alternates two leg animations on clicks while the pet is awake, outside the bedroom, kitchen and
 * gym, with no wardrobe, level-up, quit panel or wc.numberTwo active. While speaktalk is set,
 * clicks only log.
 */
using UnityEngine;

public class foottouchl : MonoBehaviour
{
    CharacterSoundPlayer Sound;
    private bool prva;
    private bool druga;
    public void Start()
    {
        druga = false;
        prva = false;
    }






public void OnMouseDown()
    {

        if (Managers.Room.speaktalk)
        {
            Debug.Log("slusa_Prica");

        }
        else
        {
            if (Managers.Player.isAwake && !Managers.Room.BedRoom.activeInHierarchy
            && !Managers.Room.Kitchen.activeInHierarchy
            && !Managers.Room.Gym.activeInHierarchy
            && !Managers.Wardrobe.isActiveWarderobe
            && !Managers.Level.levelUpCanvas.activeInHierarchy
            && !Managers.Player.wc.numberTwo
            && !Managers.Room.QuitPanel.activeInHierarchy
            )
            {
                   

                    // druga is never set to true, so clicks simply alternate: the first plays Left
                    // Leg and sets prva, and the next plays Left Leg2 and clears both.
                    if (!prva && !druga)
                {
                    Managers.Player.anim.Play("Left Leg");
                    prva = true;

                }
                else if (prva && !druga)
                {
                    Managers.Player.anim.Play("Left Leg2");
                    druga = false;
                    prva = false;
                }


            }
        }
    }
}
