using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on the root of every object that can be placed in the level editor. Its parts are found
/// in its hierarchy: sprites (SpriteRenderer, FadeInOutSprite), box colliders (the first one found
/// gives the obstacle's bounds), a SingleSelector, a Trigger or a Teleporter, animations and
/// use-once power-ups. What the obstacle may do (delete, rotate, scale, colour) is set on the
/// prefab.
/// </summary>
public class Obstacle : MonoBehaviour
{
    // Serialized Fields

    [Tooltip("Palette category the prefab belongs to")]
    [SerializeField]
    private ObstacleCategoryKey category;
    [SerializeField]
    private bool canBeDeleted = true;
    [SerializeField]
    private bool canBeRotated = true;
    [SerializeField]
    private bool canBeScaled = true;
    [SerializeField]
    private bool canBeColored;
    [Tooltip("Only obstacles with this flag turn when a rotate trigger fires")]
    [SerializeField]
    private bool alwaysRotating;


    // Private Fields

    private int layer;
    private Color color = Color.white;
    private List<int> groups = new List<int>();

    private Obstacle originalPrefab;
    /// <summary>
    /// Taken before a playtest so the obstacle can be put back after triggers have moved it.
    /// </summary>
    private TransformInfo cachedTransform;

    private bool isSelected;
    private bool isFlashing;

    private bool isMoving;
    private float moveElapsed;
    private float moveDuration;
    private Vector3 moveStart;
    private Vector3 moveChange;
    private bool followsPlayerX;
    private bool followsPlayerY;
    private Transform player;
    private Vector3 playerStart;

    private bool isRotating;
    private float rotationSpeed;
    private float degreesLeft;
    private bool rotatesClockwise;
    private bool rotatesForever;

    /// <summary>
    /// Unique within the level's obstacles; start positions are counted apart.
    /// </summary>
    public int ID { get; private set; }


    // MonoBehaviours

    /// <summary>
    /// Runs the movement and rotation started by triggers. Both use scaled time, so a paused
    /// playtest holds them.
    /// </summary>
    private void Update()
    {
        if (isMoving)
        {
            moveElapsed += Time.deltaTime;
            float progress = moveDuration > 0f ? Mathf.Min(moveElapsed / moveDuration, 1f) : 1f;
            Vector3 pos = moveStart + moveChange * progress;
            // A followed axis also takes on the player's travel since the trigger fired.
            if (player != null)
            {
                if (followsPlayerX)
                {
                    pos.x += player.position.x - playerStart.x;
                }
                if (followsPlayerY)
                {
                    pos.y += player.position.y - playerStart.y;
                }
            }
            transform.position = pos;

            if (progress >= 1f && !followsPlayerX && !followsPlayerY)
            {
                isMoving = false;
            }
        }

        if (isRotating)
        {
            // Speed 1 is one full turn a second.
            float step = 360f * rotationSpeed * Time.deltaTime;
            if (!rotatesForever)
            {
                step = Mathf.Min(step, degreesLeft);
                degreesLeft -= step;
                isRotating = degreesLeft > 0f;
            }
            transform.Rotate(Vector3.forward, rotatesClockwise ? -step : step);
        }
    }


    // Getters/Setters

    public int GetID()
    {
        return ID;
    }

    public void SetID(int ID)
    {
        this.ID = ID;
    }

    public ObstacleCategoryKey GetCategory()
    {
        return category;
    }

    public int GetLayer()
    {
        return layer;
    }

    public void SetLayer(int layer)
    {
        this.layer = layer;
    }

    public Color GetColor()
    {
        return color;
    }

    /// <summary>
    /// Tints every sprite. Each sprite keeps its alpha, which belongs to the layer view and fades.
    /// </summary>
    public void SetColor(Color color)
    {
        this.color = color;
        foreach (SpriteRenderer sprite in FindComponents<SpriteRenderer>())
        {
            sprite.color = new Color(color.r, color.g, color.b, sprite.color.a);
        }
    }

    /// <summary>
    /// The live list: changes to it change the obstacle's groups.
    /// </summary>
    public List<int> GetGroups()
    {
        return groups;
    }

    public void SetGroups(List<int> groups)
    {
        // Null, as a teleporter pair may pass, leaves the obstacle in no group.
        this.groups = groups ?? new List<int>();
    }

