using UnityEngine;

/// <summary>
/// Spins this object around the bounds centre of its first direct child tagged "Spinner", so an
/// off-centre pivot still turns in place.
/// </summary>
public class CenterRotation : MonoBehaviour
{
    /// <summary>
    /// Stays at the world origin when no spinner child, renderer or non-empty bounds is found, so
    /// the object then orbits the origin.
    /// </summary>
    private Vector3 center;
    private Transform childTransform;
    public string axis;
    public float rotationSpeed = 30f; // Adjust rotation speed as needed

    void Start()
    {
        // Find the child object with the specified tag
        foreach (Transform child in transform)
        {
            // Only direct children are searched, not deeper descendants; the first match wins.
            if (child.CompareTag("Spinner"))
            {
                childTransform = child;
                break; // Stop searching once the child with the specified tag is found
            }
        }

        if (childTransform != null)
        {
            // Get the Renderer component of the child object
            Renderer childRenderer = childTransform.GetComponent<Renderer>();
            if (childRenderer != null)
            {
                // Check if the mesh has valid bounds
                if (childRenderer.bounds.size != Vector3.zero)
                {
                    // Calculate the center using the child object's renderer bounds
                    center = childRenderer.bounds.center;
                }
                else
                {
                    Debug.Log("Renderer or mesh not found on the child object.");
                }
            }
            else
            {
                Debug.Log("Renderer or mesh not found on the child object.");
            }
        }
        else
        {
            Debug.Log("Child object spinner not found.");
        }
    }

    void Update()
    {
        // Check the axis and rotate accordingly
        switch (axis)
        {
            case "left":
                // Rotation is in degrees per second, scaled by frame time so speed does not depend
                // on frame rate.
                transform.RotateAround(center, Vector3.left, rotationSpeed * Time.deltaTime);
                break;
            case "up":
                transform.RotateAround(center, Vector3.up, rotationSpeed * Time.deltaTime);
                break;
            case "right":
                transform.RotateAround(center, Vector3.right, rotationSpeed * Time.deltaTime);
                break;
            case "down":
                transform.RotateAround(center, Vector3.down, rotationSpeed * Time.deltaTime);
                break;
            default:
                transform.RotateAround(center, Vector3.left, rotationSpeed * Time.deltaTime);
                break;
        }
    }
}
