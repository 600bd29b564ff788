// Stand-in for Unity's UI (UnityEngine.UI) and the event system namespace: only what the game
// and its start use. Nothing is drawn; the start's `show` prints the texts and sprites.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color;
        public float fillAmount;

        /// <summary>
        /// Placeholder sprites have no size, so there is nothing to do.
        /// </summary>
        public void SetNativeSize()
        {
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// The namespace that ButtonTur.cs imports; taps reach the game as the start's `click` lines.
    /// </summary>
    public class EventSystem : MonoBehaviour
    {
    }
}
