// Stand-in for UnityEngine.UI's Image, InputField and Text (Unity UI), written from the game's callers. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class InputField : MonoBehaviour
    {
        internal bool m_selected;

        // Gives the field the input focus.
        public void Select() => m_selected = true;
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