    public Obstacle GetOriginalPrefab()
    {
        return originalPrefab;
    }

    public void SetOriginalPrefab(Obstacle prefab)
    {
        originalPrefab = prefab;
    }

    /// <summary>
    /// CustomLevel reports where it placed the obstacle; nothing in the game reads it back.
    /// </summary>
    public void SetOriginalCell(Point2 cell)
    {
    }

    public void SetOriginalPosition(Vector3 position)
    {
    }

    public bool GetSelectionFlag()
    {
        return isSelected;
    }

    public void SetSelectionFlag(bool value)
    {
        isSelected = value;
    }

    public bool GetFlashingFlag()
    {
        return isFlashing;
    }

    public void SetFlashingFlag(bool value)
    {
        isFlashing = value;
    }

    /// <summary>
    /// Fading sprites appear when they meet the fade-in collider; without the flag they keep the
    /// alpha they are given.
    /// </summary>
    public void SetFadingFlag(bool value)
    {
        foreach (FadeInOutSprite fader in FindComponents<FadeInOutSprite>())
        {
            fader.SetFadingFlag(value);
        }
    }

    public bool GetAlwaysRotatingFlag()
    {
        return alwaysRotating;
    }

    public bool CanBeDeleted()
    {
        return canBeDeleted;
    }

    public bool CanBeRotated()
    {
        return canBeRotated;
    }

    public bool CanBeScaled()
    {
        return canBeScaled;
    }

    public bool CanBeColored()
    {
        return canBeColored;
    }

    public Teleporter GetTeleporter()
    {
        return FindComponent<Teleporter>();
    }

    public Trigger GetTrigger()
    {
        return FindComponent<Trigger>();
    }

    public List<BoxCollider2D> GetColliders()
    {
        return new List<BoxCollider2D>(FindComponents<BoxCollider2D>());
    }

    /// <summary>
    /// The collider that outlines the obstacle, used to fit selection boxes around it.
    /// </summary>
    public BoxCollider2D GetActualBounds()
    {
        return FindComponent<BoxCollider2D>();
    }


    // Transform

    /// <summary>
    /// World position, world scale and world rotation.
    /// </summary>
    public TransformInfo GetTransformData()
    {
        return new TransformInfo(transform.position, transform.lossyScale, transform.rotation);
    }

    /// <summary>
    /// The scale is applied as the local scale, so the obstacle should not be inside a container.
    /// </summary>
    public void SetTransformData(TransformInfo transformInfo)
    {
        transform.position = transformInfo.Position;
        transform.localScale = transformInfo.Scale;
        transform.rotation = transformInfo.Rotation;
    }

    public void CacheTransformData()
    {
        cachedTransform = GetTransformData();
    }

    /// <summary>
    /// Does nothing if no transform was cached.
    /// </summary>
    public void RestoreTransformData()
    {
        if (cachedTransform != null)
        {
            SetTransformData(cachedTransform);
        }
    }


    // Appearance

    public void SetAlpha(float alpha)
    {
        foreach (SpriteRenderer sprite in FindComponents<SpriteRenderer>())
        {
            Color current = sprite.color;
            sprite.color = new Color(current.r, current.g, current.b, alpha);
        }
    }

    /// <summary>
    /// Obstacles on another layer are dimmed to 0.3 unless all layers are shown.
    /// </summary>
    public void AlterAppearanceForLayer(int currentLayer, bool viewingAllLayers)
    {
        SetAlpha(viewingAllLayers || layer == currentLayer ? 1f : 0.3f);
    }

    public void PlayAnimation()
    {
        foreach (Animation animation in FindComponents<Animation>())
        {
            animation.Play();
        }
    }

    public void StopAnimation()
    {
        foreach (Animation animation in FindComponents<Animation>())
        {
            animation.Stop();
        }
    }

    /// <summary>
    /// Gives collected power-ups their tag back, so they work again on the next run.
    /// </summary>
    public void ResetPowerUpTag()
    {
        foreach (UseOncePowerUp powerUp in FindComponents<UseOncePowerUp>())
        {
            powerUp.ResetTag();
        }
    }


    // Selection

