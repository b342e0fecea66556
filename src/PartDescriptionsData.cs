using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The part descriptions asset that Crosshair loads from Resources ("PartDesc").
/// </summary>
public class PartDescriptionsData : ScriptableObject
{
    public List<PartDescriptions> partDescriptions = new List<PartDescriptions>();
}
