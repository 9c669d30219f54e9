/*
 * Keeps a linked pair of editor teleporters consistent. On each LevelManager.OnEditorUpdate, an
 * instance compares its parent's height with its partner's, sets the isAboveOtherTeleporter flags,
 * and retags and refreshes the portal through ChangePortal when the relation changes. The partner
 * must be wired with SetOtherTeleporter; otherTeleporterID is only stored and returned here.
 */
using UnityEngine;

public class Teleporter : MonoBehaviour
{
    private bool isAboveOtherTeleporter;

    [SerializeField]
    private AssignPortal portalAssigner;

    private bool isEntrance;

    [SerializeField]
    private int otherTeleporterID;

    private Teleporter otherTeleporter;

    private bool justChanged;

    private void Awake()
    {
        LevelManager.OnEditorUpdate += EditorUpdate;
    }

    private void OnDestroy()
    {
        LevelManager.OnEditorUpdate -= EditorUpdate;
    }

    private void EditorUpdate()
    {
        // Unity's == treats a destroyed component as null, so a destroyed instance or a missing
        // partner returns early.
        if (this != null && otherTeleporter != null)
        {
            // When this parent has its own parent and the partner's parent does not, the partner
            // snaps to this x and keeps its y and z.
            if (transform.parent.parent != null && otherTeleporter.transform.parent.parent == null)
            {
                Vector3 newPosition = otherTeleporter.transform.parent.position;
                newPosition.x = transform.parent.position.x;
                otherTeleporter.transform.parent.position = newPosition;
            }

            // Example: this at y 2, partner at y 5, flag true, so the flag becomes false,
            // ChangePortal runs and the method returns. Equal heights change nothing.
            if (transform.parent.position.y < otherTeleporter.transform.parent.position.y && isAboveOtherTeleporter)
            {
                isAboveOtherTeleporter = false;
                ChangePortal();
                return;
            }
            if (transform.parent.position.y > otherTeleporter.transform.parent.position.y && !isAboveOtherTeleporter)
            {
                isAboveOtherTeleporter = true;
                ChangePortal();
                return;
            }

            // Equal flags on both sides are contradictory, so this instance sets both flags and
            // refreshes both portals.
            bool other = otherTeleporter.GetAboveOtherTeleporterFlag();
            if (isAboveOtherTeleporter == other)
            {
                if (transform.parent.position.y < otherTeleporter.transform.parent.position.y)
                {
                    isAboveOtherTeleporter = false;
                    otherTeleporter.SetAboveOtherTeleporterFlag(true);
                    ChangePortal();
                    otherTeleporter.ChangePortal();
                    return;
                }
                else if (transform.parent.position.y > otherTeleporter.transform.parent.position.y)
                {
                    isAboveOtherTeleporter = true;
                    otherTeleporter.SetAboveOtherTeleporterFlag(false);
                    ChangePortal();
                    otherTeleporter.ChangePortal();
                    return;
                }
            }
        }
    }

    public bool GetEntranceFlag()
    {
        return isEntrance;
    }

    public void SetEntranceFlag(bool value)
    {
        isEntrance = value;
        // Expects the parent's child at index 1 to carry a BoxCollider2D. The offset is multiplied
        // rather than set, so two calls with false restore it and calls with true leave it
        // unchanged.
        BoxCollider2D box = transform.parent.GetChild(1).GetComponent<BoxCollider2D>();
        box.offset = box.offset * (isEntrance ? 1 : -1);
    }

    public bool GetAboveOtherTeleporterFlag()
    {
        return isAboveOtherTeleporter;
    }

    public void SetAboveOtherTeleporterFlag(bool value)
    {
        isAboveOtherTeleporter = value;
    }

    public int GetOtherTeleporterID()
    {
        return otherTeleporterID;
    }

    public void SetOtherTeleporterID(int ID)
    {
        otherTeleporterID = ID;
    }

    public Teleporter GetOtherTeleporter()
    {
        return otherTeleporter;
    }

    public void SetOtherTeleporter(Teleporter teleporter)
    {
        otherTeleporter = teleporter;
    }

    public void ChangePortal()
    {
        justChanged = true;
        // The tag must exist in Unity's tag list; entrances get "EditorTeleport" and others
        // "Untagged".
        tag = !isEntrance ? "Untagged" : "EditorTeleport";
        portalAssigner.ChangeCharacter();
    }

    /// <summary>
    /// Reapplies the same tag as ChangePortal without touching justChanged or calling
    /// portalAssigner.
    /// </summary>
    public void ResetPortal()
    {
        tag = !isEntrance ? "Untagged" : "EditorTeleport";
    }
}
