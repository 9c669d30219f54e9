using UnityEngine;

/// <summary>
/// Hands out the editor's organizer assets, which turn obstacles, backgrounds, animations and
/// spike designs into the IDs that level data stores, and back. The assets are assigned in the
/// scene; a level object carries this component next to its CustomLevel or DownloadedLevel.
/// </summary>
public class ScriptableObjectController : MonoBehaviour
{
    [Tooltip("Every obstacle prefab of the editor, by category")]
    [SerializeField] private ObstacleCategorizer obstacleCategorizer;
    [Tooltip("Spike row designs")]
    [SerializeField] private SpikesColorOrganizer spikesColorOrganizer;
    [Tooltip("Background colors of the music lines")]
    [SerializeField] private BGColorOrganizer bgColorOrganizer;
    [Tooltip("Background animations of the music lines")]
    [SerializeField] private BGAnimationOrganizer bgAnimOrganizer;
    [Tooltip("White background animations of the music lines")]
    [SerializeField] private WhiteBGAnimOrganizer whiteBGAnimOrganizer;
    [Tooltip("Camera animations of the music lines")]
    [SerializeField] private CameraAnimationOrganizer cameraAnimOrganizer;
    [Tooltip("Top spike row animations of the music lines")]
    [SerializeField] private TopSpikesAnimationOrganizer topSpikesAnimOrganizer;
    [Tooltip("Bottom spike row animations of the music lines")]
    [SerializeField] private BottomSpikesAnimationOrganizer bottomSpikesAnimOrganizer;

    public ObstacleCategorizer GetObstacleCategorizer()
    {
        return obstacleCategorizer;
    }

    public SpikesColorOrganizer GetSpikesColorOrganizer()
    {
        return spikesColorOrganizer;
    }

    public BGColorOrganizer GetBGColorOrganizer()
    {
        return bgColorOrganizer;
    }

    public BGAnimationOrganizer GetBGAnimOrganizer()
    {
        return bgAnimOrganizer;
    }

    public WhiteBGAnimOrganizer GetWhiteBGAnimOrganizer()
    {
        return whiteBGAnimOrganizer;
    }

    public CameraAnimationOrganizer GetCameraAnimOrganizer()
    {
        return cameraAnimOrganizer;
    }

    public TopSpikesAnimationOrganizer GetTopSpikesAnimOrganizer()
    {
        return topSpikesAnimOrganizer;
    }

    public BottomSpikesAnimationOrganizer GetBottomSpikesAnimOrganizer()
    {
        return bottomSpikesAnimOrganizer;
    }
}
