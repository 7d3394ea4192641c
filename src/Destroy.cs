/*
 * Nests a component whose OnParticleCollision prints "bla" when particles collide with its object.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
    public class ParticleCollision : MonoBehaviour {
      void OnParticleCollision(GameObject other) {
        print("bla");
      }
    }
}
