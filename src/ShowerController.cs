/*
 * Runs a drag-to-shower interaction. A press turns on the soap collider, sound and particle
 * emitters and turns off the room colliders. Each drag frame moves the shower within a clamped
 * box, may spawn Unistivac and raises Managers.Player.wc. Release stops the effects, may award
 * coins and glides the shower home. 1.5 s later, ProveriJosJednom counts visible "sope-sphere"
 * objects to end the bath or keep it going. Brojac, restarted on each release, decides after 4 s
 * whether the room colliders come back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowerController : MonoBehaviour
{
    int BrojacSapun = 0;
    public GameObject SapunicaBrojac;
    public ParticleSystem After;
    public ParticleSystem Bubble, Bubble1, Bubble2;
    public ParticleSystem emit;

    public Soap soap;
    /// <summary>
    /// This is static, so every ShowerController shares it; it is set true on each drag frame and
    /// false on release.
    /// </summary>
    public static bool MrdaTus;

    private Vector3 _startPosition;

    public float retrunSpeed = 1.3f;

    private Vector3 _screenPoint;
    private Vector3 _offset;

    private Coroutine _retrunToStart;
    float _removeCNT;
    AudioSource _showerSound;
    public GameObject Unistivac;
    GameObject[] respown;

    public void Awake()
    {
        BrojacSapun = 0;
        _startPosition = gameObject.transform.position;
        _removeCNT = 0;
        _showerSound = GetComponent<AudioSource>();
        // After starts off here, and only ProveriJosJednom turns its emission on.
        After.enableEmission = false;
    }
    public void Ajde()
    {
        After.enableEmission = false;
    }

    /// <summary>
    /// Poziv sets this 1 s after a press, and it is cleared when a bath ends. While it is set, a
    /// drag frame that finds "Bathing" playing switches to "Bathing Iddle".
    /// </summary>
    bool provera;
    private void OnMouseDown()
    {


        // These colliders are switched off even when a panel blocks the rest of the press.
        soap.soapCollider.SetActive(true);
        Managers.Room.playCollider.SetActive(false);
        Managers.Room.eatCollider.SetActive(false);

        Managers.Room.headCollider.SetActive(false);
        Managers.Room.footCollider.SetActive(false);
        Managers.Room.handColliderRight.SetActive(false);
        Managers.Room.RepCollider.SetActive(false);

        if (!Managers.Level.levelUpCanvas.activeInHierarchy && !Managers.Room.QuitPanel.activeInHierarchy)
        {




            float broj = Mathf.Abs(Managers.Player.wc.value - WcBroj);
            Debug.Log(broj + "BRojRacunaj");
            // Brojac was started by name, so it must be stopped by name. This stops a countdown
            // from the previous release from turning the room colliders back on mid-shower.
            StopCoroutine("Brojac");
            if (_retrunToStart != null) StopCoroutine(_retrunToStart);
            _showerSound.Play();
            emit.enableEmission = true;
            Bubble.enableEmission = true;
            Bubble1.enableEmission = true;
            Bubble2.enableEmission = true;
            // Bubbles turns the three bubble emitters off after 1 s, while emit stays on until
            // release.
            StartCoroutine("Bubbles");
            _screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);

            _offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
            Instantiate(Unistivac, new Vector3(transform.position.x, transform.position.y, -20), Quaternion.identity);

            if (Managers.Player.isAwake)
            {
                StartCoroutine("Poziv");
            }
        }

    }

    private void OnMouseDrag()
    {
        Managers.Room.playCollider.SetActive(false);
        Managers.Room.eatCollider.SetActive(false);

        Managers.Room.headCollider.SetActive(false);
        Managers.Room.footCollider.SetActive(false);
        Managers.Room.RepCollider.SetActive(false);
        Managers.Room.handColliderRight.SetActive(false);
        MrdaTus = true;
        if (!Managers.Room.OpenPause && !Managers.Level.levelUpCanvas.activeInHierarchy && !Managers.Room.QuitPanel.activeInHierarchy)
        {
            var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
            var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;


            // Keeps the shower in a box: a pointer mapped to (3.5, 1.0) puts it at (2.81, 2).
            curPosition.y = Mathf.Clamp(curPosition.y, 2f, 2.62f);
            curPosition.x = Mathf.Clamp(curPosition.x, 1.72f, 2.81f);
            transform.position = curPosition;

            // Random.Range with int bounds excludes 10 and gives 0 to 9, so values 0 to 2 spawn an
            // object on about 30% of drag frames.
            int random = UnityEngine.Random.Range(0, 10);
            if (random < 3)
            {
                Instantiate(Unistivac, new Vector3(curPosition.x, curPosition.y, -4.6f), Quaternion.identity);
            }
            if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Bathing") && provera)
                Managers.Player.anim.Play("Bathing Iddle");
            // This is called on every unblocked drag frame, so the amount added grows with drag
            // time and frame rate.
            Managers.Player.wc.IncWCValue(3f);

            _removeCNT = 0;
            _removeCNT += Time.deltaTime;
        }

    }

    public void OnMouseUp()
    {
        // Restarting Brojac turns the room colliders off at once and re-checks the spheres 4 s
        // later.
        StartCoroutine("Brojac");
        // WcBroj is set only when coins are paid; OnMouseDown logs how far wc.value has moved
        // since then.
        if (Soap.KOlkoBalonceta > 3 && Managers.Player.wc.value <= 95 && Managers.Player.isAwake)
        {
            Managers.Coin.AddCoins(3);
            WcBroj = Managers.Player.wc.value;
        }
        respown = GameObject.FindGameObjectsWithTag("sope-sphere");

        BrojacSapun = 0;
        foreach (GameObject s in respown)
        {
            if (s.GetComponent<MeshRenderer>().enabled == true)
            {
                BrojacSapun++;

            }
            else
            {
                BrojacSapun--;
            }
        }

        _showerSound.Stop();
        emit.enableEmission = false;
        Bubble.enableEmission = false;
        Bubble1.enableEmission = false;
        Bubble2.enableEmission = false;
        // The returned coroutine handle is stored so that OnMouseDown can stop it.
        _retrunToStart = StartCoroutine(MoveFromTo(gameObject.transform, gameObject.transform.position, _startPosition, retrunSpeed));
        soap.RestSphereList();

        ParticleCollider._ParticleCollider = false;
        MrdaTus = false;
        BrojacSapun = 0;
        respown = GameObject.FindGameObjectsWithTag("sope-sphere");
        foreach (GameObject s in respown)
        {

            if (s.GetComponent<MeshRenderer>().enabled == true)
            {
                BrojacSapun++;

            }
        }

        // The visible spheres are counted again after 1.5 s, and that count decides whether the
        // bath ends.
        StartCoroutine("ProveriJosJednom");

    }

    IEnumerator ProveriJosJednom()
    {
        yield return new WaitForSeconds(1.5f);
        BrojacSapun = 0;
        respown = GameObject.FindGameObjectsWithTag("sope-sphere");
        foreach (GameObject s in respown)
        {
            if (s.GetComponent<MeshRenderer>().enabled == true)
            {
                BrojacSapun++;

            }
        }
        if (Managers.Player.isAwake && !Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            // With no visible sphere, the bath ends: the soap collider goes off and the room
            // colliders come back.
            if (BrojacSapun <= 0)
            {
                Managers.Player.anim.Play("Bathing end");
                soap.soapCollider.SetActive(false);
                Managers.Room.playCollider.SetActive(true);
                Managers.Room.eatCollider.SetActive(true);
                Managers.Room.RepCollider.SetActive(true);
                Managers.Room.headCollider.SetActive(true);
                Managers.Room.footCollider.SetActive(true);
                Managers.Room.handColliderRight.SetActive(true);
                provera = false;
                // After emits only when the animator is in "Bathing Iddle", "Bathing end" or
                // "Shake", and stays off in "Settings". Partikal1 switches it off again after 1 s.
                if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Settings"))
                {
                    After.enableEmission = false;
                }
                else if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Bathing Iddle") || Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Bathing end") || Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Shake"))
                {
                    After.enableEmission = true;
                }
                StartCoroutine("Partikal1");
                Soap.KOlkoBalonceta = 0;
            }
            else
            {
                // When spheres are still visible, KOlkoBalonceta becomes 1 and "Iddleafter" plays.
                // After shows briefly unless "Settings" is current, and Check and Partikal1 shut
                // it off after 0.1 s and 1 s.
                Soap.KOlkoBalonceta = 1;
                Managers.Player.anim.Play("Iddleafter");
                if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Settings"))
                {
                    After.enableEmission = false;
                }
                else
                {
                    After.enableEmission = true;

                }
                StartCoroutine("Check");
                StartCoroutine("Partikal1");
                StartCoroutine("Check");
            }
        }

    }

    public IEnumerator ReturnToStartPostion()
    {
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, _startPosition, Time.smoothDeltaTime);
        yield return new WaitForSeconds(0.1f);
    }
    private IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        // Unlike the drag tools, step is multiplied by 20 and the loop runs to 1. With speed 1.3,
        // a distance of 1 and a 0.02 s tick, step is 0.52, so t goes 0.52 then 1.04 and the shower
        // is home after two ticks.
        float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime * 20;
        float t = 0;
        while (t <= 1.0f)
        {
            t += step;
            objectToMove.position = Vector3.Lerp(a, b, t);
            yield return new WaitForFixedUpdate();
        }
        objectToMove.position = b;

        if (objectToMove.position.y == b.y)
        {
            Debug.Log("KADDDD");
        }
    }

    IEnumerator Bubbles()
    {

        yield return new WaitForSeconds(1f);

        Bubble.enableEmission = false;
        Bubble1.enableEmission = false;
        Bubble2.enableEmission = false;
    }
    /// <summary>
    /// Plays "Bathing" at once and sets provera 1 s later; a drag switches to "Bathing Iddle" only
    /// once provera is set.
    /// </summary>
    IEnumerator Poziv()
    {
        Managers.Player.anim.Play("Bathing");
        yield return new WaitForSeconds(1);
        provera = true;
    }

    public void Stvori()
    {
        Instantiate(Unistivac, new Vector3(transform.position.x, transform.position.y, -10), Quaternion.identity);
    }

    /// <summary>
    /// After 4 s, the room colliders come back only when every sphere is hidden; a visible one
    /// keeps them off.
    /// </summary>
    public IEnumerator Brojac()
    {
        Managers.Room.playCollider.SetActive(false);
        Managers.Room.eatCollider.SetActive(false);

        Managers.Room.headCollider.SetActive(false);
        Managers.Room.footCollider.SetActive(false);
        Managers.Room.handColliderRight.SetActive(false);
        Managers.Room.RepCollider.SetActive(false);
        // If no "sope-sphere" object is found, the loop does nothing and the colliders stay off
        // from the start of this method. Turning them on also needs the player awake, no "wc
        // ulazi" state and no level-up canvas.
        yield return new WaitForSeconds(4f);
        respown = GameObject.FindGameObjectsWithTag("sope-sphere");
        foreach (GameObject s in respown)
        {
            if (s.GetComponent<MeshRenderer>().enabled)
            {
                Managers.Room.RepCollider.SetActive(false);
                Managers.Room.playCollider.SetActive(false);
                Managers.Room.eatCollider.SetActive(false);

                Managers.Room.headCollider.SetActive(false);
                Managers.Room.footCollider.SetActive(false);
                Managers.Room.handColliderRight.SetActive(false);
                break;
            }
            else
            {



                if (Managers.Player.isAwake)
                {
                    if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("wc ulazi") && !Managers.Level.levelUpCanvas.activeInHierarchy)
                    {
                        Managers.Room.RepCollider.SetActive(true);
                        Managers.Room.playCollider.SetActive(true);
                        Managers.Room.eatCollider.SetActive(true);

                        Managers.Room.headCollider.SetActive(true);
                        Managers.Room.footCollider.SetActive(true);
                        Managers.Room.handColliderRight.SetActive(true);
                    }
                }
            }
        }
    }

    public IEnumerator Partikal1()
    {
        yield return new WaitForSeconds(1f);
        After.enableEmission = false;
    }


    public IEnumerator Check()
    {
        // The pause, arrangement and level-up checks run once, when Check starts. If any of them
        // is set, Check ends without touching After.
        if (!Managers.Room.OpenPause && !Managers.Arrangement.isActiveArrangment && !Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            yield return new WaitForSeconds(0.1f);
            After.enableEmission = false;
        }

    }

    public float WcBroj;
}
