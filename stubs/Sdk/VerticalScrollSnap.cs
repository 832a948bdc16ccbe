// Stand-in for the UI Extensions VerticalScrollSnap component: it holds the index of the screen snapped to and the number of screens; it scrolls nothing.
namespace UnityEngine.UI.Extensions
{
    public class VerticalScrollSnap : MonoBehaviour
    {
        public int CurrentScreenIndex { get; set; }

        public int MaxScreens { get; set; }
    }
}
