/*
 * Tests the game object pool. Allocation parents new instances under the given root and tracks
 * them per template. Recycling deactivates an instance and hands it out again on the next
 * allocation. Unknown templates or objects are reported and left unchanged.
 */
using System;
using System.IO;
using Sydelio.Common;
using UnityEngine;
using Xunit;

public class PoolGameObjectTests
{
    [Fact]
    public void RecycledInstancesAreReused()
    {
        var pool = new PoolGameObject();
        var template = new GameObject("Template");
        var root = new GameObject("Root").transform;

        var first = pool.Allocate(template, root);
        var second = pool.Allocate(template, root);
        Assert.NotSame(first, second);
        Assert.Same(root, first.transform.parent);
        // GetAllocated lists a template's live instances in the order they were allocated.
        Assert.Equal(new[] { first, second }, pool.GetAllocated(template));

        pool.Recycle(first.gameObject);
        Assert.False(first.gameObject.activeSelf);
        Assert.Equal(new[] { second }, pool.GetAllocated(template));
        var third = pool.Allocate(template, root);
        Assert.Same(first, third);
        Assert.True(third.gameObject.activeSelf);

        pool.RecycleAll();
        Assert.Empty(pool.GetAllocated(template));
    }

    [Fact]
    public void UnknownTemplatesAndObjectsAreLeftAlone()
    {
        var pool = new PoolGameObject();
        var stranger = new GameObject("Stranger");
        Assert.Empty(pool.GetAllocated(stranger));

        // Console output is captured because the pool writes a message there for an object it does
        // not track. The previous writer is put back before the assertions run.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        pool.Recycle(stranger);
        Console.SetOut(console);
        Assert.Contains("Game object do not link any pool container", output.ToString());
        // The stranger is still active, so Recycle did not deactivate it.
        Assert.True(stranger.activeSelf);
    }
}
