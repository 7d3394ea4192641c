/*
 * Holds a static flag that is set while a "sope-sphere" tagged collider is inside this trigger and
 * cleared when one exits; fade polls it every frame.
 */
using UnityEngine;

public class ParticleCollider : MonoBehaviour {

    public static  bool _ParticleCollider;


    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "sope-sphere")
        {
            print("idiot0");
            _ParticleCollider = true;

        

        }

    }


    void OnTriggerExit(Collider other)
    {
        if(other.tag == "sope-sphere")
        {
            _ParticleCollider = false;

            
        }
    }
}
