/*
 * Checks that stickers lie on a square spiral of step 10, that one more is shown per delay, that
 * reactivation starts the reveal over, and that DoAction hides them all.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TurnOnSpiralTests
{
    static int Shown(TurnOnSpiral spiral) => spiral.SpawnObjectList.Count(s => s.activeSelf);

    [Fact]
    public void StickersLieOnTheSpiralAndAppearOnePerDelay()
    {
        var spiral = Scene.Board(8, 1);
        var positions = "(0, 0, 0) (0, 0, 10) (10, 0, 10) (10, 0, 0) (10, 0, -10) (0, 0, -10) (-10, 0, -10) (-10, 0, 0)";
        Assert.Equal(positions, string.Join(" ", spiral.SpawnObjectList.Select(s => s.transform.localPosition)));
        // With delay 1, four stickers show after 3 s, and only two show one second after
        // reactivation, so the reveal restarts when the board is activated again.
        Time.Advance(3);
        Assert.Equal(4, Shown(spiral));

        spiral.gameObject.SetActive(false);
        spiral.gameObject.SetActive(true);
        Time.Advance(1);
        Assert.Equal(2, Shown(spiral));
        spiral.DoAction();
        Assert.Equal(0, Shown(spiral));
        spiral.gameObject.SetActive(false);
    }

    [Fact]
    public void NoSpawnNumberLeavesTheListEmpty() => Assert.Empty(Scene.Board(0, 1).SpawnObjectList);
}
