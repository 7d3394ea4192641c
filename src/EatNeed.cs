using UnityEngine;

/// <summary>
/// Hunger: food dragged onto the pet raises it by the food's Restors.
/// </summary>
public class EatNeed : Need
{
    public void IncEatValue(float amount)
    {
        MelvoNorCall.GetInstance().logi("EatNeed IncEatValue amount:" + amount);
        Promeni(amount);
    }
}
