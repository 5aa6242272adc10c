/*
 * Tests Objective's ring sequence on a bus. Level stores the level number, creates a tagged bus
 * and gives Objective named materials, so each ring's MeshRenderer material name shows its state.
 * The tests check that rings count only in order, that the first child never counts, that only the
 * last ring turns final, and that level 11 unlocks nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RingTests : Scene
{
    Objective objective;
    GameObject[] rings;
    GameObject bus;

    /// <summary>
    /// Rings are parented under the objective so it can reach them as children, and the closing
    /// frame lets it set up.
    /// </summary>
    void Level(int level, int ringCount)
    {
        PlayerPrefs.SetInt("Level", level);
        bus = Obj("bus", "bus");
        objective = Script<Objective>();
        objective.activeRing = new Material { name = "active" };
        objective.inactiveRing = new Material { name = "inactive" };
        objective.finalRing = new Material { name = "final" };
        objective.lvlComplete.SetActive(false);
        objective.psnger.SetActive(false);
        objective.camLvlEnd.SetActive(false);
        rings = Objs("ring", ringCount);
        foreach (var ring in rings)
        {
            ring.AddComponent<MeshRenderer>();
            ring.AddComponent<Ring>().Ringprefab = ring;
            ring.transform.SetParent(objective.transform);
        }
        Engine.Frame(0.1f);
    }

    [Fact]
    public void RingsPassedInOrderWinTheLevel()
    {
        Level(3, 3);
        // Touching the last ring before ring 1 does nothing; ring 0 is never needed, and passing 1
        // then 2 wins.
        Engine.Touch(bus, rings[2]);
        Assert.True(rings[2].activeSelf);
        Engine.Touch(bus, rings[1]);
        Engine.Touch(bus, rings[2]);
        Assert.False(rings[2].activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Unlock"));
        Assert.True(objective.camLvlEnd.activeSelf);
        Assert.False(objective.gas.activeSelf);
        // The passenger shows after 3.9 seconds, but the complete screen only at 4.0.
        Engine.Run(3.9f);
        Assert.True(objective.psnger.activeSelf);
        Assert.False(objective.lvlComplete.activeSelf);
        Engine.Run(0.1f);
        Assert.True(objective.lvlComplete.activeSelf);
        // lvlFail is expected to be destroyed, and == treats a destroyed object as null.
        Assert.True(objective.lvlFail == null);
    }

    [Fact]
    public void FirstChildNeverCountsAndOnlyTheLastRingIsFinal()
    {
        Level(5, 4);
        string[] Materials() => rings.Select(r => r.GetComponent<MeshRenderer>().material.name).ToArray();
        Assert.Equal(new[] { "inactive", "active", "inactive", "inactive" }, Materials());
        Engine.Touch(bus, rings[0]);
        // Ring 0 stays active and keeps its inactive material when touched, so it never counts.
        Assert.True(rings[0].activeSelf);
        Engine.Touch(bus, rings[1]);
        Assert.Equal(new[] { "inactive", "active", "active", "inactive" }, Materials());
        Engine.Touch(bus, rings[2]);
        // After ring 2, the last ring turns final and the level is not yet over.
        Assert.Equal(new[] { "inactive", "active", "active", "final" }, Materials());
        Assert.False(objective.camLvlEnd.activeSelf);
    }

    [Fact]
    public void EndlessLevelWinUnlocksNothing()
    {
        PlayerPrefs.SetInt("Unlock", 4);
        Level(11, 2);
        // Ring 1 alone finishes level 11, yet Unlock stays at its earlier 4.
        Engine.Touch(bus, rings[1]);
        Assert.True(objective.camLvlEnd.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("Unlock"));
    }
}
