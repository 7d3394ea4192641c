/*
 * Clicking loads scene index 8 unless a numberTwo, level-up, arrangement or quit-panel state
 * blocks it.
 */
using UnityEngine;

public class solja : MonoBehaviour {

    void OnMouseDown()
    {
        if (!Managers.Player.wc.numberTwo && !Managers.Level.levelUpCanvas.activeInHierarchy && !Managers.Arrangement.isActiveArrangment && !Managers.Room.QuitPanel.activeInHierarchy)
        {
            Application.LoadLevel(8);
        }
    }
}
