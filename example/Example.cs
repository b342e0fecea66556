// The start: builds the scene that the Unity engine would load, from the project's real classes,
// then runs its frames from commands typed on standard input, with the engine stand-in in stubs/.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// Seconds that each simulated frame adds to Time.deltaTime; the wait command divides by it, so
// "wait 1" runs 10 frames.
const float FrameTime = 0.1f;

// The GameObject constructor registers the object in Engine.Objects, so it takes part in frames,
// raycasts and the look and show commands. Positions are world coordinates, and here a parent does
// not carry its children, which is why the children below repeat their parent's coordinates.
GameObject Make(string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged")
{
    var made = new GameObject(name) { tag = tag };
    made.transform.position = new Vector3(x, y, z);
    made.transform.parent = parent?.transform;
    return made;
}

GameObject Clickable(string name, float x, float y, float z, string tag, GameObject parent = null)
{
    GameObject made = Make(name, x, y, z, parent, tag);
    made.AddComponent<Collider>();
    return made;
}

// The text sits on its own child object, so scripts reach it from the parent through
// GetComponentInChildren, as InfoBoxController.SetText does.
TextMeshProUGUI Text(string name, string text, GameObject parent)
{
    TextMeshProUGUI made = Make(name, 0, 0, 0, parent).AddComponent<TextMeshProUGUI>();
    made.text = text;
    return made;
}

// The player: the main camera with the crosshair and its image.
GameObject player = Make("Main Camera", 0, 1.6f, 0, tag: "MainCamera");
// Together with the "MainCamera" tag this makes the object Camera.main, the point
// InfoBoxController measures the player's distance from.
player.AddComponent<Camera>();
// The show command reads this Image's colour back through the camera's GetComponentInChildren.
Make("Crosshair Image", 0, 0, 0, player).AddComponent<Image>();
Crosshair crosshair = player.AddComponent<Crosshair>();

GameObject infoBox = Make("Info Box", 0, 0, 0);
infoBox.AddComponent<InfoBoxController>();
Text("Info Text", "", infoBox);
// While inactive, neither the box nor its text gets Awake, Start or Update, and raycasts pass
// through it, so it serves only as the template handed to the crosshair below.
infoBox.SetActive(false);
crosshair.infoBoxPrefab = infoBox;

// The mineral processor's intro, then its tour choice.
GameObject intro = Make("Intro Panel", 0, 1.6f, 3);
var introSteps = intro.AddComponent<ChangeTextOnClick>();
introSteps.text = Text("Intro Text", "Click the button to begin.", intro);
GameObject introButton = Make("Intro Button", 0, 1.6f, 3, intro);
introSteps.button = introButton.AddComponent<Button>();
// The tag sits on a collider child of the button object; the chem intro reuses the same
// "BeginningButton" tag.
Clickable("Intro Next", 0, 1.6f, 3, "BeginningButton", introButton);
GameObject choice = Make("Tour Choice", 0, 1.6f, 3);
Text("Tour Choice Text", "Guided tour or free exploration?", choice);
GameObject choiceButtons = Make("Choice Buttons", 0, 1.6f, 3, choice);
Clickable("Guided Tour", -0.8f, 1.6f, 3, "GuidedTourButton", choiceButtons);
Clickable("Free Exploration", 0.8f, 1.6f, 3, "ExpButton", choiceButtons);
introSteps.uiStartInstruct = intro;
introSteps.uiTourChoice = choice;

// The tour guide, its guided-tour intro and its first stop's quiz.
GameObject guidedTourIntro = Make("Guided Tour Intro", 3, 1.6f, 0);
Text("Guided Tour Text", "Follow the guide through the plant.", guidedTourIntro);
Clickable("Proceed", 3, 1.6f, 0, "ProceedButton", Make("Proceed Area", 3, 1.6f, 0, guidedTourIntro));
GameObject quiz = Make("Quiz", 3, 1.6f, 4);
Text("Question", "Which pump sends the ClO2 solution to storage? Red: PU-12, Blue: PU-53", quiz);
GameObject answers = Make("Answers", 3, 1.6f, 4, quiz);
Clickable("Red Answer", 2.4f, 1.6f, 4, "RedButton", answers);
Clickable("Blue Answer", 3.6f, 1.6f, 4, "BlueButton", answers);
var question = quiz.AddComponent<ButtonInteraction>();
// Compared with the tag passed to ShowCorrectOrIncorrect, so the blue answer shows the correct
// feedback and the red one the incorrect feedback.
question.correctButton = "BlueButton";
question.correctFeedback = Make("Correct", 0, 0, 0, quiz);
question.incorrectFeedback = Make("Incorrect", 0, 0, 0, quiz);
Text("Correct Text", "Correct!", question.correctFeedback);
Text("Incorrect Text", "Incorrect.", question.incorrectFeedback);
// Both stay hidden until ShowCorrectOrIncorrect turns exactly one of them on.
question.correctFeedback.SetActive(false);
question.incorrectFeedback.SetActive(false);
// Stays hidden until the guide reaches Stop 1 and MoveAndReactAlongPath activates stopPanels[0].
quiz.SetActive(false);
GameObject guide = Make("Tour Guide", 2, 0, 2);
var path = guide.AddComponent<MoveAndReactAlongPath>();
path.waypoints = new[] { Make("Stop 1", 2, 0, 5).transform, Make("Stop 2", 6, 0, 5).transform };
// Matched to waypoints by index. The null entry means nothing is shown at Stop 2, a case that
// Update checks for.
path.stopPanels = new[] { quiz, null };
// At 1.5 units a second and 0.1 s frames the guide moves 0.15 units a frame. The 3 units from (2,
// 0, 2) to Stop 1 at (2, 0, 5) therefore take about 20 frames, a "wait 2".
path.speed = 1.5f;
crosshair.tourGuide = guide;
crosshair.ui_guidedTourIntro = guidedTourIntro;

// The ClO2 plant's intro.
GameObject chemIntro = Make("Chem Intro Panel", -3, 1.6f, 0);
var chemSteps = chemIntro.AddComponent<ChangeTextOnClickChem>();
chemSteps.text = Text("Chem Intro Text", "Click the button to begin.", chemIntro);
GameObject chemButton = Make("Chem Intro Button", -3, 1.6f, 0, chemIntro);
chemSteps.button = chemButton.AddComponent<Button>();
Clickable("Chem Next", -3, 1.6f, 0, "BeginningButton", chemButton);
chemSteps.uiStartInstruct = chemIntro;

// The transparency and reset buttons, the covering walls and a spinning part.
GameObject manager = Make("Game Manager", 0, 0, 0);
manager.AddComponent<GameManager>();
GameObject walls = Make("Walls", 0, 0, 0);
Text("Walls Sign", "Plant walls", walls);
// Each toggle flips the walls' activeSelf, and the sign child goes with them because
// activeInHierarchy checks the parent.
manager.AddComponent<ToggleVisibility>().objectsToToggle = new[] { walls };
Clickable("Transparency", -2, 1.6f, -2, "TransButton");
GameObject resetButton = Clickable("Reset", 2, 1.6f, -2, "ResetButton");
GameObject agitator = Make("Agitator", 0, 1, -4);
var spin = agitator.AddComponent<CenterRotation>();
spin.axis = "up";
// As CenterRotationTests show, the part turns about the bounds centre of its child tagged
// "Spinner", here (0.5, 1, -4). The agitator therefore circles half a unit from that point.
Make("Agitator Blade", 0, 1, -4, agitator, "Spinner").AddComponent<Renderer>().bounds = new Bounds(new Vector3(0.5f, 1, -4), Vector3.one);
// ResetManager records the agitator's position and rotation in Start on the first frame, so a
// reset puts it back at (0, 1, -4).
resetButton.AddComponent<ResetManager>().objectsToReset = new[] { agitator.transform };
crosshair.resetButton = resetButton;

// Labelled parts; the reactor stands out of reach.
Clickable("Pump (PU-53)", -2, 1, 3, "HasLabel");
Clickable("Tank (TK-11)", 2, 1, 3, "HasLabel");
Clickable("Reactor (RX-41)", 0, 1, 12, "HasLabel");

void Frames(int count)
{
    for (int i = 0; i < count; i++)
    {
        Engine.Frame(FrameTime);
    }
}

// One frame runs before any command, so every Awake and Start has already run: GameManager's
// instance is set and the reset positions are recorded.
Frames(1);
string line;
while ((line = Console.ReadLine()) != null)
{
    // Splitting at the first space only keeps names with spaces whole: "look Tank (TK-11)" gives
    // the command "look" and the argument "Tank (TK-11)".
    string[] words = line.Trim().Split(' ', 2);
    string argument = words.Length > 1 ? words[1].Trim() : "";
    switch (words[0])
    {
        case "":
            break;
        case "look":
            // Takes the first match in creation order, so among duplicate names the earliest
            // object wins. Copies made by Instantiate carry "(Clone)" in their names.
            GameObject target = Engine.Objects.FirstOrDefault(o => o.name == argument);
            if (target == null)
            {
                Console.WriteLine("No object named " + argument);
                break;
            }
            // Turns the camera only. LookAt leaves the rotation unchanged when the target is at
            // the camera's own position.
            player.transform.LookAt(target.transform.position);
            Frames(1);
            break;
        case "move":
            // A word that does not parse becomes NaN, so "move 1 x 2" is rejected just like a
            // wrong count. The invariant culture makes "1.5" mean one and a half in any locale.
            float[] at = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
            if (at.Length != 3 || at.Any(float.IsNaN))
            {
                Console.WriteLine("move takes X Y Z");
                break;
            }
            player.transform.position = new Vector3(at[0], at[1], at[2]);
            Frames(1);
            break;
        case "click":
            // Pressed in one frame and released in the next, so Input.GetMouseButtonDown is true
            // for exactly the first of the two frames.
            Engine.HoldMouseButton(0, true);
            Frames(1);
            Engine.HoldMouseButton(0, false);
            Frames(1);
            break;
        case "hold":
        case "release":
            // Unlike click, the button stays held across later commands, so GetMouseButton keeps
            // returning true until "release".
            Engine.HoldMouseButton(0, words[0] == "hold");
            Frames(1);
            break;
        case "wait":
            if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                Console.WriteLine("wait takes SECONDS");
                break;
            }
            // Rounded to whole frames: "wait 0.26" runs 3 frames, while "wait 0.04" and any
            // negative time run none.
            Frames((int)MathF.Round(seconds / FrameTime));
            break;
        case "show":
            // Lists text only from active objects, so hidden panels and their children are left
            // out.
            foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
            {
                TextMeshProUGUI text = o.GetComponent<TextMeshProUGUI>();
                if (text != null)
                {
                    Console.WriteLine($"[{o.name}] {text.text}");
                }
            }
            Console.WriteLine("Crosshair colour: " + player.transform.GetComponentInChildren<Image>().color);
            Console.WriteLine($"Tour guide: {(guide.activeInHierarchy ? guide.transform.position.ToString() : "hidden")}");
            Console.WriteLine("Spinning part: " + agitator.transform.position);
            break;
        default:
            Console.WriteLine("Unknown command: " + words[0]);
            break;
    }
}
