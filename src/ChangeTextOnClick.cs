/*
 * Steps a panel through a fixed list of messages, one per click, then swaps the instruction panel
 * for the tour-choice panel. Clicks come either from the assigned Button, wired up in Start, or
 * from a direct OnButtonClick call, and both share one clickCount.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ChangeTextOnClick : MonoBehaviour
{
    public Button button;
    public TextMeshProUGUI text;
    public GameObject uiStartInstruct;
    public GameObject uiTourChoice;

    private string[] texts = new string[]
    {
        "Welcome to the IxriLix University VR Mineral Processor! At the beginning of the VR session, you will be prompted to choose one of two options: a) Guided Tour, and b) Free Exploration.\n\nBienvenue dans le VR Mineral Processor de l'Université IxriLix ! Au début de la session VR, vous serez invité à choisir l'une des deux options : a) Visite Guidée, et b) Exploration Libre.",
        "In the guided tour scenario, you will follow a VR guide as they take you on a tour of the plant. In this scenario, you will learn about how to navigate the plant in the correct sequence.\n\nDans le scénario de visite guidée, vous suivrez un guide VR qui vous fera visiter l'usine. Dans ce scénario, vous apprendrez à naviguer dans l'usine dans le bon ordre.",
        "You will also learn appropriate safety protocols and how machines in the plant function. During the guided tour, you will be prompted to answer a series of knowledge-testing questions. After the tour, you may explore the mineral processor freely.\n\nVous apprendrez également les protocoles de sécurité appropriés et le fonctionnement des machines de l'usine. Au cours de la visite guidée, vous répondrez à une série de questions de connaissances. Après la visite, vous pouvez explorer librement le processeur de minéraux.",
        "...",
    };

    private int clickCount = 0;

    void Start()
    {
        // Hidden at start so it appears only after every message has been shown.
        uiTourChoice.SetActive(false);
        button.onClick.AddListener(OnButtonClick);
    }

    public void OnButtonClick()
    {
        // Keeps the index inside the array; once all messages are used, further clicks write no
        // text.
        if (clickCount < texts.Length)
        {
            text.text = texts[clickCount];
            clickCount++;
        }

        // Checked after the increment, so the click that shows the last message also swaps the
        // panels: with four messages, the fourth click sets texts[3], clickCount becomes 4, and
        // the swap runs in that same call.
        if (clickCount >= texts.Length)
        {
            uiStartInstruct.SetActive(false);
            uiTourChoice.SetActive(true);
        }
    }
}
