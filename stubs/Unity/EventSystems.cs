// Stand-in for the Unity engine: the EventSystem, pointer event data and handler interfaces (driven by EngineLoop's pointer calls).
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public class EventSystem : MonoBehaviour
    {
        static EventSystem currentSystem;
        GameObject selected;

        public static EventSystem current
        {
            get { return currentSystem == null ? null : currentSystem; }
            set { currentSystem = value; }
        }

        public int pixelDragThreshold { get; set; } = 10;
        public GameObject currentSelectedGameObject => selected == null ? null : selected;
        public void SetSelectedGameObject(GameObject selected) => this.selected = selected;

        void Awake()
        {
            if (current == null) current = this;
        }
    }

    public class BaseEventData
    {
        /// <summary>
        /// This stub ignores the event system argument, which Unity's BaseEventData keeps.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left, Right, Middle }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public int pointerId { get; set; } = -1;
        public InputButton button { get; set; }
        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public GameObject pointerPress { get; set; }
    }

    public abstract class BaseInputModule : MonoBehaviour { }

    /// <summary>
    /// Unity keeps a per-module table of pointer data by id, but this stub only matches the id
    /// against one shared last pointer and gives null otherwise.
    /// </summary>
    public abstract class PointerInputModule : BaseInputModule
    {
        // The pointer data of the last press the host performed.
        protected PointerEventData GetLastPointerEventData(int id) =>
            EngineLoop.lastPointer != null && EngineLoop.lastPointer.pointerId == id ? EngineLoop.lastPointer : null;
    }

    public class StandaloneInputModule : PointerInputModule { }
}
