/*
 * Tests the make-up scene, scene 8, opened by pressing the cup. Its manager keeps item lists with
 * lock images, buys items for coins or a rewarded ad, and drives the face animation from brush
 * drags. Painted colours, unlocks and the coin balance are saved, so they come back after
 * returning to the main room through scene 9 and visiting again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MakeUpTests : GameTest
{
    static SminkanjeManager OpenMakeUp()
    {
        Find("Solja").SendMessage("OnMouseDown");
        EngineHost.Step();
        Assert.Equal(8, Application.loadedLevel);
        return SminkanjeManager.instance;
    }

    static Color[] Painted() => new[] { Find("obrazi").GetComponent<EnterSminkaobraz>().Oko.color,
        Find("usta").GetComponent<EnterSminkausta>().Oko.color, Find("sminkal").GetComponent<EnterSminka>().Oko.color };

    static bool FaceIn(string state) => Find("Face").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);

    [Fact]
    public void BuyingBrushingAndPaintingAreKeptAcrossVisits()
    {
        // 50 + 150 = 200 coins, so the 100-coin item can be bought, leaving 100.
        MelvoNorCall.GetInstance().yx_addreward_t1("150");
        SminkanjeManager manager = OpenMakeUp();
        Assert.False(manager.KarminLista[0].LockImage.activeSelf);
        Assert.True(manager.KarminLista[1].LockImage.activeSelf);
        Assert.False(manager.KarminLista[1].Objekat.enabled);

        Find("OpenBuy1").SendMessage("OnMouseDown");
        Assert.True(manager.BuyPanel.activeSelf);
        Assert.Equal("100", manager.CenaTeks.text);
        manager.BuyForCoins();
        Assert.False(manager.BuyPanel.activeSelf);
        Assert.True(manager.KarminLista[1].Objekat.enabled);
        Assert.Equal("100", manager.PareMainText.text);

        manager.CheckStatesRumenilo();
        GameObject brush = Find("cetka");
        Vector3 start = brush.transform.position;
        brush.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(3f, 0f, 0f);
        // A drag to x = 3 plays the left-cheek state; dragging back to x = -3 switches to the
        // right cheek.
        brush.SendMessage("OnMouseDrag");
        Assert.True(FaceIn("sminka obrazL pocetna"));
        Input.mousePosition = new Vector3(-3f, 0f, 0f);
        brush.SendMessage("OnMouseDrag");
        brush.SendMessage("OnMouseDrag");
        Assert.True(FaceIn("sminka obrazD pocetna"));
        brush.SendMessage("OnMouseUp");
        EngineHost.RunSeconds(2f);
        Assert.Equal(start, brush.transform.position);

        Collider green = Find("cetka/zeleno").GetComponent<SphereCollider>();
        // Enter then stay on each face part paints it with the brush's green tip, a colour with
        // green and no red.
        foreach (string part in new[] { "obrazi", "usta", "sminkal" })
        {
            Find(part).SendMessage("OnTriggerEnter", green);
            Find(part).SendMessage("OnTriggerStay", green);
        }
        Color[] painted = Painted();
        Assert.All(painted, c => Assert.True(c.g > 0f && c.r == 0f));

        Find("Gotomain").GetComponent<Gotomain>().GotoMain();
        Assert.Equal(9, Application.loadedLevel);
        EngineHost.Step(3);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("100", Managers.Coin.coinDisplay.text);

        manager = OpenMakeUp();
        Assert.False(manager.KarminLista[1].LockImage.activeSelf);
        // Compared as strings so small float differences from saving and loading do not fail the
        // check.
        Assert.Equal(painted.Select(c => c.ToString()), Painted().Select(c => c.ToString()));
    }

    [Fact]
    public void ShortCoinsAskForAnAdAndTheSminkaRewardUnlocks()
    {
        SminkanjeManager manager = OpenMakeUp();
        manager.CheckStatesSenka();
        Find("OpenBuy2").SendMessage("OnMouseDown");
        // 50 coins are short for this item: an ad is requested, the item stays locked and the
        // saved balance stays 50.
        manager.BuyForCoins();
        Assert.True(JavaCalled("showPosAds", "videorewardshop"));
        Assert.True(manager.SenkaLista[2].LockImage.activeSelf);
        Assert.Equal(50, PlayerPrefs.GetInt("coins", 50));

        Find("OpenBuy2").SendMessage("OnMouseDown");
        manager.GledajVideo();
        // The reward callback after GledajVideo unlocks the item and saves "SnimanjeS2" as 1.
        MelvoNorCall.GetInstance().yx_addreward_t3("");
        Assert.False(manager.SenkaLista[2].LockImage.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SnimanjeS2"));
    }
}
