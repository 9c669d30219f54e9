// Stand-in for the Unity engine UI: BaseMeshEffect, Shadow and Outline, which draw nothing (plain working replacement, not the engine).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class BaseMeshEffect : UIBehaviour
    {
    }

    public class Shadow : BaseMeshEffect
    {
    }

    public class Outline : Shadow
    {
    }
}
