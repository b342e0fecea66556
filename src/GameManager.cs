using UnityEngine;

/// <summary>
/// The scene's single manager object; other scripts reach its components through GetInstance.
/// </summary>
public class GameManager : MonoBehaviour
{
    private static GameManager instance;

    void Awake()
    {
        instance = this;
    }

    public static GameManager GetInstance()
    {
        return instance;
    }
}
