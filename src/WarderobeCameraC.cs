/*
 * Three buttons move the camera animator to the "kose", "oci" or "iddle" state, skipping the call
 * when layer 0 is already there so the state doesn't restart.
 */
using UnityEngine;

public class WarderobeCameraC : MonoBehaviour
{

    public Animator Camera;






    public void Kose()
    {
        if (!Camera.GetCurrentAnimatorStateInfo(0).IsName("kose"))
        {
            Camera.Play("kose");

        }

    }


    public void Oci()
    {
        if (!Camera.GetCurrentAnimatorStateInfo(0).IsName("oci"))
        {
            Camera.Play("oci");

        }

    }

    public void Normal()
    {
        if (!Camera.GetCurrentAnimatorStateInfo(0).IsName("iddle"))
        {
            Camera.Play("iddle");

        }

    }


}
