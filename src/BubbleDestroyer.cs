/*
 * On trigger contact, destroys objects tagged sope-sphere or Unistivac; a destroyed sope-sphere
 * also clears Soap._isSoap.
 */
using UnityEngine;

public class BubbleDestroyer : MonoBehaviour
{

	public BubbleDestroyer()
	{
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "sope-sphere") {
			Destroy(other.gameObject);
			Soap._isSoap = false;
		}else if(other.gameObject.tag == "Unistivac"){
			Destroy(other.gameObject);
			}
	}
}
