// A stand-in for the Unity engine's events and its UI and TextMeshPro packages: called members only.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        /// <summary>
        /// Nothing here raises onClick; Unity's Button invokes it when the button is clicked.
        /// </summary>
        public UnityEvent onClick = new UnityEvent();
    }

    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text = "";
    }
}
