/*
 * When a collider tagged "sope-sphere" enters this trigger, that object's BoxCollider is disabled
 * so it stops colliding.
 */
using UnityEngine;

public class DestroySoap : MonoBehaviour
{
    #region Private Methods

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "sope-sphere")
        {
            col.GetComponent<BoxCollider>().enabled = false;
        }
    }

    #endregion Private Methods
}
