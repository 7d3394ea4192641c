using UnityEngine;

/// <summary>
/// Hygiene: showering raises it. numberTwo is set while the pet is on the toilet; the touch and
/// room gates read it.
/// </summary>
public class WCNeed : Need
{
    public bool numberTwo;

    public void IncWCValue(float amount)
    {
        Promeni(amount);
    }
}
