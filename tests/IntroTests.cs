/*
 * Checks the two intro panels that change their text on each button press. The mineral-processor
 * panel is driven by invoking its Button's onClick directly. The chem-plant panel is driven
 * through the crosshair, by clicking a collider tagged BeginningButton. Each test builds its
 * objects by hand and sets the component's fields before the first frame.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntroTests
{
    /// <summary>
    /// Clears the shared static scene so that objects from an earlier test are not found.
    /// </summary>
    public IntroTests() => Engine.Clear();

    [Fact]
    public void EachButtonClickShowsTheNextTextAndTheFourthOpensTheTourChoice()
    {
        var intro = new GameObject("Intro Panel");
        var choice = new GameObject("Tour Choice");
        var steps = intro.AddComponent<ChangeTextOnClick>();
        steps.button = intro.AddComponent<Button>();
        steps.text = intro.AddComponent<TextMeshProUGUI>();
        steps.uiStartInstruct = intro;
        steps.uiTourChoice = choice;
        // One frame runs first, and the tour choice is expected to be hidden by then.
        Engine.Frame(0.1f);
        Assert.False(choice.activeSelf);

        var shown = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            steps.button.onClick.Invoke();
            shown.Add(steps.text.text);
        }
        Assert.Contains("Mineral Processor", shown[0]);
        // Three distinct strings show that each click changed the text, and the intro stays up
        // until the fourth click.
        Assert.Equal(3, shown.Distinct().Count());
        Assert.True(intro.activeSelf);

        steps.button.onClick.Invoke();
        Assert.False(intro.activeSelf);
        Assert.True(choice.activeSelf);
    }

    [Fact]
    public void ClickingTheChemBeginningButtonStepsItsTextAndTheLastClickHidesTheIntro()
    {
        Scene.Player();
        GameObject intro = Scene.Make("Chem Intro", new Vector3(0, 0, 3));
        var steps = intro.AddComponent<ChangeTextOnClickChem>();
        steps.button = intro.AddComponent<Button>();
        steps.text = intro.AddComponent<TextMeshProUGUI>();
        steps.uiStartInstruct = intro;
        GameObject next = Scene.Button("Next", new Vector3(0, 0, 3), "BeginningButton", intro);

        Scene.Click(next);
        Assert.Contains("ClO2 Chemical Plant", steps.text.text);
        Scene.Click(next);
        Scene.Click(next);
        Assert.True(intro.activeSelf);
        Scene.Click(next);
        Assert.False(intro.activeSelf);
    }
}
