/*
 * Turns repeated head clicks into a three-step sequence of HeadTouch, Head Touch2 and Fall,
 * tracked by two flags. Update clears the flags once a timer passes 0.8 s. Bedroom clicks skip the
 * sequence and play a head touch for the awake or sleeping pet instead.
 */
using UnityEngine;


public class HeadTouch : MonoBehaviour
{
    private bool prva;
    private bool druga;

    private void Update()
    {
        // GetMouseButtonUp is true only on the release frame, and OnMouseUp zeroes the timer, so
        // the sequence survives only when the next click comes within about 0.8 s of the last
        // release.
        if (!Input.GetMouseButtonUp(0))
        {
            vreme += Time.deltaTime;
            if (vreme > limit)
            {
                prva = false;
                druga = false;
            }
        }

    }

    public void Start()
    {

        prva = false;
        druga = false;

    }


    public void OnMouseDown()
    {
        if (Managers.Room.speaktalk)
        {
            Debug.Log("slusa_Prica");

        }
        else
        {
            if (!Managers.Room.BedRoom.activeInHierarchy && Managers.Player.isAwake && !Managers.Level.levelUpCanvas.activeInHierarchy
            && !Managers.Player.wc.numberTwo
               && !Managers.Room.QuitPanel.activeInHierarchy
               )
            {
                if (!prva && !druga)
                {
                    Managers.Player.anim.Play("HeadTouch");
                    prva = true;

                }
                else if (prva && !druga)
                {
                    Managers.Player.anim.Play("Head Touch2");
                    druga = true;

                }
                else if (prva && druga && !Managers.Room.Kitchen.activeInHierarchy)
                {
                    Managers.Player.anim.Play("Fall");
                    druga = false;
                    prva = false;
                }
                else
                {
                    druga = false;
                    prva = false;

                }


            }
            if (Managers.Room.BedRoom.activeInHierarchy && !Managers.Player.isAwake && !Managers.Level.levelUpCanvas.activeInHierarchy
               && !Managers.Room.QuitPanel.activeInHierarchy
               )
            {
                Managers.Player.anim.Play("HeadTouchsleep");
            }
            else if (Managers.Room.BedRoom.activeInHierarchy && Managers.Player.isAwake && !Managers.Level.levelUpCanvas.activeInHierarchy
              && !Managers.Room.QuitPanel.activeInHierarchy
              )
            {
                Managers.Player.anim.Play("HeadTouch");

            }

        }
    }

    float vreme = 0f;
    float limit = 0.8f;
    private void OnMouseUp()
    {
        vreme = 0f;
    }



}
