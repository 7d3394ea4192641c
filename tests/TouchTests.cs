/*
 * Drives the character's touch colliders by tapping, dragging and releasing them by name, and
 * checks which animator state follows. Taps step through fixed sequences, and the right hand opens
 * a scratch panel after about two seconds. Stomach drags cuddle and raise play. Sleep, wardrobe
 * mode and the Slusaprica talk lock make taps do nothing. The neck follows the pointer only in
 * 1_Idle, and the leg shadow stays on the floor.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TouchTests : GameTest
{
    /// <summary>
    /// One OnMouseDrag and one frame per loop pass until the time is covered; at a FrameTime of
    /// 0.02, 0.5 seconds is 25 drags.
    /// </summary>
    static void Drag(string name, float seconds)
    {
        for (float t = 0f; t < seconds; t += EngineHost.FrameTime)
        {
            Find(name).SendMessage("OnMouseDrag");
            EngineHost.Step();
        }
    }

    /// <summary>
    /// Replays 1_Idle before each tap, so a state left by the previous name cannot hide a change.
    /// </summary>
    static void AssertTapsIgnored(params string[] names)
    {
        foreach (string name in names)
        {
            Managers.Player.anim.Play("1_Idle");
            Tap(name);
            Assert.True(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("1_Idle"), name + " tap was not ignored");
        }
    }

    [Fact]
    public void TouchesPlayTheirAnimationsInSequence()
    {
        Tap("headCollider");
        AssertState("HeadTouch");
        Tap("headCollider");
        AssertState("Head Touch2");
        Tap("headCollider");
        AssertState("Fall");

        Tap("footCollider");
        AssertState("Right Leg");
        Tap("footCollider");
        AssertState("Right Leg2");
        Tap("footColliderLeft");
        AssertState("Left Leg");
        Tap("footColliderLeft");
        AssertState("Left Leg2");
        Tap("RepCollider");
        AssertState("Rep");
        Tap("d");
        AssertState("desno oko");
        Tap("l");
        AssertState("levo oko");

        // The scratch panel appears between 1.9 and 2.1 seconds after the tap; GrebeDestroy on
        // ScratchClose hides it.
        GameObject scratch = Find("handColliderRight").GetComponent<HandTouch>().Grebe;
        Tap("handColliderRight");
        AssertState("Head Touch2");
        EngineHost.RunSeconds(1.9f);
        Assert.False(scratch.activeSelf);
        EngineHost.RunSeconds(0.2f);
        Assert.True(scratch.activeSelf);
        Find("ScratchClose").SendMessage("GrebeDestroy");
        Assert.False(scratch.activeSelf);
    }

    [Fact]
    public void HeadSequenceStartsOverAfterAPause()
    {
        Tap("headCollider");
        // A one-second gap restarts the head sequence at HeadTouch.
        EngineHost.RunSeconds(1f);
        Tap("headCollider");
        AssertState("HeadTouch");
    }

    [Fact]
    public void HeadHitsAreLockedForFourSecondsAndTheFourthCountedHitFallsOnceHeadTouchEnds()
    {
        // Taps within 4 seconds of an accepted one do nothing: the second tap here, and the tap
        // right after the last 1_Idle. The fifth tap lands while HeadTouch still plays and keeps
        // it. Fall comes only from the last tap, made from 1_Idle.
        Tap("eatCollider");
        Tap("eatCollider");
        EngineHost.RunSeconds(4f);
        Tap("eatCollider");
        Managers.Player.anim.Play("1_Idle");
        EngineHost.RunSeconds(4f);
        Tap("eatCollider");
        AssertState("HeadTouch");
        EngineHost.RunSeconds(4f);
        Tap("eatCollider");
        AssertState("HeadTouch");

        Managers.Player.anim.Play("1_Idle");
        Tap("eatCollider");
        AssertState("1_Idle");
        EngineHost.RunSeconds(4f);
        Tap("eatCollider");
        AssertState("Fall");
    }

    [Fact]
    public void ScratchPanelStaysClosedWhenTheLivingRoomWasLeft()
    {
        Tap("handColliderRight");
        Managers.Room.goToSupermarket();
        // 2.5 seconds is past the scratch delay, yet the panel stays closed once the living room
        // was left.
        EngineHost.RunSeconds(2.5f);
        Assert.False(Find("handColliderRight").GetComponent<HandTouch>().Grebe.activeSelf);
    }

    [Fact]
    public void TouchesDoNothingWhileAsleepOrInTheWardrobe()
    {
        Managers.Wardrobe.WardrobeMode(true);
        AssertTapsIgnored("footCollider", "footColliderLeft", "RepCollider", "handColliderRight");
        Managers.Wardrobe.WardrobeMode(false);

        ToggleLamp();
        AssertTapsIgnored("headCollider", "footCollider", "footColliderLeft", "RepCollider", "handColliderRight", "playCollider");
        EngineHost.RunSeconds(2.5f);
        Assert.False(Find("handColliderRight").GetComponent<HandTouch>().Grebe.activeSelf);
    }

    [Fact]
    public void TalkLocksTheRoomButtonsAndTouchesUntilItEnds()
    {
        Button[] buttons = TalkLockedButtons();
        Find("Character").SendMessage("Slusaprica");
        Assert.All(buttons, b => Assert.False(b.interactable));
        AssertTapsIgnored("headCollider", "footCollider", "footColliderLeft", "RepCollider", "playCollider");
        Managers.Player.anim.Play("1_Idle");
        // A 0.6-second drag, enough for Cuddle in the stomach test, leaves 1_Idle under the lock.
        Drag("playCollider", 0.6f);
        AssertState("1_Idle");
        Click("EatButton");
        Assert.True(Managers.Room.livingRoom.activeSelf);

        Find("Character").SendMessage("Neslusaprica");
        Assert.All(buttons, b => Assert.True(b.interactable));
        Click("EatButton");
        Assert.True(Managers.Room.Kitchen.activeSelf);
        Click("PlayButton");
        Tap("headCollider");
        AssertState("HeadTouch");
    }

    [Fact]
    public void StomachTapTouchesAndADragCuddlesAndRaisesPlay()
    {
        Tap("playCollider");
        AssertState("Stomach Touch");

        // Play rises by more than 2 in a 0.5-second drag. About 1.7 seconds of drag in total
        // reaches Cuddle Iddle, and OnMouseUp goes to Cuddle End.
        float play = Managers.Player.play.value;
        Drag("playCollider", 0.5f);
        AssertState("Cuddle");
        Assert.True(Managers.Player.play.value > play + 2f);
        Drag("playCollider", 1.2f);
        AssertState("Cuddle Iddle");
        Find("playCollider").SendMessage("OnMouseUp");
        AssertState("Cuddle End");

        EngineHost.RunSeconds(1.5f);
        Drag("playCollider", 0.7f);
        AssertState("Cuddle");
    }

    [Fact]
    public void NeckFollowsThePointerOnlyInIdle()
    {
        Transform looking = Find("Neck").GetComponent<RotateNeck>().lookingObj;
        Input.mousePosition = new Vector3(30f, 40f, 0f);
        // With the pointer at (30, 40), the neck target stays at identity outside 1_Idle and turns
        // one Step after 1_Idle starts.
        Managers.Player.anim.Play("Settings");
        EngineHost.Step();
        Assert.Equal(Quaternion.identity, looking.rotation);

        Managers.Player.anim.Play("1_Idle");
        EngineHost.Step();
        Assert.NotEqual(Quaternion.identity, looking.rotation);
    }

    [Fact]
    public void LegShadowStaysOnTheFloorUnderTheLegAndFadesAsItRises()
    {
        Transform leg = Find("footCollider").transform;
        GameObject shadow = Find("LegShadow");
        float floor = shadow.transform.position.y;
        EngineHost.Step();
        Assert.Equal(1f, shadow.GetComponent<SpriteRenderer>().color.a);

        // After moving the leg by (2, 3, 1), the shadow sits under the leg's new x and z at the
        // original floor height, and its alpha drops from 1 to 0.45, checked to three decimals.
        leg.position = leg.position + new Vector3(2f, 3f, 1f);
        EngineHost.Step();
        Assert.Equal(new Vector3(leg.position.x, floor, leg.position.z), shadow.transform.position);
        Assert.Equal(0.45f, shadow.GetComponent<SpriteRenderer>().color.a, 3);
    }
}
