/*
 * Shows a fixed list of messages in a text field, advancing one per click, and hides the
 * instruction panel once the last one is reached. Clicks come from the Button listener added in
 * Start or from a direct OnButtonClick call, and both advance the same clickCount.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ChangeTextOnClickChem : MonoBehaviour
{
    public Button button;
    public TextMeshProUGUI text;
    public GameObject uiStartInstruct;
    private string[] texts = new string[]
    {
        "Welcome to the IxriLix University VR ClO2 Chemical Plant!\n\nBienvenue dans le VR Usine chimique de ClO2 de l'Université IxriLix !",
        "By the end of this exploration, you should be able to identify and understand the safety precautions, protective equipment, protocols, and practices that are specific to this chemical plant.\n\nÀ la fin de cette exploration, vous devriez être en mesure d'identifier et de comprendre les précautions de sécurité, l'équipement de protection, les protocoles et les pratiques spécifiques à cette usine chimique.",
        "Additionally, you will learn to recognize the main components of the plant and describe their functions. You will also be able to identify the substances involved and understand the direction of flow within the pipes.\n\nDe plus, vous apprendrez à reconnaître les principaux composants de l'usine et à décrire leurs fonctions. Vous serez également capable d'identifier les substances utilisées et de comprendre la direction du flux à travers les tuyaux.",
        "...",
    };

    private int clickCount = 0;

    void Start()
    {
        button.onClick.AddListener(OnButtonClick);
    }

    public void OnButtonClick()
    {
        // Once clickCount equals the array length no more text is written, so later clicks only
        // hide the panel again.
        if (clickCount < texts.Length)
        {
            text.text = texts[clickCount];
            clickCount++;
        }

        // Runs right after the last message is set, so that same click hides the panel.
        if (clickCount >= texts.Length)
        {
            uiStartInstruct.SetActive(false);
        }
    }
}
