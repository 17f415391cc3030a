/*
 * Tests both shops. The room shop inside Lobby is driven by taps on named objects. The runner's
 * shop scene is driven by messages to its NGUI parts. Each test then reads textures, active flags,
 * labels and saved keys.
 */
using UnityEngine;
using Xunit;

/// <summary>The room shop in the Lobby, and the runner's NGUI shop (scene 2).</summary>
public class ShopTests : Play
{
    /// <summary>
    /// The name of the texture on the object's material shows which item is previewed or applied.
    /// </summary>
    static string Texture(string name) => Go(name).renderer.material.mainTexture.name;

    [Fact]
    public void RoomShopBuysAWallItCanPayForAndClosingKeepsIt()
    {
        Open("Lobby");
        // Opening the shop and its first category shows only the first page.
        Do("tap Shop", "tap buy1-b1");
        Assert.True(Active("Page1"));
        Assert.False(Active("Page2"));
        // Tapping an unowned item previews it on the wall and offers Buy, not Apply.
        Do("tap 1_1");
        Assert.Equal("wall1", Texture("Wall"));
        Assert.True(Active("1_1Tick"));
        Assert.True(Active("Buy"));
        Assert.False(Active("Apply"));
        // The price is 30: 100 − 30 = 70. The purchase is saved as payWall1, and the item's price
        // tag is hidden.
        Do("tap Buy");
        Assert.Equal(70, PlayerPrefs.GetInt("Money"));
        Assert.Equal("70", Text("ShopMoneyLabel"));
        Assert.Equal("true", PlayerPrefs.GetString("payWall1"));
        Assert.False(Active("1_1Price"));
        Assert.True(Active("Apply"));
        // Wall 2 costs more than the 70 coins left, so nothing is paid or saved.
        Do("tap 1_2", "tap Buy");
        Assert.Equal(70, PlayerPrefs.GetInt("Money"));
        Assert.False(PlayerPrefs.HasKey("payWall2"));
        Do("tap shopClose");
        Assert.False(Active("ShopPanel"));
        Assert.Equal("wall1", Texture("Wall"));
        Assert.Equal(1, PlayerPrefs.GetInt("wall"));
        // Applying the owned wall 0 and closing puts wall0 back on the wall.
        Do("tap Shop", "tap buy1-b1", "tap 1_0", "tap Apply", "tap Shop", "tap shopClose");
        Assert.Equal("wall0", Texture("Wall"));
    }

    [Fact]
    public void EscapeClosesTheRoomShopAndUndoesAPreview()
    {
        Open("Lobby");
        Do("tap Shop", "tap buy1-b1", "tap 1_2");
        Assert.Equal("wall2", Texture("Wall"));
        // Escape closes the shop and restores the saved wall in place of the unbought preview.
        Do("key Escape");
        Assert.False(Active("ShopPanel"));
        Assert.Equal("wall0", Texture("Wall"));
    }

    [Fact]
    public void ASecondFingerLiftedOnShopOpensIt()
    {
        Open("Lobby");
        // Only the second finger ends. GUI.Button flips its y to 480 − 420 = 60, so the shop
        // button is found near the top right even though another finger is still down.
        Input.mousePosition = new Vector3(740, 420, 0);
        Input.touches = new[]
        {
            new Touch { position = new Vector2(400, 200), phase = TouchPhase.Stationary },
            new Touch { position = new Vector2(740, 420), phase = TouchPhase.Ended }
        };
        Engine.Frame();
        Input.touches = new Touch[0];
        Assert.True(Active("ShopPanel"));
    }

    [Fact]
    public void CarpetsShareTwoMeshesSplitAtItemThree()
    {
        // Carpet 4 uses mesh B, and carpet 1 uses mesh A. The test name puts the split at item
        // three.
        Open("Lobby", ("carpet", 4));
        Assert.False(Active("CarpetA"));
        Assert.True(Active("CarpetB"));
        Assert.Equal("carpet4", Texture("CarpetB"));
        Do("tap Shop", "tap buy1-b3", "tap 3_1");
        Assert.True(Active("CarpetA"));
        Assert.False(Active("CarpetB"));
        Assert.Equal("carpet1", Texture("CarpetA"));
    }

    [Fact]
    public void RunnerShopBuysAWallWithEnoughCoinsOnlyAndApplies()
    {
        Open("Shop", ("CossackRunerMoney", 100));
        // BuyProduct selects wall 1 at 30 coins and previews it. The wait lets the scene start
        // before the message.
        Do("wait 1", "send BuyApply BuyProduct Wall 1 30");
        Assert.True(Active("BtnBuy"));
        Assert.False(Active("BtnApply"));
        Assert.Equal("30$", Text("Price"));
        Assert.True(Active("Wall1"));
        Assert.False(Active("Wall0"));
        // 100 − 30 leaves 70, and both labels and the saved coins show it.
        Do("send BuyApply BuyBtn");
        Assert.Equal("70", Text("CoinsLabel"));
        Assert.Equal("70", Text("ShopMoneyLabel"));
        Assert.Equal("true", PlayerPrefs.GetString("CossackRunerpayWall1"));
        Assert.Equal(1, PlayerPrefs.GetInt("CossackRunerWall"));
        // Wall 2 at 500 is more than 70, so the buy is refused with a sound and NoMoney, and the
        // coins stay.
        Assert.Contains("PlaySound NoMoneySound", Output("send BuyApply BuyProduct Wall 2 500", "send BuyApply BuyBtn"));
        Assert.True(Active("NoMoney"));
        Assert.Equal(70, PlayerPrefs.GetInt("CossackRunerMoney"));
        // Applying owned wall 0 shows Apply instead of Buy and hides the price.
        Do("send BuyApply ApplyProduct Wall 0", "send BuyApply ApplyBtn");
        Assert.True(Active("BtnApply"));
        Assert.False(Active("BtnBuy"));
        Assert.False(Active("Price"));
        Assert.Equal(0, PlayerPrefs.GetInt("CossackRunerWall"));
    }

    [Fact]
    public void RunnerShopFillsTheGridSwitchesTabsAndStartsTheGame()
    {
        Open("Shop");
        Transform grid = Go("Grid").transform;
        Assert.Equal(3, grid.childCount);
        Assert.Equal(400, grid.GetChild(2).localPosition.x);
        Do("send TabFloors OnClick");
        Assert.True(Active("FloorsPanel"));
        Assert.False(Active("WallsPanel"));
        Do("send TabWalls OnClick");
        Assert.True(Active("WallsPanel"));
        Assert.False(Active("FloorsPanel"));
        // The play button loads the Game scene, where the player is active.
        Do("send PlayButton OnClick");
        Assert.Equal("Game", Application.loadedLevelName);
        Assert.True(Active("Player"));
    }
}
