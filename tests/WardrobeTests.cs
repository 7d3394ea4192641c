/*
 * Walks through wardrobe mode. Entering shows the wardrobe canvas, hides playerUI and puts the pet
 * in Wardrobe Iddle. CicleItems advances the hair texture on both materials, and the camera
 * animator follows Kose, Oci and Normal. Leaving restores the UI, 1_Idle and the hair from before.
 */
using UnityEngine;
using Xunit;

public class WardrobeTests : GameTest
{
    [Fact]
    public void TheWardrobeTriesHairOnBothMaterialsAndPutsTheSelectionBackOnLeaving()
    {
        WardrobeManager wardrobe = Managers.Wardrobe;
        Assert.False(wardrobe.wardrobeCanvas.activeSelf);
        wardrobe.WardrobeMode(true);
        Assert.True(wardrobe.isActiveWarderobe);
        Assert.True(wardrobe.wardrobeCanvas.activeSelf);
        Assert.False(Managers.Arrangement.playerUI.activeSelf);

        InstantiateItems hair = Find("Wardrobe-kose").GetComponent<InstantiateItems>();
        // One CicleItems call moves both _material and _material2 from kose-1-Brown-Hair to
        // kose-2-Blond-Hair.
        hair.CicleItems();
        Assert.Equal("kose-2-Blond-Hair", hair._material.mainTexture.name);
        Assert.Equal("kose-2-Blond-Hair", hair._material2.mainTexture.name);
        AssertState("Wardrobe Iddle");

        WarderobeCameraC camera = Find("WardrobeCamera").GetComponent<WarderobeCameraC>();
        camera.Kose();
        Assert.True(camera.Camera.GetCurrentAnimatorStateInfo(0).IsName("kose"));
        camera.Oci();
        Assert.True(camera.Camera.GetCurrentAnimatorStateInfo(0).IsName("oci"));
        camera.Normal();
        Assert.True(camera.Camera.GetCurrentAnimatorStateInfo(0).IsName("iddle"));

        wardrobe.WardrobeMode(false);
        Assert.False(wardrobe.isActiveWarderobe);
        Assert.False(wardrobe.wardrobeCanvas.activeSelf);
        Assert.True(Managers.Arrangement.playerUI.activeSelf);
        Assert.Equal("kose-1-Brown-Hair", hair._material.mainTexture.name);
        Assert.Equal("kose-1-Brown-Hair", hair._material2.mainTexture.name);
        AssertState("1_Idle");
    }
}
