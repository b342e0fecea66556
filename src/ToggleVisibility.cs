using UnityEngine;

/// <summary>
/// Shows or hides the plant's covering parts, so the player can see inside.
/// </summary>
public class ToggleVisibility : MonoBehaviour
{
    public GameObject[] objectsToToggle;

    public void ToggleVis()
    {
        foreach (GameObject obj in objectsToToggle)
        {
            obj.SetActive(!obj.activeSelf);
        }
    }
}
