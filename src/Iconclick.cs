/*
 * Plays click animations on the assigned Animator and, after "klik" or "klik 1", returns it to
 * "pocetno" after 0.2 s. Outside the living room, Klik plays "kliknuto" and stays in that state.
 */
using System.Collections;
using UnityEngine;

public class Iconclick : MonoBehaviour
{
    public Animator anima;




    public void Klik()
    {
        if (Managers.Room.livingRoom.activeInHierarchy) {

            anima.Play("klik");
            StartCoroutine("Wait2");
        }
        else {
            anima.Play("kliknuto");
        }
      

    }
    public void Klik1()
    {

        anima.Play("klik 1");
        StartCoroutine("Wait2");

    }

    public void Klik2()
    {

        anima.Play("klik");
        StartCoroutine("Wait2");

    }
    IEnumerator Wait2()
    {

        yield return new WaitForSeconds(0.2f);
        anima.Play("pocetno");
    }
}
