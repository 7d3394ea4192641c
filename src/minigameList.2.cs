/*
 * Three methods load scenes by build index: OpenCircleGame loads 2, OpenTapAndJump loads 3 and
 * CloseGameList loads 0. None of them saves anything before the switch.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class minigameList : MonoBehaviour {
    public void OpenCircleGame()
    {
        Application.LoadLevel(2);
    }    
    public void OpenTapAndJump()
     {
        Application.LoadLevel(3);
        
     }

    public void CloseGameList()
    {

        Application.LoadLevel(0);

    }
}
