/*
 * Restores, paints and saves the colour of the Oko material. Start reads four PlayerPrefs floats,
 * and a trigger entry marks the starting colour. Each frame inside a named swatch collider moves
 * Oko.color part way toward that swatch. OnDisable writes the channels back and calls
 * PlayerPrefs.Save.
 */
using UnityEngine;

public class EnterSminkausta : MonoBehaviour
{
    public Color whiteC;
    public Color greenC, purpleC, yellowC, blueC;
    public Material Oko;
    float a, r, g, b;
    Color currentC;

    void Start()
    {

        // Keyed by Oko.name, as OnDisable saves it.
        a = PlayerPrefs.GetFloat(Oko.name+"sminkaalpha");
        r = PlayerPrefs.GetFloat(Oko.name+"sminkar");
        g = PlayerPrefs.GetFloat(Oko.name + "sminkag");
        b = PlayerPrefs.GetFloat(Oko.name + "sminkab");

        // Oko is a material asset, so this colour shows on every renderer that shares it.
        Oko.color = new Color(r, g, b, a);
        currentC = new Color(r, g, b, a);


    }
    public void OnTriggerEnter(Collider other)
    {
        currentC = Oko.color;

    }

    public void OnTriggerStay(Collider other)
    {
        if (other.name == "belo")
        {

            // The blend amount is 15 × Time.deltaTime, so a 30 fps frame gives 0.5, half way from
            // the entry colour to white.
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

            Oko.color = Color.Lerp(currentC, Color.clear, 15 * Time.deltaTime);
        }
    }

    /// <summary>
    /// Saves the painted colour under the material name.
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
