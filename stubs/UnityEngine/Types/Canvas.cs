// Stand-in for the Unity engine: Canvas and CanvasGroup, which keep their settings and draw nothing (plain working replacement, not the engine).
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }
}
