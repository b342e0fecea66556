using UnityEngine;

/// <summary>
/// Sits on a quiz question panel: shows whether the clicked answer button was the right one.
/// </summary>
public class ButtonInteraction : MonoBehaviour
{
    public string correctButton;
    public GameObject correctFeedback;
    public GameObject incorrectFeedback;

    public void ShowCorrectOrIncorrect(string buttonTag)
    {
        bool correct = buttonTag == correctButton;
        correctFeedback.SetActive(correct);
        incorrectFeedback.SetActive(!correct);
        Debug.Log(correct ? "Correct answer." : "Incorrect answer.");
    }
}
