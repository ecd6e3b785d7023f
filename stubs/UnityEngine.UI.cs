// Stand-in for Unity's UI module (UnityEngine.UI and UnityEngine.EventSystems): an Image only
// holds what it would draw.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : EventSystems.UIBehaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public float fillAmount = 1;
        public RectTransform rectTransform => (RectTransform)transform;
    }
}

namespace TMPro
{
    // Stand-in for TextMesh Pro's UI text: it only holds the text.
    public class TextMeshProUGUI : UnityEngine.EventSystems.UIBehaviour
    {
        public string text;
    }
}
