/*
 * While the other animator is in 1_Idle, each LateUpdate turns lookingObj toward the point 80
 * units along the camera ray through the mouse, with z fixed at 92. Running in LateUpdate lets
 * this turn override the animated pose for that frame.
 */
using UnityEngine;

public class RotateNeck : MonoBehaviour {
    public Transform lookingObj;
    public Vector3 LookingMouse;
    public Animator otherAnimator;

    void LateUpdate()
    {
        if (otherAnimator.GetCurrentAnimatorStateInfo(0).IsName("1_Idle") == true)
        {
            try
            {
                LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(80);


                lookingObj.LookAt(new Vector3(LookingMouse.x, LookingMouse.y, 92));
            }
            catch (System.Exception)
            {
            }
        }
        
    }


}
