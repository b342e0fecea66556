using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine stand-in's static scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds test scenes as the engine's inspector would, and plays the player's part.
/// </summary>
static class Scene
{
    public static GameObject Make(string name, Vector3 position, GameObject parent = null, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.position = position;
        made.transform.parent = parent?.transform;
        return made;
    }

    // A clickable object: a unit box collider around its position.
    public static GameObject Button(string name, Vector3 position, string tag, GameObject parent = null)
    {
        GameObject button = Make(name, position, parent, tag);
        button.AddComponent<Collider>();
        return button;
    }

    // The player: the main camera at the origin, facing +Z, with the crosshair and its image.
    public static Crosshair Player()
    {
        GameObject camera = Make("Main Camera", Vector3.zero, tag: "MainCamera");
        camera.AddComponent<Camera>();
        Make("Crosshair Image", Vector3.zero, camera).AddComponent<Image>();
        return camera.AddComponent<Crosshair>();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(0.1f);
        }
    }

    // Aims at the object, then the left button goes down for one frame and up, taking no time.
    public static void Click(GameObject target)
    {
        Camera.main.transform.LookAt(target.transform.position);
        Engine.HoldMouseButton(0, true);
        Engine.Frame(0f);
        Engine.HoldMouseButton(0, false);
        Engine.Frame(0f);
    }
}
