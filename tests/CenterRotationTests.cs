/*
 * Checks CenterRotation's orbit through the engine's frame loop. Each test builds an agitator
 * turning at 30 degrees a second and runs a single Engine.Frame, so Awake, Start and Update all
 * run. It then compares positions, which Vector3.Equals matches within 1e-5.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CenterRotationTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the shared scene is emptied before every one.
    /// </summary>
    public CenterRotationTests() => Engine.Clear();

    static CenterRotation Spinning(string axis, Vector3 position)
    {
        CenterRotation part = Scene.Make("Agitator " + axis, position).AddComponent<CenterRotation>();
        part.axis = axis;
        part.rotationSpeed = 30f;
        return part;
    }

    [Fact]
    public void TurnsAboutTheBoundsCentreOfItsSpinnerChild()
    {
        CenterRotation part = Spinning("up", new Vector3(2, 0, 0));
        GameObject blade = Scene.Make("Blade", new Vector3(2, 0, 0), part.gameObject, "Spinner");
        blade.AddComponent<Renderer>().bounds = new Bounds(new Vector3(1, 0, 0), Vector3.one);

        Engine.Frame(0.5f);

        // 15 degrees about up, one unit from the centre (1, 0, 0).
        float turned = 15f * MathF.PI / 180f;
        Assert.Equal(new Vector3(1 + MathF.Cos(turned), 0, -MathF.Sin(turned)), part.transform.position);
    }

    [Fact]
    public void WithNoSpinnerChildItOrbitsTheOrigin()
    {
        CenterRotation part = Spinning("up", new Vector3(0, 0, 1));

        // 3 seconds at 30 degrees a second is 90 degrees about up, which takes (0, 0, 1) around
        // the origin to (1, 0, 0).
        Engine.Frame(3f);

        Assert.Equal(new Vector3(1, 0, 0), part.transform.position);
    }

    [Fact]
    public void EachAxisNameTurnsAboutItsOwnVector()
    {
        var axes = new Dictionary<string, Vector3>
        {
            ["left"] = Vector3.left, ["right"] = Vector3.right, ["up"] = Vector3.up, ["down"] = Vector3.down,
        };
        var start = new Vector3(1, 1, 1);
        var parts = new Dictionary<string, CenterRotation>();
        foreach (string axis in axes.Keys)
        {
            parts[axis] = Spinning(axis, start);
        }

        Engine.Frame(1f);

        foreach (var (axis, vector) in axes)
        {
            // With no Spinner child, each part turns 30 degrees about the origin during the
            // one-second frame, each about its own axis vector.
            Assert.Equal(Quaternion.AngleAxis(30f, vector) * start, parts[axis].transform.position);
        }
        Assert.NotEqual(parts["up"].transform.position, parts["right"].transform.position);
    }
}
