/*
 * Forwards a click on this object to the linked LightToggle.
 */
using UnityEngine;

public class Lampa : MonoBehaviour
{
    public LightToggle light;

    public void OnMouseDown()
    {
        light.Toggle();
    }
}