    /// <summary>
    /// The single selector takes presses only in edit mode; in build mode presses reach the grid.
    /// </summary>
    public void MoveSingleSelector(bool isEditMode)
    {
        foreach (SingleSelector selector in FindComponents<SingleSelector>())
        {
            selector.enabled = isEditMode;
        }
    }

    /// <summary>
    /// For levels that are played rather than edited.
    /// </summary>
    public void DisableSingleSelection()
    {
        MoveSingleSelector(false);
    }


    // Trigger Reactions

    /// <summary>
    /// Moves by the distances over the duration. A followed axis keeps moving with the player until
    /// the trigger stops.
    /// </summary>
    public void EnableMovement(bool followsPlayerX, bool followsPlayerY, float xDistance, float yDistance, float duration)
    {
        this.followsPlayerX = followsPlayerX;
        this.followsPlayerY = followsPlayerY;
        moveStart = transform.position;
        moveChange = new Vector3(xDistance, yDistance, 0);
        moveDuration = duration;
        moveElapsed = 0f;

        player = null;
        if (followsPlayerX || followsPlayerY)
        {
            GameObject playerObject = GameObject.FindGameObjectWithTag("Player");
            if (playerObject != null)
            {
                player = playerObject.transform;
                playerStart = player.position;
            }
        }

        isMoving = true;
    }

    public void DisableMovement()
    {
        isMoving = false;
    }

    /// <summary>
    /// Turns about the obstacle's own centre, the given number of full turns, or without end when
    /// always active. The centre group is not used.
    /// </summary>
    public void EnableRotation(float speed, int rotations, bool rotatesClockwise, int centerGroupID, bool alwaysActive)
    {
        rotationSpeed = speed;
        degreesLeft = 360f * rotations;
        this.rotatesClockwise = rotatesClockwise;
        rotatesForever = alwaysActive;
        isRotating = alwaysActive || rotations > 0;
    }

    public void DisableRotation()
    {
        isRotating = false;
    }

    /// <summary>
    /// Halts movement and rotation where they are. The playtest puts the transform back.
    /// </summary>
    public void StopTriggerEffects()
    {
        DisableMovement();
        DisableRotation();
    }


    // Saving

    public ObstacleData GetData(ScriptableObjectController scriptableObjController)
    {
        ObstacleCategorizer categorizer = scriptableObjController.GetObstacleCategorizer();
        string prefabName = originalPrefab != null ? originalPrefab.name : name;
        Trigger trigger = GetTrigger();
        Teleporter teleporter = GetTeleporter();

        // The saved scale is one number, taken from x.
        return new ObstacleData(transform.position, transform.lossyScale.x, transform.rotation, color,
            (int)category, categorizer.GetPrefabIndex(category, prefabName), ID, groups,
            trigger == null ? null : trigger.GetData(),
            teleporter == null ? -1 : teleporter.GetOtherTeleporterID(),
            teleporter == null ? false : teleporter.GetEntranceFlag(),
            teleporter == null ? false : teleporter.GetAboveOtherTeleporterFlag(),
            layer);
    }

    /// <summary>
    /// Sets up a fresh copy of prefab from saved data. Teleporter pairing and the layer view are
    /// left to the caller.
    /// </summary>
    public void CreateFromData(Obstacle prefab, ObstacleData data)
    {
        SetOriginalPrefab(prefab);
        SetID(data.GetLevelID());
        transform.position = data.GetPosition();
        transform.localScale = data.GetScale();
        transform.rotation = data.GetRotation();
        SetColor(data.GetColor());
        SetLayer(data.GetLayer());
        SetGroups(new List<int>(data.GetGroups()));

        Trigger trigger = GetTrigger();
        if (trigger != null && data.GetTriggerData() != null)
        {
            trigger.CreateFromData(data.GetTriggerData());
        }
    }


    // Private Methods

    private T FindComponent<T>() where T : Component
    {
        T[] found = FindComponents<T>();
        return found.Length > 0 ? found[0] : null;
    }

    /// <summary>
    /// The obstacle's own components first, then its children's, depth first, inactive ones too.
    /// </summary>
    private T[] FindComponents<T>() where T : Component
    {
        return gameObject.GetComponentsInChildren<T>(true);
    }
}
