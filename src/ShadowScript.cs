using UnityEngine;

/// <summary>
/// Keeps a shadow sprite under refLeg at a fixed height and fades it as the leg rises.
/// </summary>
public class ShadowScript : MonoBehaviour
{
    public Transform refLeg; //le pied sur lequel projeter l'ombre

    private float Ypos; //position en Y lock
    private float xOffset; //offset x par rapport au pied
    private float zOffset; //offset z par rapport au pied
    private SpriteRenderer rend; //pour fade en fonction de la distance
    private Vector3 startScale;
    private Color initColor;
    private float initYDistance; //distance entre ombre et pied initiale

    /// <summary>
    /// Offsets and the initial gap are captured once, so the shadow must be placed correctly
    /// relative to the leg in the scene.
    /// </summary>
    void Start()
    {
        Ypos = transform.position.y;
        xOffset = transform.position.x - refLeg.position.x;
        zOffset = transform.position.z - refLeg.position.z;
        rend = GetComponent<SpriteRenderer>();
        startScale = transform.localScale;
        initYDistance = Mathf.Abs(transform.position.y - refLeg.position.y);
        initColor = rend.color;
    }

    // Update is called once per frame
    void Update()
    {
        // The y coordinate stays locked at its start value; only x and z follow the leg.
        transform.position = new Vector3(refLeg.position.x + xOffset, Ypos, refLeg.position.z + zOffset);
        // Alpha and colour scale by initial gap over current gap plus 0.2, clamped to 0..1. A gap
        // of 1 that grows to 4 gives 0.25 + 0.2 = 0.45. While the gap is at or below its start
        // value the factor clamps to 1, and a zero gap gives infinity, which also clamps to 1.
        rend.color = initColor * (Mathf.Clamp01(initYDistance / (Mathf.Abs(transform.position.y - refLeg.position.y)) + 0.2f));
    }
}
