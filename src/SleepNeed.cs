using UnityEngine;

/// <summary>
/// Rest: rises with time once IncSleepValue says the pet fell asleep, and falls with time again,
/// like the other needs, after DecSleepValue says it woke.
/// </summary>
public class SleepNeed : Need
{
    /// <summary>
    /// Points gained per second while asleep: a full night from 0 takes ten minutes.
    /// </summary>
    private const float brzinaSpavanja = 100f / 600f;

    private bool _spava;

    public override void Update()
    {
        if (_spava)
        {
            Promeni(brzinaSpavanja * Time.deltaTime);
        }
        else
        {
            base.Update();
        }
    }

    public void IncSleepValue()
    {
        MelvoNorCall.GetInstance().logi("SleepNeed IncSleepValue");
        _spava = true;
    }

    public void DecSleepValue()
    {
        MelvoNorCall.GetInstance().logi("SleepNeed DecSleepValue");
        _spava = false;
    }
}
