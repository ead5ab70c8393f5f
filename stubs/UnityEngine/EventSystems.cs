// Stand-in for the Unity engine: UnityEngine.EventSystems. The host sends clicks to buttons itself.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        // The first enabled event system becomes the current one, as in Unity.
        void OnEnable()
        {
            if (current == null)
                current = this;
        }

        void OnDisable()
        {
            if (current == this)
                current = null;
        }

        // The stand-in lays out no UI on the screen, so no pointer position lies over a UI element.
        public bool IsPointerOverGameObject() { return false; }
    }
}
