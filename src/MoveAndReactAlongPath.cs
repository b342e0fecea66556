using UnityEngine;

/// <summary>
/// Walks the tour guide from waypoint to waypoint, one leg per call of ExternallyMoveTourGuide,
/// and shows each stop's panel (such as a quiz question) when the guide reaches it.
/// </summary>
public class MoveAndReactAlongPath : MonoBehaviour
{
    public Transform[] waypoints;
    public GameObject[] stopPanels;
    public float speed = 2f;

    // The waypoint the guide walks to or stands at; -1 before the first call.
    private int current = -1;
    private bool moving;

    public void ExternallyMoveTourGuide()
    {
        if (current + 1 < waypoints.Length)
        {
            current++;
            moving = true;
        }
    }

    void Update()
    {
        if (!moving)
        {
            return;
        }

        Vector3 toTarget = waypoints[current].position - transform.position;
        float step = speed * Time.deltaTime;
        if (toTarget.magnitude > step)
        {
            transform.position = transform.position + toTarget.normalized * step;
            return;
        }

        transform.position = waypoints[current].position;
        moving = false;
        Debug.Log("Tour guide reached waypoint " + current);
        if (current < stopPanels.Length && stopPanels[current] != null)
        {
            stopPanels[current].SetActive(true);
        }
    }
}
