/*
 * A click plays the player's Rep animation, or only logs while Managers.Room.speaktalk is true. It
 * also needs an awake player; inactive bedroom, kitchen and gym; a closed wardrobe; hidden
 * level-up and quit panels; and wc.numberTwo false.
 */
using UnityEngine;

public class Rep : MonoBehaviour {

	
	public void OnMouseDown()
    {

        if (Managers.Room.speaktalk == true)
        {
            Debug.Log("slusa_Prica");
        }
        else if (Managers.Player.isAwake == true && Managers.Room.BedRoom.activeInHierarchy == false && Managers.Room.Kitchen.activeInHierarchy == false && Managers.Room.Gym.activeInHierarchy == false && Managers.Wardrobe.isActiveWarderobe == false && Managers.Level.levelUpCanvas.activeInHierarchy == false && Managers.Player.wc.numberTwo == false && Managers.Room.QuitPanel.activeInHierarchy == false)
        {
            Managers.Player.anim.Play("Rep");

        }
        

    }


}
