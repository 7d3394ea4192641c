/*
 * Paints an eye make-up material while a tool touches this collider. Start loads the colour that
 * OnDisable saved under Oko.name. Entering a trigger records the current colour, and each frame
 * inside it the colour is blended from that record toward the swatch matching the other collider's
 * name. A click plays an eye clip on Karakter.
 */
using UnityEngine;

public class EnterSminka : MonoBehaviour
{
    public Color whiteC;
    public Color greenC, purpleC, yellowC, blueC;

    public Material Oko;

    public Animator Karakter;
    float a, r, g, b;
    Color currentC;

    void Start()
    {

        // PlayerPrefs.GetFloat returns 0 for a missing key, so before anything is saved the colour
        // loads as fully transparent black.
        a = PlayerPrefs.GetFloat(Oko.name + "sminkaalpha");
        r = PlayerPrefs.GetFloat(Oko.name + "sminkar");
        g = PlayerPrefs.GetFloat(Oko.name + "sminkag");
        b = PlayerPrefs.GetFloat(Oko.name + "sminkab");
        
        Oko.color = new Color(r, g, b, a);
        currentC = new Color(r, g, b, a);


    }

    public void OnMouseDown()
    {
        if (name == "sminkal")
        {
            Karakter.Play("levo oko");
        }
        else
        {
            Karakter.Play("desno oko");
        }
    }

    public void  OnTriggerEnter(Collider other)
    {
           currentC = Oko.color;
    }

    public void OnTriggerStay(Collider other)
    {
        if (other.name == "belo")
        {
   
            // currentC stays fixed while inside, so at 60 fps (t ≈ 0.25) the colour stays about a
            // quarter of the way to the target. It moves further only on a new entry, or on a
            // frame of 1/15 s or longer, where Lerp clamps t to 1.
            Oko.color = Color.Lerp(currentC, whiteC, 15 * Time.deltaTime);
        }
        else if (other.name == "zeleno")
        {
            
            Oko.color = Color.Lerp(currentC, greenC, 15 * Time.deltaTime);
        }
        else if (other.name == "purple")
        {
            
            Oko.color = Color.Lerp(currentC, purpleC, 15 * Time.deltaTime);
        }
        else if (other.name == "yellow")
        {

            Oko.color = Color.Lerp(currentC, yellowC, 15 * Time.deltaTime);
        }
        else if (other.name == "blue")
        {
         
            Oko.color = Color.Lerp(currentC, blueC, 15 * Time.deltaTime);
        }
        else if(other.name=="gumica")
        {

            Oko.color = Color.Lerp(currentC, Color.clear, 15 * Time.deltaTime);
        }
    }

    /// <summary>
    /// Saves the painted colour, so the last stroke comes back when the scene is built again.
    /// </summary>
    public void OnDisable()
    {
        PlayerPrefs.SetFloat(Oko.name + "sminkaalpha", Oko.color.a);

        PlayerPrefs.SetFloat(Oko.name + "sminkar", Oko.color.r);
        PlayerPrefs.SetFloat(Oko.name + "sminkag", Oko.color.g);
        PlayerPrefs.SetFloat(Oko.name + "sminkab", Oko.color.b);

  


        PlayerPrefs.Save();
    }
}
