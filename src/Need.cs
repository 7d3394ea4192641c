using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One of the pet's needs: a value from 0 to 100 shown on a slider and a percentage label. It falls
/// slowly with time while the pet is awake. PlayerManager loads and saves the value.
/// </summary>
public class Need : MonoBehaviour
{
    /// <summary>
    /// Points lost per second while awake: one point a minute.
    /// </summary>
    protected const float brzinaPadanja = 1f / 60f;

    public float value;
    public Slider slid;
    public Text percentageText;

    public virtual void Update()
    {
        if (Managers.Player.isAwake)
        {
            Promeni(-brzinaPadanja * Time.deltaTime);
        }
    }

    /// <summary>
    /// Puts the slider and the label in step with value.
    /// </summary>
    public void SetPercentageText()
    {
        slid.value = value;
        percentageText.text = ((int)value).ToString() + "%";
    }

    /// <summary>
    /// Adds amount (negative to take away), keeps the value within 0..100 and refreshes the slider
    /// and label.
    /// </summary>
    protected void Promeni(float amount)
    {
        value = Mathf.Clamp(value + amount, 0f, 100f);
        SetPercentageText();
    }
}
