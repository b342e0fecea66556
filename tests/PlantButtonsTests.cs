/*
 * Drives two plant buttons through the crosshair: a TransButton-tagged collider that toggles the
 * objects listed on ToggleVisibility, and a ResetButton-tagged collider that returns the parts
 * listed on ResetManager to their starting pose.
 */
using UnityEngine;
using Xunit;

public class PlantButtonsTests
{
    public PlantButtonsTests() => Engine.Clear();

    [Fact]
    public void TransparencyButtonHidesThenShowsTheCoveringParts()
    {
        Scene.Player();
        var manager = new GameObject("Game Manager");
        manager.AddComponent<GameManager>();
        var walls = new GameObject("Walls");
        // ToggleVisibility sits on the Game Manager object beside GameManager, and the walls are
        // only listed, not placed in front of the camera.
        manager.AddComponent<ToggleVisibility>().objectsToToggle = new[] { walls };
        GameObject button = Scene.Button("Transparency", new Vector3(0, 0, 3), "TransButton");

        Scene.Click(button);
        Assert.False(walls.activeSelf);
        Scene.Click(button);
        Assert.True(walls.activeSelf);
    }

    [Fact]
    public void ResetButtonPutsTheSpinningPartBackWhereItStarted()
    {
        Crosshair crosshair = Scene.Player();
        GameObject part = Scene.Make("Agitator", new Vector3(0, 0, 8));
        part.AddComponent<CenterRotation>().axis = "up";
        GameObject reset = Scene.Button("Reset", new Vector3(0, 0, 3), "ResetButton");
        reset.AddComponent<ResetManager>().objectsToReset = new[] { part.transform };
        crosshair.resetButton = reset;

        // Ten 0.1 s frames let CenterRotation move the part away from its start before the reset.
        Scene.Frames(10);
        Assert.NotEqual(new Vector3(0, 0, 8), part.transform.position);

        Scene.Click(reset);
        Assert.Equal(new Vector3(0, 0, 8), part.transform.position);
        Assert.Equal(Quaternion.identity, part.transform.rotation);
    }
}
