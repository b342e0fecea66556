/*
 * Checks the guided tour through crosshair clicks: picking guided tour or free exploration,
 * proceeding so the guide walks to its first stop and opens the quiz, and answering so the guide
 * moves on. xunit makes a new instance for each test, so the constructor rebuilds the whole scene
 * every time. The buttons sit at separate x/y offsets at z 3, so their unit colliders never
 * overlap.
 */
using UnityEngine;
using Xunit;

public class TourTests
{
    // The mineral processor's tour: the choice panel, the guided-tour intro, the guide and its quiz stop.
    readonly GameObject choice, guidedTourButton, expButton, intro, proceedButton, guide, quiz, red, blue, correct, incorrect;
    /// <summary>
    /// Kept so that tests can compare the guide's position with its waypoints.
    /// </summary>
    readonly MoveAndReactAlongPath path;

    public TourTests()
    {
        Engine.Clear();
        Crosshair crosshair = Scene.Player();

        choice = Scene.Make("Tour Choice", new Vector3(0, 0, 3));
        GameObject choiceButtons = Scene.Make("Choice Buttons", new Vector3(0, 0, 3), choice);
        guidedTourButton = Scene.Button("Guided Tour", new Vector3(-1, 0, 3), "GuidedTourButton", choiceButtons);
        expButton = Scene.Button("Free Exploration", new Vector3(1, 0, 3), "ExpButton", choiceButtons);

        intro = Scene.Make("Guided Tour Intro", new Vector3(0, 2, 3));
        proceedButton = Scene.Button("Proceed", new Vector3(0, 2, 3), "ProceedButton", Scene.Make("Proceed Area", new Vector3(0, 2, 3), intro));

        quiz = Scene.Make("Quiz", new Vector3(0, -2, 3));
        GameObject answers = Scene.Make("Answers", new Vector3(0, -2, 3), quiz);
        red = Scene.Button("Red Answer", new Vector3(-1, -2, 3), "RedButton", answers);
        blue = Scene.Button("Blue Answer", new Vector3(1, -2, 3), "BlueButton", answers);
        correct = Scene.Make("Correct", Vector3.zero, quiz);
        incorrect = Scene.Make("Incorrect", Vector3.zero, quiz);
        correct.SetActive(false);
        incorrect.SetActive(false);
        var question = quiz.AddComponent<ButtonInteraction>();
        question.correctButton = "BlueButton";
        question.correctFeedback = correct;
        question.incorrectFeedback = incorrect;
        // The quiz starts hidden, and Stop 1 lists it as its panel, so the first test expects it
        // to be shown only once the guide arrives there.
        quiz.SetActive(false);

        guide = Scene.Make("Tour Guide", new Vector3(0, 0, 10));
        path = guide.AddComponent<MoveAndReactAlongPath>();
        path.waypoints = new[] { Scene.Make("Stop 1", new Vector3(2, 0, 10)).transform, Scene.Make("Stop 2", new Vector3(2, 0, 12)).transform };
        // Only Stop 1 has a panel, and Stop 2's entry is null.
        path.stopPanels = new[] { quiz, null };
        // Stop 1 is 2 units from the guide's start, so at speed 2 the walk takes 1 s, or ten 0.1 s
        // frames. Stop 2 is another 2 units on, and the tests' 15 frames leave a margin.
        path.speed = 2f;

        crosshair.tourGuide = guide;
        crosshair.ui_guidedTourIntro = intro;
    }

    [Fact]
    public void GuidedTourHidesTheChoiceAndProceedSendsTheGuideToItsFirstStop()
    {
        Scene.Click(guidedTourButton);
        Assert.False(choice.activeSelf);
        Assert.True(guide.activeSelf);

        Scene.Click(proceedButton);
        Assert.False(intro.activeSelf);
        Assert.False(quiz.activeSelf);

        Scene.Frames(15);
        Assert.Equal(path.waypoints[0].position, guide.transform.position);
        Assert.True(quiz.activeSelf);
    }

    [Fact]
    public void FreeExplorationHidesTheGuideTheIntroAndTheChoice()
    {
        Scene.Click(expButton);

        Assert.False(guide.activeSelf);
        Assert.False(intro.activeSelf);
        Assert.False(choice.activeSelf);
    }

    [Fact]
    public void EitherQuizAnswerShowsItsFeedbackAndSendsTheGuideOn()
    {
        quiz.SetActive(true);

        // Blue is the correct answer, and each answer is expected to move the guide one stop
        // further, first to waypoint 0 and then to waypoint 1.
        Scene.Click(blue);
        Assert.True(correct.activeSelf);
        Assert.False(incorrect.activeSelf);
        Scene.Frames(15);
        Assert.Equal(path.waypoints[0].position, guide.transform.position);

        Scene.Click(red);
        Assert.False(correct.activeSelf);
        Assert.True(incorrect.activeSelf);
        Scene.Frames(15);
        Assert.Equal(path.waypoints[1].position, guide.transform.position);
    }
}
