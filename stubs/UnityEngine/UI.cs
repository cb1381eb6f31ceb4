// Stand-in for Unity's UI types (RectTransform, UnityEngine.UI's Text and Image) and the pointer
// events of UnityEngine.EventSystems, with only the members this project calls. A Text is measured
// as GUIStyle measures: half its font size per character.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = Color.black;
        public int fontSize = 14;

        public float preferredWidth
        {
            get { return Font.widthOf(text, fontSize); }
        }

        public float preferredHeight
        {
            get { return fontSize; }
        }
    }

    public class Image : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
