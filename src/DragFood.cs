/*
 * Lets the player drag this food object with the mouse and acts on the player animator and the
 * object's MeshRenderer. OnMouseDown records the shared FoodName, enables the player's eat
 * collider and starts an eat or refusal animation. OnMouseDrag moves the object with the cursor at
 * a slowly growing depth. OnMouseUp starts two coroutines: WaithCollider returns the object home
 * after 0.2 s and turns the eat collider off, and JedeWait moves the animator on from its current
 * eating state.
 */
using System.Collections;
using UnityEngine;

public class DragFood : MonoBehaviour
{
    #region Public Fields

    /// <summary>
    /// Static, so every DragFood shares it: false while a food is held, and true from release until
    /// WaithCollider clears it 0.2 s later.
    /// </summary>
    public static bool _canEat;
    /// <summary>
    /// Also static: the name of the last food pressed. GameObject.Find returns the first active
    /// object with that name.
    /// </summary>
    public static string FoodName;
    public GameObject Food;
    public float collisionDole;

    public float retrunSpeed = 1.3f;

    #endregion Public Fields

    #region Private Fields

    private Vector3 _startPosition;
    private Vector3 _screenPoint;
    private Vector3 _offset;
    private Coroutine _retrunToStart;
    private Animator _anim;
    private GameObject thisObject;

    #endregion Private Fields

    #region Private Methods

    public void Awake()
    {
        _startPosition = gameObject.transform.position;
    }

    public void Start()
    {
        _anim = Managers.Player.anim;
    }

    private void OnMouseDown()
    {
        FoodName = name;
        thisObject = GameObject.Find(FoodName);
        _canEat = false;
        // Stops a return glide left from an earlier release so it does not pull the object back
        // during this drag.
        if (_retrunToStart != null) StopCoroutine(_retrunToStart);

        if (Managers.Room.speaktalk)
        {
            Debug.Log("Neprekidajslusaprica");
        }

       else if
       (!Managers.Level.levelUpCanvas.activeInHierarchy && !Managers.Room.QuitPanel.activeInHierarchy
            &&
            gameObject.GetComponent<MeshRenderer>().enabled)
    {
        Managers.Player.eatCollider.SetActive(true);
        // Below 95 the eat animation starts, and from 95 up the refusal plays; for example,
        // eat.value 94 plays "Eat First" and 95 plays "NoEat".
        if (Managers.Player.eat.value < 95)
        {
            _anim.Play("Eat First");
        }
        else
        {
            _anim.Play("NoEat");
        }
    }
    else
    {
    }
    //NAZAD NA IDLE NA PRAVLJENJE GRETICE U GLAVIIIIIIIIIIIIIIII
    if(!GetComponent<MeshRenderer>().enabled && 
            !Managers.Room.OpenPause && !Managers.Arrangement.isActiveArrangment && !Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            _anim.Play("1_Idle");
        }

        _screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        _offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
    }

    private void OnMouseDrag()
    {
        if (!Managers.Room.OpenPause && !Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            Vector3 cursorScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
            Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorScreenPoint) + _offset;

            float currentY = cursorPosition.y;
            _canEat = false;

            // Depth grows by one unit per second of drag until it passes 1.5; from 1.2 it takes
            // about 0.3 s, pushing the object a little further from the camera.
            if (_screenPoint.z <= 1.5f)
            {
                _screenPoint.z += 1f * Time.deltaTime;
            }
            // Moves only while the computed height is above 0.7; below that line the food stays
            // where it last was.
            if (currentY > 0.7f)
            {
                Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
                Vector3 cursorPosition2 = Camera.main.ScreenToWorldPoint(cursorPoint) + _offset;
                transform.position = cursorPosition2;
            }
        }
    }

    public void OnMouseUp()
    {
        thisObject = GameObject.Find(FoodName);
        _canEat = true;
        StartCoroutine("WaithCollider");
        StartCoroutine("JedeWait");
    }

    public IEnumerator ReturnToStartPostion()
    {
        // Takes a single Lerp step of smoothDeltaTime toward the start, so it moves only a small
        // fraction of the way.
        this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, _startPosition, Time.smoothDeltaTime);
        yield return new WaitForSeconds(0.1f);
    }

    private IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        // Makes speed roughly units per second. For example, speed 1.3 over 2 units with
        // fixedDeltaTime 0.02 gives a step of 0.013, so after 24 fixed updates t passes 0.3 and
        // the object jumps the rest of the way to b.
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

    private IEnumerator WaithCollider() {
        yield return new WaitForSeconds(0.2f);
        // If the renderer is hidden 0.2 s after release, the object snaps home and the inventory
        // creates an item and fills empty slots; otherwise it glides back through MoveFromTo.
        if(!gameObject.GetComponent<MeshRenderer>().enabled)
        {
            _canEat = false;
            gameObject.transform.position = _startPosition;
            Managers.Inventory.InstantiateItem();
            Managers.Inventory.FillEmptySlots();
            Managers.Player.eatCollider.SetActive(false);
        }
        else
        {
            _canEat = false;
            _retrunToStart = StartCoroutine(MoveFromTo(this.gameObject.transform,
            this.gameObject.transform.position, _startPosition, retrunSpeed));
            Managers.Player.eatCollider.SetActive(false);
            
        }
    }

    private IEnumerator JedeWait()
    {

        // The animator state is read at release, before any wait; "EatSecond" only waits and
        // changes nothing.
        if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("NoEat"))
        {
            yield return new WaitForSeconds(0.1f);
            _anim.Play("NoLag");
        }

        else if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("EatSecond"))
        {
            yield return new WaitForSeconds(0.4f);
        }
        else if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("EatFirstLoop"))
        {
            yield return new WaitForSeconds(0.1f);
            _anim.Play("Eat Lag");
        }

    }





    #endregion Private Methods
}
