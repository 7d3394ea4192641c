/*
 * Drives the shop panels from flags that Update applies again every frame. OpenPanel switches
 * between ShopPanelMain and Rooms, freecoinsbool controls BuyCoinsPanel and buycoinspanelbool
 * controls OpenFreeCoinsPanel. The public button methods only set these flags, so the screen
 * changes on the next Update. Closing clears OpenPanel at once and, 0.1 seconds later, shows
 * GoToGymIcon only if the living room is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using LitJson;
using UnityEngine.Purchasing;
using UnityEngine.Networking;

public class Ui : MonoBehaviour {

    public GameObject ShopPanelMain;
    public GameObject FreeCoinsPanel;
    public GameObject BuyCoinsPanel;
    public GameObject OpenFreeCoinsPanel;
    public GameObject OpenBuyCoinsPanel;
    public GameObject Rooms;

    /// <summary>
    /// Static, so it is shared by every Ui instance and any other code that sets it; each
    /// instance's Start resets it to false.
    /// </summary>
    public static bool OpenPanel;

    public bool freecoinsbool;
    public bool buycoinspanelbool;
    public GameObject Warderobe;
    public GameObject Cloth;


    void Start()
    {
       

        OpenPanel = false;
        freecoinsbool = false;
        buycoinspanelbool = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Because these run every frame, any SetActive done elsewhere on these panels is undone on
        // the next frame whenever the flags disagree.
        funcOpenPanel();
        OpenFreePanelFunc();
        OpenCoinsPanelFunc();

    }

    void funcOpenPanel()
    {
        if (OpenPanel == true )
        {
            ShopPanelMain.SetActive(true);
            Rooms.SetActive(false);

        }
        else if (OpenPanel == false)
        {
            ShopPanelMain.SetActive(false);
            Rooms.SetActive(true);
        }
    }

    void DeacRooms()
    {
    }

    void OpenFreePanelFunc()
    {
        // freecoinsbool controls BuyCoinsPanel.
        if (freecoinsbool == true)
        {
            BuyCoinsPanel.SetActive(true);
        }
        else if (freecoinsbool == false)
        {
            BuyCoinsPanel.SetActive(false);

        }
    }

    void OpenCoinsPanelFunc()
    {
        if (buycoinspanelbool == true)
        {
            OpenFreeCoinsPanel.SetActive(true);
        }
        else if (buycoinspanelbool == false)
        {
            OpenFreeCoinsPanel.SetActive(false);

        }
    }

    public void OpenShop()
    {
        // Opening the shop also sets freecoinsbool, so BuyCoinsPanel appears together with the
        // main panel.
        freecoinsbool = true;
        OpenPanel = true;
        Managers.Room.GoToGymIcon.SetActive(false);

    }

    public void OpenFree()
    {

        freecoinsbool = true;

    }

    public void OpenBuy()
    {


        buycoinspanelbool = true;

    }


    public void CloseMain()
    {

        
        // CloseMain leaves freecoinsbool and buycoinspanelbool unchanged; CloseBUYfree clears them
        // before calling it.
        OpenPanel = false;
        StartCoroutine(Close(.1f));
    }

    public void CloseBUYfree()
    {
        freecoinsbool = false;
        buycoinspanelbool = false;
        CloseMain();

    }

    private IEnumerator Close(float Time)
    {
        yield return new WaitForSeconds(Time);

        // After 0.1 seconds, Update has already applied the closed state and made Rooms active
        // again before livingRoom is tested.
        if (Managers.Room.livingRoom.activeInHierarchy)
        {
            print("1");
            Managers.Room.GoToGymIcon.SetActive(true);
        }
        else if (!Managers.Room.livingRoom.activeInHierarchy)
        {
            print("2");
            Managers.Room.GoToGymIcon.SetActive(false);

        }
    }


}
