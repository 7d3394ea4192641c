/*
 * Tracks which make-up items are unlocked and runs their purchase flow. Unlock flags live in
 * PlayerPrefs under "SnimanjeK", "SnimanjeS" or "SnimanjeR" plus the item index, and coins live
 * under "coins". A CheckStates method picks the active list through WhatState and syncs each
 * item's lock image and collider. Buy, called from OpenBuy, stores the index and shows the price,
 * and BuyForCoins or BuyForAds then unlock that item in the list WhatState names. The matching
 * CheckStates call must therefore run before Buy.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

/// <summary>
/// The item classes share one layout: Snimanje is the saved unlock flag, where nonzero means
/// unlocked; Objekat is enabled only when unlocked; Pare is the price in coins; LockImage is shown
/// while locked.
/// </summary>
[Serializable]
public class Karmin
{
	public int Snimanje;
	public SphereCollider Objekat;
	public int Pare;
	public GameObject LockImage;
}

[Serializable]
public class Maskara
{
	public int Snimanje;
	public SphereCollider Objekat;
	public int Pare;
	public GameObject LockImage;
}

[Serializable]
public class Senke
{
	public int Snimanje;
	public SphereCollider Objekat;
	public int Pare;
	public GameObject LockImage;
}

[Serializable]
public class Rumenilo
{
	public int Snimanje;
	public SphereCollider Objekat;
	public int Pare;
	public GameObject LockImage;
}



public class SminkanjeManager : MonoBehaviour
{



	/// <summary>
	/// Assigned in Awake, so OpenBuy clicks rely on this object having awakened; a second manager
	/// would replace it.
	/// </summary>
	public static SminkanjeManager instance;
	public List<Karmin> KarminLista;
	public List<Senke> SenkaLista;
	public List<Rumenilo> RumeniloLista;
	public SminkaSelect sminkaa;
	
	/// <summary>
	/// The CheckStates methods set this to 0, 2 or 3, and Buy and both purchase methods act only on
	/// those values.
	/// </summary>
	public int WhatState;//0 Karmin 1. Masakra 2. SenkaOka 3. Rumenilo
	
	/// <summary>
	/// Start forces the unlock key at this index to 1 in each category; with 0, item 0 of every
	/// list starts unlocked.
	/// </summary>
	public int tmpbroj;
	
	/// <summary>
	/// Set by Buy and read by both purchase methods; it must be a valid index in the list WhatState
	/// selects.
	/// </summary>
	public int KojBroj;//Za koji ce button da se otvori panel Buy
	public GameObject BuyPanel;
	public Text CenaTeks;
	public int MainCoin;
	public Text PareMainText;
	
	public SminkanjeManager()
	{
	
		
	}
	
	
	
	public void Awake()
	{
		instance = this;
	}
	
	void Start()
	{
	   
	   // A first run with no saved value starts with 50 coins.
	   MainCoin=PlayerPrefs.GetInt("coins",50);
	   PareMainText.text=MainCoin.ToString();
	   
	   Debug.Log(PlayerPrefs.GetInt("SnimanjeS1",0)+"GdeSIIIII");
	    // These keys are written before CheckStatesKarmin reads them, so item tmpbroj shows as
	    // unlocked on every start; no list here reads the "SnimanjeM" key.
	    PlayerPrefs.SetInt("SnimanjeK"+tmpbroj.ToString(),1);
	    PlayerPrefs.SetInt("SnimanjeS"+tmpbroj.ToString(),1);
	    PlayerPrefs.SetInt("SnimanjeM"+tmpbroj.ToString(),1);
	    PlayerPrefs.SetInt("SnimanjeR"+tmpbroj.ToString(),1);
	   CheckStatesKarmin();
		
	}
	
	public void CheckStatesKarmin()
	{
		WhatState=0;
		
		for(int i=0;i<KarminLista.Count;i++)
		{
			// GetInt with no default returns 0 for a key that was never written, so an item never
			// bought reads as locked. For example, a missing "SnimanjeK3" gives Snimanje 0, so the
			// lock image is shown and the collider disabled.
			KarminLista[i].Snimanje=PlayerPrefs.GetInt("SnimanjeK"+i.ToString());
			
			if(KarminLista[i].Snimanje!=0)
			{
			  KarminLista[i].LockImage.SetActive(false);
			  KarminLista[i].Objekat.enabled=true;
			}
			else
			{
			    KarminLista[i].LockImage.SetActive(true);
			    KarminLista[i].Objekat.enabled=false;
			}
			
		}
		
		
		
		
	}
	
	public void CheckStatesSenka()
	{
	  
	  Debug.Log("Senkaaaa");
	  
	  WhatState=2;
	  for(int i=0;i<SenkaLista.Count;i++)
		{
		
		    Debug.Log("SnimanjeS"+i.ToString());
			SenkaLista[i].Snimanje=PlayerPrefs.GetInt("SnimanjeS"+i.ToString());
			
			
			
			if(SenkaLista[i].Snimanje!=0)
			{
			  SenkaLista[i].LockImage.SetActive(false);
			  SenkaLista[i].Objekat.enabled=true;
			}
			else
			{
			    SenkaLista[i].LockImage.SetActive(true);
			    SenkaLista[i].Objekat.enabled=false;
			}
			
		}
	}
	
	public void CheckStatesRumenilo()
	{
		 Debug.Log("ProveriRumenilo");
		 WhatState=3;
		 for(int i=0;i<RumeniloLista.Count;i++)
		{
		    
			RumeniloLista[i].Snimanje=PlayerPrefs.GetInt("SnimanjeR"+i.ToString());
			
			if(RumeniloLista[i].Snimanje!=0)
			{
			  RumeniloLista[i].LockImage.SetActive(false);
			   RumeniloLista[i].Objekat.enabled=true;
			}
			else
			{
			    RumeniloLista[i].LockImage.SetActive(true);
			   RumeniloLista[i].Objekat.enabled=false;
			}
			
		}
	}
	
	/// <summary>
	/// Hides the selection UI first so the panel stands alone, then shows the price of the item at
	/// Broj in the list for WhatState; any other WhatState leaves the previous price text in place.
	/// </summary>
	public void Buy(int Broj)
	{
	   
	   
	   sminkaa.ugasi();
	   KojBroj = Broj;
	    BuyPanel.SetActive(true);
	    
	    if(WhatState==0)
	    {
	       CenaTeks.text=KarminLista[KojBroj].Pare.ToString();
	    }
	     if(WhatState==2)
	    {
	       CenaTeks.text=SenkaLista[KojBroj].Pare.ToString();
	    }
	    if(WhatState==3)
	    {
	       CenaTeks.text=RumeniloLista[KojBroj].Pare.ToString();
	    }
	    
	    
	}
	
	/// <summary>
	/// Only Dugmici comes back; the area panels hidden by ugasi stay hidden until a goto method
	/// runs.
	/// </summary>
	public void UgasiPanel()
	{
	 BuyPanel.SetActive(false);
	  sminkaa.Dugmici.SetActive(true);
	}
	
	/// <summary>
	/// With enough coins, unlocks the item, saves its flag, subtracts the price and saves the new
	/// total; for example, 50 coins and Pare 30 leave 20 under "coins". Otherwise the panel closes,
	/// showads is called and nothing unlocks.
	/// </summary>
	public void BuyForCoins()
	{
		
		 
		MelvoNorCall.GetInstance().logi ("SminkanjeManager BuyForCoins");
		 sminkaa.Dugmici.SetActive(true);
		Debug.Log(WhatState);
	   
	   
	    if(WhatState==0)//Karmin
	    {
	        // Equal amounts pass: 30 coins against Pare 30 buys the item and leaves 0.
	        if(MainCoin>=KarminLista[KojBroj].Pare)
	        {
	            KarminLista[KojBroj].Snimanje=1;
	            PlayerPrefs.SetInt("SnimanjeK"+KojBroj.ToString(),KarminLista[KojBroj].Snimanje);
	            KarminLista[KojBroj].LockImage.SetActive(false);
	            KarminLista[KojBroj].Objekat.enabled=true;
	            BuyPanel.SetActive(false);
	            
	            MainCoin=MainCoin-KarminLista[KojBroj].Pare;
	            PlayerPrefs.SetInt("coins",MainCoin);
	            PareMainText.text=MainCoin.ToString();
	        }
	        else
	        {
	        
	        BuyPanel.SetActive(false);
	        MelvoNorCall.GetInstance().showads ("videorewardshop", "SminkanjeManager BuyForCoins 11");
	        }
	    }
	    
	    else if(WhatState==2)//SenkeOka
	    {
	        if(MainCoin>=SenkaLista[KojBroj].Pare)
	        {
	            Debug.Log("SenkaSnimiii");
	        Debug.Log("KojBroj"+KojBroj);
	            SenkaLista[KojBroj].Snimanje=1;
	            PlayerPrefs.SetInt("SnimanjeS"+KojBroj.ToString(),SenkaLista[KojBroj].Snimanje);
	         Debug.Log(PlayerPrefs.GetInt("SnimanjeS"+KojBroj.ToString())+"GdeSIIIII");
	            SenkaLista[KojBroj].LockImage.SetActive(false);
	            SenkaLista[KojBroj].Objekat.enabled=true;
	            BuyPanel.SetActive(false);
	            
	            MainCoin=MainCoin-SenkaLista[KojBroj].Pare;
	            PlayerPrefs.SetInt("coins",MainCoin);
	            PareMainText.text=MainCoin.ToString();
	        }
	        
	        else
	        {
	        
	        BuyPanel.SetActive(false);
	        MelvoNorCall.GetInstance().showads ("videorewardshop", "SminkanjeManager BuyForCoins 22");
	        }
	    }
	    
	      else if(WhatState==3)//Rumenilo
	    {
	        if(MainCoin>=RumeniloLista[KojBroj].Pare)
	        {
	            RumeniloLista[KojBroj].Snimanje=1;
	            PlayerPrefs.SetInt("SnimanjeR"+KojBroj.ToString(),RumeniloLista[KojBroj].Snimanje);
	            RumeniloLista[KojBroj].LockImage.SetActive(false);
	            RumeniloLista[KojBroj].Objekat.enabled=true;
	            BuyPanel.SetActive(false);
	            
	            MainCoin=MainCoin-RumeniloLista[KojBroj].Pare;
	            PlayerPrefs.SetInt("coins",MainCoin);
	            PareMainText.text=MainCoin.ToString();
	        }
	        
	        else
	        {
	        
	        BuyPanel.SetActive(false);
	        MelvoNorCall.GetInstance().showads ("videorewardshop", "SminkanjeManager BuyForCoins 33");
	        }
	    }
	    
	}
	
	/// <summary>
	/// Only the field and the label change; the saved "coins" value catches up at the next
	/// successful BuyForCoins, which writes MainCoin.
	/// </summary>
	public void AddCoins(int Kolko)
	{
	    MainCoin=MainCoin+Kolko;
	    PareMainText.text=MainCoin.ToString();
	    
	}
	
	public void GotoMain()
	{
	    // Loads the scene at build index 9.
	    Application.LoadLevel(9);
	}
	
	/// <summary>
	/// Unlocks and saves the selected item right after the showads call returns, with no coin check
	/// and no change to MainCoin.
	/// </summary>
	public void BuyForAds()
	{
	    
	    
	    MelvoNorCall.GetInstance().showads ("videorewardshop", "SminkanjeManager BuyForAds 11");
	      sminkaa.Dugmici.SetActive(true);
	    
	   
	    Debug.Log(WhatState);
	   
	   
	    if(WhatState==0)//Karmin
	    {
	        KarminLista[KojBroj].Snimanje=1;
            PlayerPrefs.SetInt("SnimanjeK"+KojBroj.ToString(),KarminLista[KojBroj].Snimanje);
            KarminLista[KojBroj].LockImage.SetActive(false);
            KarminLista[KojBroj].Objekat.enabled=true;
            BuyPanel.SetActive(false);
	    }
	    
	    else if(WhatState==2)//SenkeOka
	    {
	      Debug.Log("SenkaSnimiii");
	        Debug.Log("KojBroj"+KojBroj);
	        SenkaLista[KojBroj].Snimanje=1;
	        PlayerPrefs.SetInt("SnimanjeS"+KojBroj.ToString(),SenkaLista[KojBroj].Snimanje);
	        
	        Debug.Log(PlayerPrefs.GetInt("SnimanjeS"+KojBroj.ToString())+"GdeSIIIII");
	        
	        SenkaLista[KojBroj].LockImage.SetActive(false);
	        SenkaLista[KojBroj].Objekat.enabled=true;
	        BuyPanel.SetActive(false);
	    }
	    
	      else if(WhatState==3)//Rumenilo
	    {
	        RumeniloLista[KojBroj].Snimanje=1;
            PlayerPrefs.SetInt("SnimanjeR"+KojBroj.ToString(),RumeniloLista[KojBroj].Snimanje);
            RumeniloLista[KojBroj].LockImage.SetActive(false);
            RumeniloLista[KojBroj].Objekat.enabled=true;
            BuyPanel.SetActive(false);
	    }
	}
	
	public void GledajVideo()
	{
	    
	    adsUnity.ShowRewardVideo("Sminka");
	    
	}
	
	
}
