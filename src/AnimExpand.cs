/*
 * Two click handlers play named states on this Animator and on the player's anim; the second also
 * re-enables Managers.Room.konzola.
 */
using UnityEngine;




public class AnimExpand : MonoBehaviour {

	public Animator animator;



	public GameObject Character;

	public void onClick() {

		Managers.Player.anim.Play ("Settings"); 


		animator.Play ("Anim click");


		}
	
	public void onSecondClick() {
		

		
		
		animator.Play ("pocetno");  


		Managers.Player.anim.Play ("Settings");
		Managers.Room.konzola.enabled = true;  


	}
	
	
}
