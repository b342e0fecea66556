/// <summary>
/// One part's description, found by the key in the parentheses of the part's name, such as "PU-53".
/// </summary>
[System.Serializable]
public class PartDescriptions
{
    public string partKey;
    public string description;
}
