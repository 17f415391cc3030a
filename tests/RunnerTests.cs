/*
 * Checks the runner scene. Swipes and the Horizontal axis move the player by csTempleRun's factor
 * of 0.05 units a pixel, and the camera keeps a fixed offset behind. The head turns toward the
 * cursor, and the saved weapon index picks which model shows.
 */
using UnityEngine;
using Xunit;

/// <summary>The runner (scene 1).</summary>
public class RunnerTests : Play
{
    static Vector3 Player => Go("Player").transform.position;
    static bool JumpDown => Go("Player").GetComponent<Animator>().GetBool("JumpDown");

    [Fact]
    public void SwipeAndAxisMoveThePlayerThroughTheJumpTriggerWithTheCameraBehind()
    {
        Open("Game");
        // 40 pixels × 0.05 = 2 units along x.
        Do("swipe 40 0");
        Assert.Equal(2, Player.x, 3);
        Do("axis Horizontal 1", "wait 0.2");
        Assert.True(JumpDown);
        // Compared as two-decimal strings, so float noise below 0.005 does not matter.
        Assert.Equal((Player + new Vector3(0, 5, -5)).ToString(), Go("Main Camera").transform.position.ToString());
        Do("wait 0.5");
        Assert.False(JumpDown);
    }

    [Fact]
    public void TwoFingersMoveTheRunnerByBothDeltas()
    {
        Open("Game");
        Input.touches = new[]
        {
            new Touch { deltaPosition = new Vector2(40, 0), phase = TouchPhase.Moved },
            new Touch { deltaPosition = new Vector2(20, 0), phase = TouchPhase.Moved }
        };
        // Both fingers count: (40 + 20) × 0.05 = 3 units.
        Engine.Frame();
        Input.touches = new Touch[0];
        Assert.Equal(3, Player.x, 3);
    }

    [Fact]
    public void HeadLooksAtTheCursorAndWeaponsShowTheSavedModel()
    {
        Open("Game", ("monIndexZombiRun", 1));
        Do("wait 0.1");
        Vector3 look = (Go("Cursor").transform.position - Player).normalized;
        Assert.Equal(look.ToString(), Go("Player").transform.forward.ToString());
        Assert.True(Active("Model1"));
        Assert.False(Active("Model0"));
    }
}
