/*
 * Responds to a click on this object while the pet is awake, outside the bedroom, kitchen, WC and
 * gym, and with the wardrobe closed. It picks an animator blend value and plays "Head Touch2". Two
 * seconds later it shows the Grebe object, but only if the living room is still active.
 */
using System.Collections;
using UnityEngine;


public class HandTouch : MonoBehaviour
{
  
    public GameObject Grebe;



    private void OnStart()
    {

    }

    public void OnMouseDown()
    {
        if (Managers.Player.isAwake  && !Managers.Room.BedRoom.activeInHierarchy
            && !Managers.Room.Kitchen.activeInHierarchy
         && !Managers.Room.WC.activeInHierarchy
         && !Managers.Room.Gym.activeInHierarchy
         && !Managers.Wardrobe.isActiveWarderobe

            ) {

            // All four needs must be exactly zero to choose 1.5; any need above zero chooses 0.
            if (Managers.Player.play.value == 0 && Managers.Player.eat.value ==0 && Managers.Player.wc.value ==0 && Managers.Player.sleep.value == 0) {

                Managers.Player.anim.SetFloat("udariuglavu", 1.5f);
            }
            else {
                Managers.Player.anim.SetFloat("udariuglavu", 0f);
           
            }
            StartCoroutine(GrebeStart(2f));
            
            Managers.Player.anim.Play("Head Touch2");
            print("test");
        }

    

    }

    IEnumerator GrebeStart(float time)
    {
        yield return new WaitForSeconds(time);

        if (Managers.Room.livingRoom.activeInHierarchy) {
            Grebe.SetActive(true);
            Grebe.GetComponent<RectTransform>().localPosition = new Vector3(-170, -280,0);
        }
        else {
            print("grebanjeneradi");

        }

    }


}
