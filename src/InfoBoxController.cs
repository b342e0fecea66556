using TMPro;
using UnityEngine;

/// <summary>
/// Sits on the info box prefab: shows a part's text, and removes the box once the player has
/// walked farther than the given distance from the clicked point.
/// </summary>
public class InfoBoxController : MonoBehaviour
{
    private bool tracking;
    private Vector3 trackedPoint;
    private float trackedMaxDistance;

    public void SetText(string text)
    {
        // Searched on this box, so a copy writes its own text and not the prefab's.
        GetComponentInChildren<TextMeshProUGUI>().text = text;
    }

    public void StartTrackingDistance(Vector3 point, float maxDistance)
    {
        trackedPoint = point;
        trackedMaxDistance = maxDistance;
        tracking = true;
    }

    void Update()
    {
        if (tracking && Vector3.Distance(Camera.main.transform.position, trackedPoint) > trackedMaxDistance)
        {
            Destroy(gameObject);
        }
    }
}
