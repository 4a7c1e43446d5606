/*
 * Drives a knight through the stub engine at a quarter second per frame and checks its route,
 * mirroring, walk-and-idle timing and trigger effects. Knight hangs a MovementBehavior on empty
 * checkpoint GameObjects, and Play records the position after each frame. Engine and Time state is
 * static, so all tests share it.
 */
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

public class KnightTests
{
    static readonly Vector3[] Route = { new(5, 0), new(5, 5), new(0, 5), new(0, 10) };

    static GameObject Knight()
    {
        var knight = new GameObject();
        knight.AddComponent<MovementBehavior>().checkpoints = Route.Select(point => new GameObject { transform = { position = point } }).ToArray();
        return knight;
    }

    static List<Vector3> Play(GameObject knight, int frames) => Enumerable.Range(0, frames).Select(frame =>
    {
        Engine.Frame(0.25f);
        return knight.transform.position;
    }).ToList();

    [Fact]
    public void ReachesCheckpointsInOrderAndWraps()
    {
        // IndexOf compares Vector3 fields exactly, so only frames landing on a checkpoint count.
        // Each index appears twice, and the last 0 shows the wrap.
        var reached = Play(Knight(), 40).Select(position => Array.IndexOf(Route, position)).Where(index => index >= 0);
        Assert.Equal(new[] { 0, 0, 1, 1, 2, 2, 3, 3, 0, 0 }, reached);
    }

    [Fact]
    public void MirrorsOnlyOnceHeadingPastThirdCheckpoint()
    {
        var knight = Knight();
        // Fourteen frames (3.5 s) end on the third checkpoint unmirrored. Twenty-three more (9.25
        // s in all) end on the first with x scale −1.
        Assert.Equal((Route[2], 1f), (Play(knight, 14)[^1], knight.transform.localScale.x));
        Assert.Equal((Route[0], -1f), (Play(knight, 23)[^1], knight.transform.localScale.x));
    }

    [Fact]
    public void WalksFiveSecondsThenIdlesTwo()
    {
        var played = Play(Knight(), 30);
        // The knight still moves on frame 20, holds still for frames 21 to 28 (two seconds), then
        // moves again on frame 29.
        Assert.NotEqual(played[19], played[20]);
        Assert.All(played.GetRange(21, 8), frame => Assert.Equal(played[20], frame));
        Assert.NotEqual(played[28], played[29]);
    }

    [Fact]
    public void TriggersSetSortingLayerAndEndGame()
    {
        var manager = new GameObject().AddComponent<GameManager>();
        var knight = Knight();
        var sorting = knight.AddComponent<SortingGroup>();
        foreach (var (tag, layer, state) in new[] { ("Untagged", "Default", GameState.Playing), ("KnightSortChanger", "KnightFront", GameState.Playing), ("KnightWinZone", "KnightFront", GameState.GameOver) })
        {
            knight.SendMessage("OnTriggerEnter2D", new GameObject { tag = tag }.AddComponent<Collider2D>());
            Assert.Equal((layer, state), (sorting.sortingLayerName, manager.round.State));
        }
    }
}
