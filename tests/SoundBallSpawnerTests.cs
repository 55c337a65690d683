/*
 * xUnit makes a new test-class instance for each case, so each case gets its own GC, whose Awake
 * makes it GC.instance, and an announcement counter that starts at zero.
 */
using UnityEngine;
using Xunit;

public class SoundBallSpawnerTests
{
    int announced;

    public SoundBallSpawnerTests()
    {
        new GameObject("GC").AddComponent<GC>().OnSoundSpawned.AddListener(() => announced++);
    }

    [Theory]
    [InlineData(true, "Untagged", 1)]
    [InlineData(false, "DIE", 0)]
    public void BallIsTaggedAnnouncedShownAndReusedOnceDeactivated(bool player, string tag, int announcements)
    {
        var spawner = Scene.Lane(player, 1, 2);
        spawner.GenerateSoundBall();
        var ball = Assert.Single(spawner.ballList);
        Assert.Equal(tag, ball.gameObject.tag);
        Assert.Equal(announcements, announced);
        Assert.True(ball.gameObject.activeSelf);
        Assert.Same(spawner.soundBallParent, ball.transform.parent);
        Assert.Same(spawner.GetComponent<Line>(), ball.line);
        Assert.Same(spawner, ball.spawner);

        ball.gameObject.SetActive(false);
        spawner.GenerateSoundBall();
        // The pool hands the deactivated ball out again, yet ballList gains a second entry, so it
        // records each spawn rather than each object.
        Assert.Same(ball, spawner.ballList[1]);
    }

    [Theory]
    [InlineData(true, new[] { 1, 2, 2, 3, 3, 3 }, 1f, 2f)]
    [InlineData(false, new[] { 1, 2, 2, 3, 4, 4 }, 1f, 2f)]
    [InlineData(false, new[] { 1, 1 })]
    public void SequenceSpawnsAfterEachGapAndLoopsOnlyForOthers(bool player, int[] ballsEachSecond, params float[] gaps)
    {
        // With gaps 1 and 2, a player lane spawns at 0, 1 and 3 seconds and then stops, while
        // another lane repeats the sequence and adds balls at 4 and 6; with no gaps, only the
        // first ball appears.
        var spawner = Scene.Lane(player, gaps);
        spawner.StartCoroutine(spawner.StartSpawning());
        foreach (var balls in ballsEachSecond)
        {
            Assert.Equal(balls, spawner.ballList.Count);
            Time.Advance(1);
        }
        // Deactivating the lane drops its routine from the static clock, so it cannot spawn during
        // later tests.
        spawner.gameObject.SetActive(false);
    }
}
