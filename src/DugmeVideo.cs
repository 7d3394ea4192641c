/*
 * Shows Dugme only while adsUnity.IMA_rewardVideo is true, checked each time this component is
 * enabled.
 */
using UnityEngine;

public class DugmeVideo : MonoBehaviour
{
    public GameObject Dugme;

    public void OnEnable()
    {
        if(adsUnity.IMA_rewardVideo)
        {
            Dugme.SetActive(true);
        }
        else
        {
            Dugme.SetActive(false);
        }

    }
}
