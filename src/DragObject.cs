/*
 * Lets the player slide this object along x between minPosition and maxPosition, then snaps it to
 * the room's open position on release; wc.numberTwo blocks all three mouse handlers. OpenCurtain
 * and CloseCurtain track _isCurtainOpen, so the room's global sound plays only when that state
 * changes, and opening also runs the "zavesaOtvori" animation.
 */
using UnityEngine;

public class DragObject : MonoBehaviour
{
    public float minPosition = -5.8f;
    public float maxPosition = -2.3f;
    public AudioClip Anim_1;
    public AudioClip Anim_2;
    public AudioSource _audioSrc;

    private Vector3 screenPoint;
    private Vector3 offset;
    private Animator anim;

    private bool _isCurtainOpen;

    public void Awake()
    {
        anim = GetComponent<Animator>();
        // Animator is disabled until the curtain opens, and again on a press, so it does not
        // override the dragged position.
        anim.enabled = false;
    }

    void OnMouseDown()
    {
        if (!Managers.Player.wc.numberTwo)
        {
            anim.enabled = false;
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        }
    }

    void OnMouseDrag()
    {
        if (!Managers.Player.wc.numberTwo)
        {
            Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
            // Only x follows the cursor, clamped to the range; a cursor at x -7 gives -5.8, and
            // one at -1 gives -2.3.
            Vector3 newPosition = new Vector3(Mathf.Clamp(cursorPosition.x, minPosition, maxPosition), transform.position.y, transform.position.z);
            transform.position = newPosition;
        }
    }

    public void OnMouseUp()
    {
        // On release the curtain jumps to the open position set in the room, wherever it was
        // dropped, unless the pet is on the toilet.
        if (!Managers.Player.wc.numberTwo)
        {
            transform.position = Managers.Room.ZavesaOtvorena.position;
        }
    }

    public void OpenCurtain()
    {
        // Repeated opens skip the sound and the animation but still play Anim_1 on this object's
        // source.
        if (!_isCurtainOpen)
        {
            Managers.Room.GlobalAudioSource.clip = Managers.Room.ShowerCurtainClose;
            Managers.Room.GlobalAudioSource.Play();
            anim.enabled = true;
            anim.Play("zavesaOtvori");
        }
        PlayAnim_1();
        _isCurtainOpen = true;
    }

    public void CloseCurtain()
    {
        // Closing when already closed plays nothing.
        if (_isCurtainOpen)
        {
            Managers.Room.GlobalAudioSource.clip = Managers.Room.ShowerCurtainClose;
            Managers.Room.GlobalAudioSource.Play();
        }
        _isCurtainOpen = false;
    }

    public void PlayAnim_1()
    {
        _audioSrc.clip = Anim_1;
        _audioSrc.volume = 1f;
        _audioSrc.Play();
    }

    public void PlayAnim_2()
    {
        _audioSrc.clip = Anim_2;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
}
