/*
 * Dragging on this object's collider drives a cuddle animation on the player's animator.
 * OnMouseDrag adds frame time to vreme and raises the play value every frame. After 0.4 seconds it
 * starts poziv, which plays Cuddle and sets provera one second later; once provera is set, Cuddle
 * switches to Cuddle Iddle. OnMouseUp plays Stomach Touch for a short hold, or ends the cuddle and
 * resets vreme and provera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Play : MonoBehaviour {

    private float vreme;
    private bool provera;
	
    public void OnMouseDrag()
    {

       // Started on every drag frame, so IncPlayValue runs once per frame while dragging; the 0.1
       // second wait inside MazenjeAdd does not slow it.
       StartCoroutine("MazenjeAdd");
        vreme += Time.deltaTime;

        if (Managers.Room.speaktalk == true)
        {
            Debug.Log("slusa_Prica");
        }
        else if (Managers.Room.BedRoom.activeInHierarchy == false && Managers.Room.Kitchen.activeInHierarchy == false && Managers.Player.isAwake == true && Managers.Level.levelUpCanvas.activeInHierarchy == false && Managers.Player.wc.numberTwo == false && Managers.Room.QuitPanel.activeInHierarchy == false)
        {

            // Until provera turns true, poziv can start again on every frame past 0.4 seconds.
            // Each start plays Cuddle and begins its own one-second wait.
            if (vreme > 0.4f && provera == false)
            {
                if(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Cuddle Iddle") == false )
                {
                StartCoroutine("poziv");
                }
            
            }
            // Once provera is set and Cuddle is current, the switch to Cuddle Iddle also stops the
            // poziv starts above.
            if(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Cuddle") == true && provera == true)
            {
                Managers.Player.anim.Play("Cuddle Iddle");
            }
        }

    }
    public void OnMouseUp()
    {
        vreme += Time.deltaTime;

        if (Managers.Room.speaktalk == true)
        {
            Debug.Log("slusa_Prica");
        }
        else if (Managers.Room.BedRoom.activeInHierarchy == false && Managers.Player.isAwake == true && Managers.Level.levelUpCanvas.activeInHierarchy == false && Managers.Player.wc.numberTwo == false && Managers.Room.QuitPanel.activeInHierarchy == false)
        {
            // A short press leaves vreme unreset, so several quick presses add up. For example,
            // 0.3 and then 0.2 seconds reach 0.5, and the second press no longer plays Stomach
            // Touch.
            if (vreme <= 0.4f)
            {
                Managers.Player.anim.Play("Stomach Touch");
            }

            else if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Cuddle Iddle") == true)
            {
                // StopCoroutine by name stops every poziv started by name on this behaviour, so a
                // pending provera = true cannot land after the reset.
                StopCoroutine("poziv");
                provera = false;
                Managers.Player.anim.Play("Cuddle End");
                vreme = 0f;

            }
            else
            {
                StopCoroutine("poziv");
                provera = false;
                Managers.Player.anim.Play("1_Idle");
                vreme = 0f;
            }


        }
        
    }
    public IEnumerator poziv() {

        Managers.Player.anim.Play("Cuddle");
        yield return new WaitForSeconds(1f);
        provera = true;

    } 

    IEnumerator MazenjeAdd()
    {
        Managers.Player.play.IncPlayValue();
        yield return new WaitForSeconds(.1f);

    }
}
