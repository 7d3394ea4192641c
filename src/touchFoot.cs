/*
 * Clicking the foot alternates the player's "Right Leg" and "Right Leg2" animations, tracked by
 * prva. While speaktalk is set, clicks only write a log. Otherwise they also need the player awake
 * and no bedroom, kitchen, gym, wardrobe, level-up, numberTwo or quit state active.
 */
using UnityEngine;

public class touchFoot : MonoBehaviour {
    bool prva, druga;
	// Use this for initialization

    public void Start()
    {
        druga = false;
        prva = false;
    }
    public void OnMouseDown () {
        if (Managers.Room.speaktalk)
        {
            Debug.Log("slusa_Prica");
        }else if (Managers.Player.isAwake && !Managers.Room.BedRoom.activeInHierarchy && !Managers.Room.Kitchen.activeInHierarchy && !Managers.Room.Gym.activeInHierarchy && !Managers.Wardrobe.isActiveWarderobe && !Managers.Level.levelUpCanvas.activeInHierarchy && !Managers.Player.wc.numberTwo && !Managers.Room.QuitPanel.activeInHierarchy)
        {
            if (!prva && !druga)
            {
                Managers.Player.anim.Play("Right Leg");
                prva = true;
                return;
            }
            else if (prva && !druga)
            {
                Managers.Player.anim.Play("Right Leg2");
                druga = false;
                prva = false;
                return;
            }
        }
	    
	}
}
