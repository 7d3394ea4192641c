/*
 * Two button handlers load the scenes at build indices 6 and 0.
 */
using UnityEngine;

public class test : MonoBehaviour
{
    public void OpenTest()
    {
        Application.LoadLevel(6);
       

    }

    public void LoadTest()
    {
        Application.LoadLevel(0);
    }

}
