/*
 * GrebeDestroy only deactivates Grebe; the object stays in the scene and can be activated again.
 */
using UnityEngine;

public class NovoGrebanje : MonoBehaviour {

    public GameObject Grebe;



    public void GrebeDestroy()
    {
        Grebe.SetActive(false);
    }
}
