using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CrosshairTests
{
    public CrosshairTests() => Engine.Clear();

    [Fact]
    public void CrosshairTurnsHoldDownColourWhileTheLeftButtonIsHeld()
    {
        Crosshair crosshair = Scene.Player();
        Image image = crosshair.GetComponentInChildren<Image>();

        Engine.HoldMouseButton(0, true);
        Engine.Frame(0.1f);
        Assert.Equal(crosshair.holdDownColor, image.color);

        Engine.HoldMouseButton(0, false);
        Engine.Frame(0.1f);
        Assert.Equal(crosshair.normalColor, image.color);
    }

    // Clicks a labelled part straight ahead at that distance; the text of the info box made, or null.
    static string InfoBoxTextAfterClicking(string partName, float distance)
    {
        Crosshair crosshair = Scene.Player();
        GameObject prefab = new GameObject("Info Box");
        prefab.AddComponent<InfoBoxController>();
        Scene.Make("Info Text", Vector3.zero, prefab).AddComponent<TextMeshProUGUI>();
        prefab.SetActive(false);
        crosshair.infoBoxPrefab = prefab;

        Scene.Click(Scene.Button(partName, new Vector3(0, 0, distance), "HasLabel"));

        return InfoBox()?.transform.GetComponentInChildren<TextMeshProUGUI>().text;
    }

    static GameObject InfoBox() => Engine.Objects.SingleOrDefault(o => o.name == "Info Box(Clone)");

    [Fact]
    public void ClickingAPartShowsItsInfoBoxUntilThePlayerWalksAway()
    {
        string text = InfoBoxTextAfterClicking("Pump (PU-53)", 3f);

        Assert.StartsWith("Equipment: Pump (PU-53)\nDescription: The final product of this process is a solution of ClO2", text);
        // Half a unit in front of the hit point (0, 0, 2.5), turned to face the camera.
        Assert.Equal(new Vector3(0, 0, 2), InfoBox().transform.position);
        Assert.Equal(Camera.main.transform.forward, InfoBox().transform.forward);

        Camera.main.transform.position = new Vector3(0, 0, -3);
        Engine.Frame(0.1f);
        Assert.Null(InfoBox());
    }

    [Fact]
    public void DescriptionRules()
    {
        // A name with no parentheses gives an empty key, and that finds the description " ".
        Assert.Equal("Equipment: Pump\nDescription:  ", InfoBoxTextAfterClicking("Pump", 3f));

        // A part behind maxDistance gets no box.
        Engine.Clear();
        Assert.Null(InfoBoxTextAfterClicking("Tank (TK-11)", 6f));

        // A PartDescriptionsData asset kept under "PartDesc" is read in place of the dictionary.
        Engine.Clear();
        var asset = new PartDescriptionsData();
        asset.partDescriptions.Add(new PartDescriptions { partKey = "TK-11", description = "From the asset." });
        Engine.KeepAsset("PartDesc", asset);
        Assert.Equal("Equipment: Tank (TK-11)\nDescription: From the asset.", InfoBoxTextAfterClicking("Tank (TK-11)", 3f));
    }
}
