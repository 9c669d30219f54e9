/*
 * Untags this object when a Player-tagged collider enters; ResetTag later restores originalTag.
 */
using UnityEngine;

public class UseOncePowerUp : MonoBehaviour {

    public BoxCollider2D collider2;
    public string originalTag;

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "Player")
            transform.gameObject.tag = "Untagged";
    }

    public void ResetTag()
    {
        transform.gameObject.tag = originalTag;
    }
}
