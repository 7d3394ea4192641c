/*
 * GotoMain loads the scene at build index 9.
 */
using UnityEngine;

public class Gotomain : MonoBehaviour
{

    public void GotoMain()
    {
        Application.LoadLevel(9);
    }
}
