/*
 * Lets the player drag a soap sprite over the character and slides it back on release. A press
 * turns on the soap collider and sound object, re-enables the box colliders of all "sope-sphere"
 * objects and records the soap's screen depth. Dragging hides the room's interaction colliders,
 * which UnistyTrigger.Proveri turns back on, and moves the soap under the pointer. Trigger
 * contacts start or stop the scrub sound and re-show spheres, and release starts the return glide.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Soap : MonoBehaviour
{

    public GameObject soapCollider;

    public GameObject SoapZvuk;

    public bool imali=false;


    //############
    //#Properties#
    //############

    //This is public parameter var, not property.
    public float retrunSpeed = 1.3f;


    //############################
    //#Inner private vars & statics#
    //############################

    public static bool _isSoap=false;

    /// <summary>
    /// Raised by UnistyTrigger on "sapun" contacts and zeroed by its DestroyNaUdarac.
    /// </summary>
    public static int KOlkoBalonceta;
    /// <summary>
    /// Captured once in Awake; every release glides the soap back here.
    /// </summary>
    private Vector3 _startPosition;
    /// <summary>
    /// Only z is reused: it keeps the dragged soap at the depth it had when pressed.
    /// </summary>
    private Vector3 _screenPoint;
    private Coroutine _retrunToStart;

    //private variables
    private List<GameObject> _sopeSpheres;
    private float _instantiateCNT;
    private GameObject _tmpObj;
    private AudioSource _soapSound;
    GameObject[] respown;

    public void Awake()
    {
        soapCollider.SetActive(false);
        SoapZvuk.SetActive(false);
        _isSoap = false;
        _startPosition = gameObject.transform.position;
        _instantiateCNT = 0;
        _sopeSpheres = new List<GameObject> ();
        _soapSound = GetComponent<AudioSource>();
    }


    /// <summary>
    /// Stops any pending Brojac123 and slide back from an earlier release and enables the sphere
    /// colliders again for this drag.
    /// </summary>
    public void OnMouseDown()
    {
        soapCollider.SetActive(true);
        SoapZvuk.SetActive(true);
        Managers.Player.anim.Play("Bathingiddle");
        // Brojac123 is started by name, so it must be stopped by name too.
        StopCoroutine("Brojac123");
        if (_retrunToStart != null) StopCoroutine(_retrunToStart);

        respown = GameObject.FindGameObjectsWithTag("sope-sphere");

        foreach (GameObject temp in respown)

        {
            temp.GetComponent<BoxCollider>().enabled = true;
        }

        // Drawn above the room while held; release drops it back to 26.
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 150;

        _screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
    }

    void OnMouseDrag()
    {
        SoapZvuk.SetActive(true);
        Managers.Room.playCollider.SetActive(false);
        Managers.Room.eatCollider.SetActive(false);
        Managers.Room.headCollider.SetActive(false);
        Managers.Room.footCollider.SetActive(false);
        Managers.Room.RepCollider.SetActive(false);
        Managers.Room.handColliderRight.SetActive(false);
        Managers.Player.anim.Play("Bathingiddle");
        // The soap stays put while paused, asleep, during numberTwo or while the level-up canvas
        // shows, though the room colliders above are still hidden.
        if (Managers.Room.OpenPause == false && Managers.Player.isAwake && !Managers.Player.wc.numberTwo && !Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            Vector3 curScreenPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);

            // Movement only happens while _sopeSpheres holds fewer than 10 entries; RestSphereList
            // empties it.
            if (_sopeSpheres.Count < 10)
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(curScreenPosition);
                if (Physics.Raycast(ray, out hit))
                {
                    if (_instantiateCNT > 0)
                    {
                        _instantiateCNT = 3f;
                    }
                }

                //set new position
                Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPosition);
                transform.position = curPosition;
            }
        }

    }

    //I just move this part of code to the Coroutine, 
    //cuz drop to default it`s a simple and interesting effect.

    public IEnumerator ReturnToStartPostion()
    {
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, _startPosition, Time.smoothDeltaTime);
        yield return new WaitForSeconds(0.1f);

    }

    /// <summary>
    /// Moves from a to b in fixed steps of speed / distance * fixedDeltaTime. For example, speed
    /// 1.3, distance 2 and fixedDeltaTime 0.02 give a step of 0.013, about 39 steps from t 0.5 to
    /// past 1. With a equal to b the step is infinite, Lerp clamps to b and the loop ends at once.
    /// </summary>
    IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime;
        // Starting at 0.5 puts the object just past the midpoint on the first step.
        float t = 0.5f;
        while (t <= 1.0f)
        {
            t += step;
            objectToMove.position = Vector3.Lerp(a, b, t); // Move objectToMove closer to b
            yield return new WaitForFixedUpdate();
        }
        objectToMove.position = b;
    }

    public void RestSphereList()
    {
        _sopeSpheres.Clear();
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.name == "SoundColl")
        {
            Debug.Log("KOLAJDERRRRRRRRRRRRR");

            Managers.Player.anim.Play("Bathingiddle");

            // Checking isPlaying keeps repeated entries from restarting the clip.
            if (!_soapSound.isPlaying)
            {
                _soapSound.Play();
            }
        }
        // Touching a sphere shows it again and re-enables its collider.
        if (col.gameObject.tag == "sope-sphere")
        {
            col.gameObject.active = true;
            col.GetComponent <BoxCollider>().enabled = true;
            col.GetComponent<MeshRenderer>().enabled = true;
        }
        
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.name == "SoundColl")
        {
            Debug.Log("KOLAJDERRRRRRRRRRRRR");

            Managers.Player.anim.Play("Bathingiddle");

            if (_soapSound.isPlaying)
            {
                _soapSound.Stop();
            }
        }

        if (col.gameObject.tag == "NePropadaj")
        {

            
        }
    }

    public void OnMouseUp()
    {
        // Also restarts Brojac123, which waits 2 s; a new press within that time stops it.
        StartCoroutine("Brojac123");
        SoapZvuk.SetActive(false);
        _soapSound.Stop();
        _retrunToStart = StartCoroutine(MoveFromTo(gameObject.transform, gameObject.transform.position, _startPosition, retrunSpeed));

        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 26;
    }

   public IEnumerator Brojac123()
    {
        yield return new WaitForSeconds(2);

        respown = GameObject.FindGameObjectsWithTag("sope-sphere");

        foreach (GameObject temp in respown)
        {
            if (!temp.GetComponent<MeshRenderer>().enabled)
            {
            }
        }
    }
}
