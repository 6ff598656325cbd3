// Stand-in for Unity's UI (UnityEngine.UI): the text and scroll values the scripts set.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition;
        public float verticalNormalizedPosition;
    }
}
