/*
 * Drives the cat room through the Play helpers. Each test opens Lobby with chosen saved keys and
 * sends messages, taps or waits as text commands. It then reads labels, animation clips, bar
 * widths and PlayerPrefs. The expected numbers rest on the new game's defaults that these
 * assertions show, such as 100 coins, a weight of 0.4, a meat bar of 10 and full energy.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The cat room (scene 0): care actions, sleep, bars, labels, litter box, toys, debug panel.</summary>
public class LobbyTests : Play
{
    /// <summary>
    /// The care buttons that turn gray while the cat sleeps under the lamp and turn white again
    /// when it wakes.
    /// </summary>
    static readonly string[] Buttons = { "BtnPlay", "BtnMouse", "BtnBall", "BtnMeat", "BtnMilk", "BtnFish", "BtnHeal", "BtnToilet" };

    /// <summary>
    /// Each row gives the action, the coins after it from a start of 100, the clip it plays and the
    /// weight it adds to 0.4. For example, Meat at 97 means a price of 3, and Toilet at 110 means a
    /// reward of 10.
    /// </summary>
    [Theory]
    [InlineData("Play1", 101, "play", 0f)]
    [InlineData("Play2", 101, "play2", 0f)]
    [InlineData("Play3", 101, "play2", 0f)]
    [InlineData("Meat", 97, "meal", 0.0003f)]
    [InlineData("Milk", 98, "idle2", 0.0005f)]
    [InlineData("Fish", 99, "fish", 0.0009f)]
    [InlineData("Heal", 90, "heal", 0f)]
    [InlineData("Toilet", 110, "idle1", 0f)]
    [InlineData("Money", 105, "idle1", 0f)]
    [InlineData("More", 100, "idle1", 0f)]
    public void CareActionChangesCoinsAndWeightOnceAndPlaysItsClip(string action, int coins, string clip, float weight)
    {
        Open("Lobby");
        Do("send Cat " + action);
        Assert.Equal(coins.ToString(), Text("MoneyLabel"));
        Assert.Equal(coins, PlayerPrefs.GetInt("Money"));
        Assert.Equal(clip, Clip("Cat"));
        // The sum is compared to five decimals, so float rounding in 0.4 + 0.0009 does not fail
        // the check.
        Assert.Equal(0.4f + weight, PlayerPrefs.GetFloat("Weight"), 5);
    }

    [Fact]
    public void PlayMovesTheBarsReturnsToIdleAndIsRefusedWhenHungry()
    {
        Open("Lobby");
        Do("send Cat Play1");
        // The new game's meat bar is 10, so one play costs 6 of it.
        Assert.Equal(4, Bar("MeatBar"));
        Assert.Equal(94, Bar("EnergyBar"));
        Assert.Equal(95, Bar("HealBar"));
        Assert.Equal("play", Clip("Toy"));
        Do("wait 6");
        Assert.Equal("idle1", Clip("Cat"));
        // With only 4 meat left, the cat refuses to play: no coin is paid and the bar stays at 4.
        Do("send Cat Play1");
        Assert.Equal("101", Text("MoneyLabel"));
        Assert.Equal(4, Bar("MeatBar"));
    }

    [Fact]
    public void FoodNeedsMoreCoinsThanItsPrice()
    {
        // Meat costs 3 and is refused at exactly 3 coins. Fish costs 1 and goes through, so the
        // coins must exceed the price, not merely reach it.
        Open("Lobby", ("Money", 3));
        Do("send Cat Meat");
        Assert.Equal(3, PlayerPrefs.GetInt("Money"));
        Assert.Equal(10, Bar("MeatBar"));
        Do("send Cat Fish");
        Assert.Equal(2, PlayerPrefs.GetInt("Money"));
        Assert.Equal("4.01", Text("WeightLabel"));
    }

    [Fact]
    public void LampPutsTheCatToSleepUntilItIsPressedAgain()
    {
        // From 50 energy, two seconds asleep give 60. After waking, the next two seconds add
        // nothing, so energy only rises in sleep.
        Open("Lobby", ("EnergyPl", 50f));
        Do("send Lamp Lamp");
        Assert.True(Active("Night"));
        Assert.Equal("slip1", Clip("Cat"));
        foreach (string b in Buttons) Assert.Equal(Color.gray, Go(b).renderer.material.color);
        Do("wait 2");
        Assert.Equal(60, Bar("EnergyBar"));
        Do("send Lamp Lamp", "wait 2");
        Assert.False(Active("Night"));
        Assert.Equal(60, Bar("EnergyBar"));
        foreach (string b in Buttons) Assert.Equal(Color.white, Go(b).renderer.material.color);
    }

    [Fact]
    public void ADayAwayLowersHungerAndMoodAndPaysCoins()
    {
        Open("Lobby", ("Money", 100), ("MeatPl", 50f), ("MeatPlTime", Yesterday), ("MousePl", 80f), ("MousePlTime", Yesterday));
        // One day away takes 30 from hunger (50 to 20) and 40 from mood (80 to 40), with MoodBar
        // fed by MousePl.
        Assert.Equal(20, Bar("MeatBar"));
        Assert.Equal(40, Bar("MoodBar"));
        // The day's 50 coins are paid once, however many bars see the new day.
        Assert.Equal("150", Text("MoneyLabel"));
    }

    [Fact]
    public void BarsStayWithinZeroAndHundredAndAFullBarIgnoresGains()
    {
        Open("Lobby", ("MeatPl", 90f));
        // Opening the scene saves a full EnergyPl, even though the test set no such key.
        Assert.Equal(100, PlayerPrefs.GetFloat("EnergyPl"));
        // 90 + 50 is clamped to 100.
        Do("send MeatBar AddBar MeatPl 50 0");
        Assert.Equal(100, Bar("MeatBar"));
        // This sentinel shows that neither a gain on a full bar nor a change to another key
        // rewrites MeatPlTime.
        PlayerPrefs.SetString("MeatPlTime", "kept");
        Do("send MeatBar AddBar MeatPl 5 0", "send MeatBar AddBar MousePl -50 0");
        Assert.Equal("kept", PlayerPrefs.GetString("MeatPlTime"));
        Assert.Equal(100, Bar("MeatBar"));
        // 100 − 300 is clamped to 0.
        Do("send MeatBar AddBar MeatPl -300 0");
        Assert.Equal(0, Bar("MeatBar"));
    }

    [Fact]
    public void ButtonLabelsFollowTheSavedLanguage()
    {
        Open("Lobby");
        Assert.Equal("Catch the mouse", Text("BtnMouse"));
        Assert.Equal(20, Go("BtnMouse").guiText.fontSize);
        Do("send BtnMeat LangChange Ru");
        Assert.Equal("Сьесть мясо", Text("BtnMeat"));
        Assert.Equal("Ru", PlayerPrefs.GetString("Language"));
        // Reopening with the key saved shows that the language is read at start, not only on
        // LangChange.
        Open("Lobby", ("Language", "Ru"));
        Assert.Equal("Ловить мышку", Text("BtnMouse"));
    }

    [Fact]
    public void TimedButtonCountsDownWhenThereAreCoins()
    {
        Open("Lobby");
        // With the new game's 100 coins, the button hides its background and cost and counts down
        // 10 seconds.
        Do("send PlayTimer BtnDisable 10");
        Assert.False(Active("PlayTimerBg"));
        Assert.False(Active("PlayTimerCost"));
        Do("wait 1");
        Assert.Equal("9", Text("PlayTimerTime"));
        Do("wait 9");
        Assert.True(Active("PlayTimerBg"));
        Assert.False(Active("PlayTimerTime"));
    }

    [Fact]
    public void TimedButtonWithoutCoinsShowsNoMoneyForThreeSeconds()
    {
        Open("Lobby", ("Money", 10));
        Do("wait 1");
        Assert.False(Active("NoMoney"));
        // Ten coins are too few for the timer, while 100 are enough, so NoMoney shows for three
        // seconds and the background stays.
        Do("send PlayTimer BtnDisable 10");
        Assert.True(Active("NoMoney"));
        Assert.True(Active("PlayTimerBg"));
        Do("wait 3");
        Assert.False(Active("NoMoney"));
    }

    [Theory]
    [InlineData(10f, true)]
    [InlineData(5f, false)]
    public void TimedMeatButtonNeedsSixHunger(float hunger, bool counts)
    {
        Open("Lobby", ("MeatPl", hunger));
        // With play set, the condition becomes hunger: 10 passes and 5 fails, and the test name
        // puts the bound at six.
        Go("PlayTimer").GetComponent<BtnTime>().play = true;
        Do("wait 1", "send PlayTimer BtnDisable 10");
        Assert.Equal(counts, Active("PlayTimerTime"));
        Assert.Equal(!counts, Active("NoMoney"));
    }

    [Fact]
    public void DirtyLitterBoxAndDailyCoinsAreShownUntilCleared()
    {
        Open("Lobby", ("HealPlTime", Yesterday), ("TimeGame", DateTime.Now.Date.ToString()));
        Assert.True(Active("Smoke"));
        // With the last game dated today, the coin button shows only after the first hour of the
        // day, so the expectation follows the clock.
        Assert.Equal(DateTime.Now.Hour > 0, Active("MoneyBtn"));
        Do("send Cat Toilet", "send Cat Money");
        Assert.False(Active("Smoke"));
        Assert.False(Active("MoneyBtn"));
        // A last game dated yesterday always shows the button.
        Open("Lobby", ("TimeGame", Yesterday));
        Assert.True(Active("MoneyBtn"));
    }

    [Fact]
    public void OnlyTheSavedToyIsShown()
    {
        Open("Lobby", ("Play", 2));
        Assert.False(Active("Toy"));
        Assert.False(Active("MouseToy"));
        Assert.True(Active("BallToy"));
        Do("send Toys BayUpdate 0");
        Assert.True(Active("Toy"));
        Assert.False(Active("BallToy"));
        // The toy chosen by BayUpdate 0 is shown at scale 10.
        Assert.Equal(10, Go("Toy").transform.localScale.x);
    }

    [Fact]
    public void DelKeyErasesTheSavedKeys()
    {
        Open("Lobby");
        Assert.True(PlayerPrefs.HasKey("Money"));
        // This point is the debug panel's delete key, which also erases the Money key that the new
        // game saved.
        Do("tap 60 25");
        Assert.False(PlayerPrefs.HasKey("Money"));
    }

    [Fact]
    public void MessagesThatOnlyLogAreLogged()
    {
        Open("Lobby");
        Assert.Contains("Heat", Output("send Home Heat"));
        Assert.Contains("OpenURL ", Output("send Cat More"));
    }
}
