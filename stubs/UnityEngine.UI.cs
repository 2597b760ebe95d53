// A plain stand-in for the UI part of the Unity engine.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}

public class Image : Component
{
    public float fillAmount;
}
