/*
 * Each frame while ParticleCollider._ParticleCollider is set, shrinks this object by 15 units per
 * second on every axis and destroys it once x drops below 2; for example, scale 5 is gone after
 * about 0.2 s.
 */
using UnityEngine;
using System.Collections;

public class fade : MonoBehaviour {

    public float reset;

    void Start()
    {
        reset = 200;
    }
    void Update()
    {
            ShowerWork();
    }

    IEnumerator WaithforSoap(float time)
    {

        yield return new WaitForSeconds(2f);
        Destroy(GameObject.FindWithTag("sope-sphere"));
        ParticleCollider._ParticleCollider = false;
    }

    public void ShowerWork()
    {
        if (ParticleCollider._ParticleCollider == true)
        {
            transform.localScale -= new Vector3(1f, 1f, 1f) * Time.deltaTime * 15f;

            if (transform.localScale.x < 2)
            {
                Destroy(gameObject);
            }
        }

    }
}
