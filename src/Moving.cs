/*
 * Once on Awake, pushes the object's Rigidbody downward with a small force, then after one second
 * pushes it upward with the same force.
 */
using UnityEngine;
using System.Collections;

public class Moving : MonoBehaviour
{
    private GameObject _tmpObject;
    void Awake()
    {
        StartCoroutine(WaithAndMove(1));
    }

    IEnumerator WaithAndMove(float Time)
    {

        gameObject.GetComponent<Rigidbody>().AddForce(0,-1,0);

        yield return new WaitForSeconds(Time);

        gameObject.GetComponent<Rigidbody>().AddForce(0, 1, 0);


    }

    

}
