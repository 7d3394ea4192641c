/*
 * Any collider entering plays "start" on pasta. On exit, "end" plays if "start iddle" is current,
 * otherwise "iddle pasta".
 */
using UnityEngine;

public class Enterzubi : MonoBehaviour
{
public Animator pasta;
    public void OnTriggerEnter(Collider other)
    {

        pasta.Play("start");
    }

    public void OnTriggerExit(Collider other)
    {
        if (pasta.GetCurrentAnimatorStateInfo(0).IsName("start iddle"))
        {
            pasta.Play("end");
        }
        else
        {
        pasta.Play("iddle pasta");
        }
    }
}
