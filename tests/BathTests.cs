/*
 * Tests the bathroom, which the game opens in because the saved last room is 3. Scrub and Shower
 * stand in for physics by sending the trigger messages that soap and water would raise on the
 * tagged bubbles. Soaping shows each bubble's renderer and turns off the room's interaction
 * colliders. Showering clears the bubbles, raises wc by about 13 and pays 3 coins. The pet then
 * reaches "Bathing end" only when every bubble is gone, and the colliders come back. The curtain
 * is clamped to a fixed x range, and the brush squeezes the paste.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BathTests : GameTest
{
    public BathTests()
    {
        PlayerPrefs.SetInt("LastRoom", 3);
        Restart();
    }

    static GameObject[] Bubbles => GameObject.FindGameObjectsWithTag("sope-sphere");

    /// <summary>
    /// Active flags of the six interaction colliders the bath turns off while it runs.
    /// </summary>
    static bool[] RoomColliders => new[] { Managers.Room.playCollider, Managers.Room.eatCollider, Managers.Room.headCollider,
        Managers.Room.footCollider, Managers.Room.RepCollider, Managers.Room.handColliderRight }.Select(c => c.activeSelf).ToArray();

    /// <summary>Scrubs with the soap; physics reports it passing over that many bubbles.</summary>
    static void Scrub(int bubbles)
    {
        GameObject soap = Find("Soap");
        soap.SendMessage("OnMouseDown");
        EngineHost.Step();
        Input.mousePosition = new Vector3(1f, 1f, 0f);
        soap.SendMessage("OnMouseDrag");
        // Both sides get the trigger, as the engine would deliver it to each of the two colliders.
        foreach (GameObject bubble in Bubbles.Take(bubbles))
        {
            soap.SendMessage("OnTriggerEnter", bubble.GetComponent<Collider>());
            bubble.SendMessage("OnTriggerEnter", soap.GetComponent<Collider>());
        }
        EngineHost.Step();
    }

    /// <summary>Showers; the first drop of water reaches that many bubbles.</summary>
    static void Shower(int bubbles)
    {
        GameObject shower = Find("Shower");
        shower.SendMessage("OnMouseDown");
        // The water collider carries the tag "Unistivac"; bubbles are hit before the drag so the
        // first frame of the shower already reaches them.
        Collider water = GameObject.FindWithTag("Unistivac").GetComponent<Collider>();
        foreach (GameObject bubble in Bubbles.Take(bubbles)) bubble.SendMessage("OnTriggerEnter", water);
        EngineHost.Step();
        shower.SendMessage("OnMouseDrag");
        EngineHost.RunSeconds(0.3f);
        shower.SendMessage("OnMouseUp");
    }

    [Fact]
    public void SoapingThenShoweringEveryBubbleOffEndsTheBathAndPays3Coins()
    {
        Scrub(5);
        // A soaped bubble is shown.
        Assert.All(Bubbles, b => Assert.True(b.GetComponent<MeshRenderer>().enabled));
        Assert.DoesNotContain(true, RoomColliders);
        Find("Soap").SendMessage("OnMouseUp");
        EngineHost.RunSeconds(0.5f);
        float wc = Managers.Player.wc.value;

        Shower(5);
        // A full wash raises wc by about 13, and the fresh-save balance of 50 becomes 53.
        Assert.InRange(Managers.Player.wc.value - wc, 12.9f, 13f);
        Assert.Equal(53, PlayerPrefs.GetInt("coins"));
        // The colliders stay off until the bath-end animation has played out.
        Assert.DoesNotContain(true, RoomColliders);
        EngineHost.RunSeconds(1.5f);

        AssertState("Bathing end");
        Assert.DoesNotContain(false, RoomColliders);
        Assert.All(Bubbles, b => Assert.False(b.GetComponent<MeshRenderer>().enabled));
    }

    [Fact]
    public void ABubbleLeftKeepsTheBathGoingAndThreeBubblesPayNothing()
    {
        // Only 3 of the 5 bubbles are soaped, so two stay clean and the bath can never finish.
        Scrub(3);
        GameObject soap = Find("Soap");
        soap.SendMessage("OnMouseUp");
        EngineHost.Step();
        Scrub(0);   // grabbed again on its way back: it stays under the finger
        Vector3 held = soap.transform.position;
        EngineHost.RunSeconds(1f);
        // While held, the soap does not return to its start.
        Assert.Equal(held, soap.transform.position);
        soap.SendMessage("OnMouseUp");
        Shower(2);
        EngineHost.RunSeconds(1.5f);

        // With a bubble left the pet goes idle, not to "Bathing end", the colliders stay off and
        // no coins are paid.
        AssertState("Iddleafter");
        Assert.DoesNotContain(true, RoomColliders);
        Assert.Equal(50, Managers.Coin.value);
        EngineHost.RunSeconds(3f);   // the shower's own check, 4 s after release, while a bubble is left
        Assert.DoesNotContain(true, RoomColliders);
    }

    [Fact]
    public void ACleanPetEarnsNoCoins()
    {
        // 90 + 13 would pass 100; wc is capped at 100, and a wash from this level pays nothing.
        Managers.Player.wc.value = 90f;
        Scrub(5);
        Find("Soap").SendMessage("OnMouseUp");
        Shower(5);
        EngineHost.RunSeconds(1.5f);

        AssertState("Bathing end");
        Assert.InRange(Managers.Player.wc.value, 99.9f, 100f);
        Assert.Equal(50, Managers.Coin.value);
    }

    [Fact]
    public void TheCurtainIsClampedAndSoundsOncePerChange()
    {
        GameObject curtain = Find("Curtain");
        DragObject drag = curtain.GetComponent<DragObject>();
        curtain.SendMessage("OnMouseDown");
        // Pointer at x = -9 clamps to the left limit -5.8; x = 9 clamps to the right limit -2.3.
        Input.mousePosition = new Vector3(-9f, 0f, 0f);
        curtain.SendMessage("OnMouseDrag");
        Assert.Equal(-5.8f, curtain.transform.position.x);
        Input.mousePosition = new Vector3(9f, 0f, 0f);
        curtain.SendMessage("OnMouseDrag");
        Assert.Equal(-2.3f, curtain.transform.position.x);
        curtain.SendMessage("OnMouseUp");
        // On release the curtain snaps to the open position, which lies inside the clamp range.
        Assert.Equal(Managers.Room.ZavesaOtvorena.position, curtain.transform.position);
        Assert.InRange(curtain.transform.position.x, -5.8f, -2.3f);
        Managers.Player.wc.numberTwo = true;   // on the toilet the curtain stays where it is
        curtain.transform.position = new Vector3(-4f, 0f, 0f);
        curtain.SendMessage("OnMouseUp");
        Assert.Equal(-4f, curtain.transform.position.x);
        Managers.Player.wc.numberTwo = false;

        AudioSource global = Managers.Room.GlobalAudioSource;
        drag.OpenCurtain();
        // A second open or close in the same state plays no sound, so two opens and two closes
        // give 2 plays in all.
        drag.OpenCurtain();
        Assert.Equal(1, global.PlayCount);
        Assert.True(curtain.GetComponent<Animator>().enabled);
        Assert.True(curtain.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("zavesaOtvori"));
        drag.CloseCurtain();
        drag.CloseCurtain();
        Assert.Equal(2, global.PlayCount);
        Assert.Same(Managers.Room.ShowerCurtainClose, global.LastPlayed);
    }

    [Fact]
    public void TheBrushFollowsTheFingerSqueezesThePasteAndReturns()
    {
        GameObject brush = Find("Brush");
        Animator paste = Find("Pasta").GetComponent<Enterzubi>().pasta;
        brush.SendMessage("OnMouseDown");
        AssertState("brush start");
        Input.mousePosition = new Vector3(2f, 3f, 0f);
        brush.SendMessage("OnMouseDrag");
        Assert.Equal(new Vector3(2f, 3f, 0f), brush.transform.position);

        // Entering the paste starts its squeeze; leaving goes to "iddle pasta", or to "end" once
        // the paste has moved on to "start iddle".
        Find("Pasta").SendMessage("OnTriggerEnter", brush.GetComponent<Collider>());
        Assert.True(paste.GetCurrentAnimatorStateInfo(0).IsName("start"));
        Find("Pasta").SendMessage("OnTriggerExit", brush.GetComponent<Collider>());
        Assert.True(paste.GetCurrentAnimatorStateInfo(0).IsName("iddle pasta"));
        paste.Play("start iddle");   // as the paste's controller goes on after "start"
        Find("Pasta").SendMessage("OnTriggerExit", brush.GetComponent<Collider>());
        Assert.True(paste.GetCurrentAnimatorStateInfo(0).IsName("end"));

        brush.SendMessage("OnMouseUp");
        // Releasing the brush sets the pet's "tokraj" flag, and within 1.5 s the brush is back at
        // the origin.
        Assert.True(Managers.Player.anim.GetBool("tokraj"));
        EngineHost.RunSeconds(1.5f);
        Assert.Equal(new Vector3(), brush.transform.position);
    }
}
