/*
 * Restores, paints and saves the Oko material colour like the eye component, but without click
 * handling. Start restores the colour saved under Oko.name, and a trigger entry captures it. While
 * inside, the colour is blended toward a swatch picked by the other collider's name, and OnDisable
 * writes it back. The keys depend only on the material name, so components sharing a material
 * share one saved colour.
 */
using UnityEngine;

public class EnterSminkaobraz : MonoBehaviour
{
    public Color whiteC;
    public Color greenC, purpleC, yellowC, blueC;
    public Material Oko;
    float a, r, g, b;
    Color currentC;

    void Start()
    {

        a = PlayerPrefs.GetFloat(Oko.name + "sminkaalpha");
        r = PlayerPrefs.GetFloat(Oko.name + "sminkar");
        g = PlayerPrefs.GetFloat(Oko.name + "sminkag");
        b = PlayerPrefs.GetFloat(Oko.name + "sminkab");

        Oko.color = new Color(r, g, b, a);
        currentC = new Color(r, g, b, a);


    }
    /// <summary>
    /// The blend origin is reset on each entry, so repeated strokes build up: each entry starts
    /// from the colour the last one left.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
            currentC = Oko.color;
    }

    public void OnTriggerStay(Collider other)
    {
        if (other.name == "belo")
        {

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
        else if (other.name == "gumica")
        {

            // This blends toward Color.clear, so alpha drops along with the RGB channels. A
            // collider whose name matches no branch leaves the colour unchanged.
            Oko.color = Color.Lerp(currentC, Color.clear, 15 * Time.deltaTime);
        }
    }

    /// <summary>
    /// Saves the painted colour, Oko.color.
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
