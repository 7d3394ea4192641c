/*
 * Ends a soap wash and decides whether it counted. Pressing adds the number of active
 * "sope-sphere" objects to TEmp. Releasing plays the shake animations, waits 0.6 s, hides every
 * sphere, turns the room colliders back on and sets the static Udarac from TEmp. Trigger contacts
 * with "Unistivac" objects destroy them and raise the wc value, and "sapun" contacts raise
 * Soap.KOlkoBalonceta once per arrival.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class UnistyTrigger : MonoBehaviour
{
    bool OnObject = false;



    public static bool Udarac;

    public Animator Soap1;

    public GameObject Soap11;

  

    private int TEmp;

    private GameObject[] Sapunica1;



    void OnMouseDown()
    {


          // FindGameObjectsWithTag also returns spheres hidden by DestroyNaUdarac, since only
          // their renderer and collider are turned off.
          GameObject[] Sapunica = GameObject.FindGameObjectsWithTag("sope-sphere");

        foreach(GameObject t in Sapunica)
        {
            TEmp++;
            Debug.Log(TEmp+" BROJIIIII");
        }
    }



    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Unistivac")
        {
            Destroy(col.gameObject);
            Managers.Player.wc.IncWCValue(2);
            StartCoroutine("Destroy");
        }

        if(col.gameObject.tag == "sapun")
        {
            // OnObject turns true 0.01 s later in Brojac, so repeated entries count once until
            // Destroy clears it.
            if(OnObject == false)
            Soap.KOlkoBalonceta = Soap.KOlkoBalonceta + 1;

            StartCoroutine("Brojac");
        }
        
    }


    public void OnMouseUp()
    {
        StartCoroutine("Proveri");
    }

    IEnumerator Proveri()
    {
        if (!Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            Managers.Player.anim.Play("Shakesoap"); 

            Soap1.Play("smanji");
      
        }
        yield return new WaitForSeconds(0.6f);

        

        DestroyNaUdarac();
        Managers.Room.playCollider.SetActive(true);
        Managers.Room.eatCollider.SetActive(true);
        Managers.Room.headCollider.SetActive(true);
        Managers.Room.footCollider.SetActive(true);
        Managers.Room.RepCollider.SetActive(true);
        Managers.Room.handColliderRight.SetActive(true);

        // More than five counted makes Udarac true; for example, 6 spheres found on press gives
        // true and 5 gives false. TEmp resets either way.
        if (TEmp > 5)
        {
            Udarac = true;

            TEmp = 0;
        }
        else
        {
            TEmp = 0;
            Udarac = false;
        }



    }

    IEnumerator Destroy()
    {
        yield return new WaitForSeconds(0.2f);
        GetComponent<MeshRenderer>().enabled = false;
        // Washed off, the sphere counts again the next time the soap touches it.
        OnObject = false;

    }

    IEnumerator Brojac()
    {
        yield return new WaitForSeconds(0.01f);
        

        OnObject = true;

    }

    public void DestroyNaUdarac()
    {
        Soap.KOlkoBalonceta = 0;

        Sapunica1 = GameObject.FindGameObjectsWithTag("sope-sphere");

        foreach (GameObject temp in Sapunica1)
        {

        temp.GetComponent<MeshRenderer>().enabled = false;
            temp.GetComponent<BoxCollider>().enabled = false;
            Soap11.SetActive(false);
        }
    }
}
