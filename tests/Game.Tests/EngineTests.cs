using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in's frame loop is one static state: tests that drive it share this collection.
[Collection("Engine")]
public class EngineTests
{
    [Fact]
    public void BootingEntranceLoadsTheLoginScene()
    {
        var asked = new List<string>();
        SceneTable.Boot();
        PlayerLoop.SceneLoader = scene => { asked.Add(scene); SceneTable.Load(scene); };

        PlayerLoop.RunFrames(3);

        Assert.Equal(new[] { Consts.SCENE_LOGIN }, asked);
        Assert.Equal(Consts.SCENE_LOGIN, Application.loadedLevelName);
    }
}
