/*
 * A persistent singleton routes ad requests and reward callbacks between game screens and
 * MelvoNorCall. It also forwards coin and no-ads purchases by SendMessage to the object named Ads.
 * Awake reads the no_ads flag from PlayerPrefs, keeps the first instance, and starts a coroutine
 * that clears IMA_rewardVideo every 15 seconds; IzAS_statusRewardVideo sets the flag back to true.
 * Interstitials are shown only while no_ads is 0. IzAS_OdgledaoVideo dispatches on a reward string
 * to grant the matching reward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class adsUnity : MonoBehaviour
{

	public static  adsUnity Instance;
	
	/// <summary>
	/// Set true by IzAS_statusRewardVideo, and cleared by ShowRewardVideo and by the 15-second
	/// coroutine, so it stays true for at most about 15 seconds.
	/// </summary>
	public static bool IMA_rewardVideo = false;
	
	
	public float Time;
	public float PressedTimeFloat;
	/// <summary>
	/// This class never updates it, so starting from 0 the GeneralTime &gt; 180 branches in the
	/// Reklama methods run only if it is raised from outside, for example in the Inspector.
	/// </summary>
	public float GeneralTime = 0.0f;
	
	/// <summary>
	/// 0 means ads are shown; Purchaser sets it to 1 together with the no_ads key.
	/// </summary>
	public static int No_ads=0;
	/// <summary>
	/// Runs each time this object is enabled, loading the local_zh table and refreshing the visible
	/// tx_LOC texts.
	/// </summary>
	void OnEnable()
	{
		TextManager.LoadLanguage ("local_zh");
	}

	void Awake()
	{
		MelvoNorCall.GetInstance().logi ("adsUnity Awake name:"+gameObject.name);

		// The current value serves as the default, so a missing key keeps 0.
		No_ads=PlayerPrefs.GetInt("no_ads", No_ads);

		Debug.Log (IMA_rewardVideo+"+++++rewardVideo+++++");

		// A duplicate returns before it can start a second coroutine.
		if (Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (Instance != this)
		{
			Destroy(gameObject);
			return;
		}

		StartCoroutine("ProveravajVideoKaoStoTrebalostAAAAlnooooo");

	}

	/// <summary>
	/// Loops for as long as the object lives; since it was started by name, StopCoroutine with the
	/// same string stops it.
	/// </summary>
	IEnumerator ProveravajVideoKaoStoTrebalostAAAAlnooooo() {
		while(true){
			yield return new WaitForSeconds(15f);
			ImaLiVideoReward();
		}
	}


	/// <summary>
	/// Also stores the value in PlayerPrefs under TimeADS.
	/// </summary>
	void TimeNow()
	{

		Time=DateTimeNowInMin();
		PlayerPrefs.SetFloat("TimeADS",Time);
		Debug.Log(Time);

	}

	
	void PressedTimeFunc()
	{
		
		PressedTimeFloat=PressedTime();
	}
	
	/// <summary>
	/// Uses only the minute of the hour: at 10:25 it returns 25 * 60 = 1500, and the value repeats
	/// every hour.
	/// </summary>
	private int DateTimeNowInMin()
	{
		
		return DateTime.Now.Minute*60 ;
		
		
	}
	
	
	
	
	
	private int PressedTime() 
	{
		
		return DateTime.Now.Minute*60 ;
	}
	
	
	/// <summary>
	/// The purchase completes asynchronously, so the PlayerPrefs read right after still sees the
	/// old flag until ProcessPurchase has run.
	/// </summary>
	public void No_Ads()
	{
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_5");
		No_ads=PlayerPrefs.GetInt("no_ads", No_ads);
	}
	
	
	
	public void InterstitialTime()
	{
		
		// Re-read on each call, so a no-ads purchase saved by Purchaser takes effect without a
		// restart.
		No_ads=PlayerPrefs.GetInt("no_ads", No_ads);
		
		if ( No_ads == 0)
		{
			ShowInterstitial();
			
			
		}
		
		
		
		
	}
	
	public static void ShowInterstitial() {
		MelvoNorCall.GetInstance().logi ("adsUnity ShowInterstitial");
		MelvoNorCall.GetInstance().showadsInterval("intervalgameli", "adsUnity ShowInterstitial 11");
	}
	
	public static void ShowBanner() {
		MelvoNorCall.GetInstance().logi ("adsUnity ShowBanner");
		MelvoNorCall.GetInstance().showadsInterval("intervalviewshow", "adsUnity ShowBanner 11");
	}
	public static void HideBanner() {
		MelvoNorCall.GetInstance().logi ("adsUnity HideBanner");
	}
	
	
	
	
	public void ImaLiVideoReward()
	{
		IMA_rewardVideo=false;
	}
	
	/// <summary>
	/// setRewardKey receives the position string before the video is requested.
	/// </summary>
	public static void ShowRewardVideo(string videoPozicija) {
		IMA_rewardVideo=false;

		Debug.Log("VideoShow");
		MelvoNorCall.GetInstance().logi ("adsUnity ShowRewardVideo");

		MelvoNorCall.GetInstance().setRewardKey (videoPozicija);
		MelvoNorCall.GetInstance().showads ("videorewardads", "adsUnity ShowRewardVideo 11");
	}




	public void FlurryFunkcija(string str)
	{
		MelvoNorCall.GetInstance().logi ("adsUnity FlurryFunkcija");
	}
	/// <summary>
	/// Each Reklama method logs, then reports the button name with Application.loadedLevel only
	/// when GeneralTime exceeds 180.
	/// </summary>
	public void ReklamaHapiness() 
	{
		MelvoNorCall.GetInstance().logi ("adsUnity ReklamaHapiness");
		if (GeneralTime>180)
		{
			FlurryFunkcija("HappynesButton***"+ Application.loadedLevel);
			print("HappynesButton***"+ Application.loadedLevel);
			
		}
		
		
		
		
	}
	
	public void ReklamaEat() 
	{
		MelvoNorCall.GetInstance().logi ("adsUnity ReklamaEat");
		if (GeneralTime>180)
		{
			FlurryFunkcija("EatButton***"+Application.loadedLevel);
			print("EatButton"+Application.loadedLevel);
			
		}
		
	}
	
	public void ReklamaWc() 
	{
		MelvoNorCall.GetInstance().logi ("adsUnity ReklamaWc");
		if (GeneralTime>180)
		{
			FlurryFunkcija("WCButton***"+Application.loadedLevel);
			print("WCButton"+Application.loadedLevel);
			
		}
		
	}
	public void ReklamaSleep() 
	{ 
		MelvoNorCall.GetInstance().logi ("adsUnity ReklamaSleep");
		if (GeneralTime>180)
		{
			FlurryFunkcija("SleepButton***"+Application.loadedLevel);
			print("SleepButton"+Application.loadedLevel);
			
		}
	}
	
	public void ReklamaMiniGame1() 
	{
		MelvoNorCall.GetInstance().logi ("adsUnity ReklamaMiniGame1");
		if (GeneralTime>180)
		{
			FlurryFunkcija("MiniGame1n***"+Application.loadedLevel);
			print("MiniGame1"+Application.loadedLevel);
			
		}
		
		
	}
	public void ReklamaMiniGame2() 
	{
		MelvoNorCall.GetInstance().logi ("adsUnity ReklamaMiniGame2");
		if (GeneralTime>180)
		{
			FlurryFunkcija("MiniGame2***"+Application.loadedLevel);
			print("MiniGame2"+Application.loadedLevel);
			
		}
		
	}
	
	
	public void ReklamaMiniGame3() 
	{
		
		MelvoNorCall.GetInstance().logi ("adsUnity ReklamaMiniGame3");
		if (GeneralTime>180)
		{
			FlurryFunkcija("MiniGame3***"+Application.loadedLevel);
			print("Mini3"+Application.loadedLevel);
		}
		
	}
	public void ReklamaMiniGame4() 
	{
		
		MelvoNorCall.GetInstance().logi ("adsUnity ReklamaMiniGame4");
		if (GeneralTime>180)
		{
			FlurryFunkcija("MiniGame4***"+Application.loadedLevel);
			print("Mini4"+Application.loadedLevel);
			
		}
		
	}
	public void ReklamaMiniGame5() 
	{
		
		MelvoNorCall.GetInstance().logi ("adsUnity ReklamaMiniGame5");
		if (GeneralTime>180)
		{
			FlurryFunkcija("MiniGame5***"+Application.loadedLevel);
			print("Mini5"+Application.loadedLevel);
			
		}
	}
	
	
	
	//INAPP--------------------------------------
	public void Buy1000()
	{
		MelvoNorCall.GetInstance().logi ("adsUnity Buy1000 ");
		
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_1");
	
	}
	
	public void Buy2000()
	{
		MelvoNorCall.GetInstance().logi ("adsUnity Buy2000 ");
		
		
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_2");
	
	}
	
	public void Buy4000()
	{
		MelvoNorCall.GetInstance().logi ("adsUnity Buy4000 ");
		
		
		
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_3");
	}
	
	
	public void Buy5000()
	{
		MelvoNorCall.GetInstance().logi ("adsUnity Buy5000 ");
		
		
		
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_4");
	}
	
	
	public void IzAS_statusRewardVideo(String test)
	{				
		MelvoNorCall.GetInstance().logi ("adsUnity IzAS_statusRewardVideo ");

		// The Gift object is shown only when the scene with build index 1 is loaded.
		if (Application.loadedLevel==1)
		{
			Managers.Room.Gift.SetActive(true);
		}
		
		IMA_rewardVideo=true;
	}
	
	
	/// <summary>
	/// Dispatches on exact string equality; an unknown key does nothing, and a null key throws.
	/// </summary>
	public void IzAS_OdgledaoVideo(String kojivideo)
	{
		MelvoNorCall.GetInstance().logi ("adsUnity IzAS_OdgledaoVideo kojivideo:"+kojivideo);

		if (kojivideo.Equals("DoubleCoinsSwitch")){
			ColorSwitch.Instance.RewardPlayer();
		}
		else if (kojivideo.Equals("Sleep")){
			Managers.Arrangement.Collect();
		}
		else if (kojivideo.Equals("DoubleCoinsDrop")){
			DropTheBox.Instance.RewardPlayer();
		}
		else if (kojivideo.Equals("DoubleCoinsNumber")){
			NumberShooterMain.Instance.RewardPlayer();
		}
		else if (kojivideo.Equals("DoubleCoinsTowerJump")){
			TowerJumpMain.Instance.RewardPlayer();
		}
		else if (kojivideo.Equals("DoubleCoinsWhackMole")){
			WhackAMoleMain.Instance.RewardPlayer();
		}
		else if (kojivideo.Equals("Sminka")){
			SminkanjeManager.instance.BuyForAds();
		}
		else if (kojivideo.Equals("Gift")){
			// The Gift reward changes the coin value directly and saves it to PlayerPrefs, rather
			// than going through AddCoins.
			Managers.Coin.value +=50;
			PlayerPrefs.SetInt("coins", Managers.Coin.value);
			PlayerPrefs.Save();
			}
		
	}










}
