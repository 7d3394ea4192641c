/*
 * Lets the player drag a make-up tool sprite with the mouse and sends it back home on release. A
 * press records the grab offset and plays start clips on karakter and skala. Each drag frame tilts
 * and flips the sprite by which side of x = 0 it is on, and starts a left or right clip picked
 * from SminkanjeManager.instance.WhatState. Release sets "tokraj", plays "vrati", resets the
 * rotation and starts MoveFromTo toward the position saved in Awake.
 */
using UnityEngine;
using System.Collections;

public class Dragsminka : MonoBehaviour
{
    private Vector3 _startPosition;

    public float retrunSpeed = 1.3f;
    public Animator skala;
    public SpriteRenderer slika;
    public Animator karakter;

    private Vector3 _screenPoint;
    private Vector3 _offset;

    private Coroutine _retrunToStart;
    /// <summary>
    /// Set in Awake, so with several instances this holds the one whose Awake ran last.
    /// </summary>
    public static Dragsminka drag;

    public void Awake()
    {
        drag = this;
        _startPosition = gameObject.transform.position;

    }

    public void OnMouseDown()
    {
        MelvoNorCall.GetInstance().logi("Dragsminka OnMouseDown ");
        // Stops a glide still running from the last release, so it does not pull the tool away
        // while it is held.
        if (_retrunToStart != null) StopCoroutine(_retrunToStart);

        if (SminkanjeManager.instance.WhatState == 0)
            karakter.Play("sminka usta pocetna");
        if (gameObject.name == "gumica")
            karakter.Play("sminka brise pocetna");
        skala.Play("pocetna");
        _screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);

        // Grab offset: with the tool at (1, 2) and the pointer mapped to (1.5, 2.2), this is
        // (-0.5, -0.2), so the drag keeps that grab point under the pointer instead of snapping
        // the centre to it.
        _offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));

    }

    private void OnMouseDrag()
    {
        // The "gumica" object is never tilted or flipped and plays no side clips; it only follows
        // the pointer.
        if (gameObject.name != "gumica")
            if (transform.position.x >= 0)
            {

                transform.rotation = Quaternion.AngleAxis(40, Vector3.forward);
                slika.flipX = true;
                if (SminkanjeManager.instance.WhatState == 3)
                {
                    // Play is skipped while the start or idle clip is already current, so the clip
                    // is not restarted on every drag frame.
                    if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka obrazL pocetna"))
                        if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka obrazL iddle"))
                        {
                            karakter.Play("sminka obrazL pocetna");
                        }
                }
                else if (SminkanjeManager.instance.WhatState == 2)
                {
                    if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka kapakL pocetna"))
                        if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka kapakL iddle"))
                        {
                            karakter.Play("sminka kapakL pocetna");
                        }
                }
                // This is a separate if, not part of the chain above; states 1 and 3 both use the
                // obrazL clips.
                if (SminkanjeManager.instance.WhatState == 1)
                {
                    if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka obrazL pocetna"))
                        if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka obrazL iddle"))
                        {
                            karakter.Play("sminka obrazL pocetna");
                        }
                }
            }
            else
            {
                transform.rotation = Quaternion.AngleAxis(-40, Vector3.forward);
                slika.flipX = false;
                if (SminkanjeManager.instance.WhatState == 3)
                {
                    if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka obrazD pocetna"))
                        if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka obrazD iddle"))
                        {
                            karakter.Play("sminka obrazD pocetna");
                        }
                }
                else if (SminkanjeManager.instance.WhatState == 2)
                {
                    if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka kapakD pocetna"))
                        if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka kapakD iddle"))
                        {
                            karakter.Play("sminka kapakD pocetna");
                        }
                }
                if (SminkanjeManager.instance.WhatState == 1)
                {
                    if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka obrazD pocetna"))
                        if (!karakter.GetCurrentAnimatorStateInfo(0).IsName("sminka obrazD iddle"))
                        {

                            karakter.Play("sminka obrazD pocetna");
                        }
                }

            }
        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;

        transform.position = curPosition;

    }



    public void OnMouseUp()
    {
        karakter.SetTrigger("tokraj");
        // Release sets the rotation by object: "gumica" to 90 degrees, tag "karmin" to 0, anything
        // else to -30. It then clears both flips set during the drag.
        if (gameObject.name == "gumica")
            transform.rotation = Quaternion.AngleAxis(90, Vector3.forward);
        else if (gameObject.tag == "karmin")
        {
            transform.rotation = Quaternion.AngleAxis(0, Vector3.forward);
        }
        else
            transform.rotation = Quaternion.AngleAxis(-30, Vector3.forward);
        slika.flipY = false;
        slika.flipX = false;
        skala.Play("vrati");
        _retrunToStart = StartCoroutine(MoveFromTo(gameObject.transform, gameObject.transform.position, _startPosition, retrunSpeed));
    }
    private IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        // The step per fixed tick is speed over distance times Time.fixedDeltaTime. With speed
        // 1.3, distance 2 and a 0.02 s tick, step is 0.013, and t passes 0.3 after 24 ticks (about
        // 0.48 s). By then the tool has covered 31.2% of the way, and the assignment after the
        // loop puts it on b.
        float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime;
        float t = 0;
        while (t <= 0.3f)
        {
            t += step;
            objectToMove.position = Vector3.Lerp(a, b, t);
            yield return new WaitForFixedUpdate();
        }
        objectToMove.position = b;
    }
}
