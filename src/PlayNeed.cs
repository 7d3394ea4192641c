using UnityEngine;

/// <summary>
/// Fun: Play calls IncPlayValue on every drag frame, so each call adds only a small fixed step.
/// </summary>
public class PlayNeed : Need
{
    private const float korak = 0.2f;

    public void IncPlayValue()
    {
        Promeni(korak);
    }
}
