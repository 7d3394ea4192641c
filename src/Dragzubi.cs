/*
 * Drags a brush sprite with the mouse. A press plays "pocetak" on skala and "brush start" on
 * karakter and records the grab offset. Each drag frame moves the brush to the pointer plus that
 * offset. Release sets the "tokraj" trigger, plays "vrati" and glides the brush toward its Awake
 * position with MoveFromTo.
 */
using UnityEngine;
using System.Collections;

public class Dragzubi : MonoBehaviour
{
    private Vector3 _startPosition;

    public float retrunSpeed = 1.3f;
    public Animator skala;
    public Animator karakter;
    private Vector3 _screenPoint;
    private Vector3 _offset;

    private Coroutine _retrunToStart;

    public static Dragzubi drag;
    public void Awake()
    {
        drag = this;
        _startPosition = gameObject.transform.position;

    }

    public void OnMouseDown()
    {
        // Cancels a glide left over from the previous release, so it does not fight the new drag.
        if (_retrunToStart != null) StopCoroutine(_retrunToStart);
		skala.Play("pocetak");
        karakter.Play("brush start");
        _screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);

        _offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));

    }

    private void OnMouseDrag()
    {
        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;

        transform.position = curPosition;

    }



    public void OnMouseUp()
    {
        karakter.SetTrigger("tokraj");
		skala.Play("vrati");
        _retrunToStart = StartCoroutine(MoveFromTo(gameObject.transform, gameObject.transform.position, _startPosition, retrunSpeed));
    }
    private IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime;
        float t = 0;
        // The loop ends once t passes 0.3, so the glide covers about 30% of the distance before
        // the brush is set straight onto b.
        while (t <= 0.3f)
        {
            t += step;
            objectToMove.position = Vector3.Lerp(a, b, t);
            yield return new WaitForFixedUpdate();
        }
        objectToMove.position = b;
    }
}
