/*
 * Saves each listed transform's world position and rotation once, in Start, and ResetObjects
 * writes them back, so a reset needs Start to have run first. The saved arrays match
 * objectsToReset by index.
 */
using UnityEngine;

/// <summary>
/// Remembers where the moving parts start and puts them back on ResetObjects.
/// </summary>
public class ResetManager : MonoBehaviour
{
    public Transform[] objectsToReset;

    private Vector3[] startPositions;
    private Quaternion[] startRotations;

    void Start()
    {
        startPositions = new Vector3[objectsToReset.Length];
        startRotations = new Quaternion[objectsToReset.Length];
        for (int i = 0; i < objectsToReset.Length; i++)
        {
            startPositions[i] = objectsToReset[i].position;
            startRotations[i] = objectsToReset[i].rotation;
        }
    }

    public void ResetObjects()
    {
        for (int i = 0; i < objectsToReset.Length; i++)
        {
            objectsToReset[i].position = startPositions[i];
            objectsToReset[i].rotation = startRotations[i];
        }
    }
}
