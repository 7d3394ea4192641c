/*
 * A click plays "desno oko" on Karakter when this object is named "d", and "levo oko" otherwise.
 */
using UnityEngine;

public class OciUdarac : MonoBehaviour
{
    public Animator Karakter;
    public void OnMouseDown()
    {
        if(name=="d")
        {
            Karakter.Play("desno oko");
        }
        else
        {
            Karakter.Play("levo oko");
        }
       
    }
}
