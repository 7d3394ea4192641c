/*
 * ShowMusic loads the BuyCoinsPanel clip into BuyAudio and plays it.
 */
using UnityEngine;

public class BuyCoins : MonoBehaviour {
	
	public AudioSource BuyAudio;
	public AudioClip BuyCoinsPanel;
	
	public void ShowMusic(){
		
		BuyAudio.clip = BuyCoinsPanel;
		BuyAudio.Play();
	}
}
