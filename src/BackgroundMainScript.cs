/*
 * Swaps the picture shown by the UI Image on the same GameObject among twenty sprites set in the
 * Inspector. Awake caches the Image once. Each public BackgroundNN method then assigns the
 * matching spriteNN field to that cached Image, so these methods can be wired to button events or
 * called from other scripts. All twenty methods use the cached reference, so they must run after
 * Awake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BackgroundMainScript : MonoBehaviour
{
    /// <summary>
    /// If a field is left unassigned, its method assigns null to the Image's sprite instead of
    /// keeping the current picture.
    /// </summary>
    public Sprite sprite01,
    sprite02,
    sprite03,
    sprite04,
    sprite05,
    sprite06,
    sprite07,
    sprite08,
    sprite09,
    sprite10,
    sprite11,
    sprite12,
    sprite13,
    sprite14,
    sprite15,
    sprite16,
    sprite17,
    sprite18,
    sprite19,
    sprite20;

    /// <summary>
    /// Awake fills this from the Image on this GameObject. If no Image is attached, it stays null
    /// and every BackgroundNN call throws a NullReferenceException.
    /// </summary>
    Image spriteRenderer;
    void Awake() {
        spriteRenderer = GetComponent<Image>();
    }
    /// <summary>
    /// Each method is one assignment, so a call replaces the shown sprite and keeps no record of
    /// the earlier choice.
    /// </summary>
    public void Background01() {
        spriteRenderer.sprite = sprite01;
    }
    public void Background02() {
        spriteRenderer.sprite = sprite02;
    }
    public void Background03() {
        spriteRenderer.sprite = sprite03;
    }
    public void Background04() {
        spriteRenderer.sprite = sprite04;
    }
    public void Background05() {
        spriteRenderer.sprite = sprite05;
    }
    public void Background06() {
        spriteRenderer.sprite = sprite06;
    }
    public void Background07() {
        spriteRenderer.sprite = sprite07;
    }
    public void Background08() {
        spriteRenderer.sprite = sprite08;
    }
    public void Background09() {
        spriteRenderer.sprite = sprite09;
    }
    public void Background10() {
        spriteRenderer.sprite = sprite10;
    }
    public void Background11() {
        spriteRenderer.sprite = sprite11;
    }
    public void Background12() {
        spriteRenderer.sprite = sprite12;
    }
    public void Background13() {
        spriteRenderer.sprite = sprite13;
    }
    public void Background14() {
        spriteRenderer.sprite = sprite14;
    }
    public void Background15() {
        spriteRenderer.sprite = sprite15;
    }
    public void Background16() {
        spriteRenderer.sprite = sprite16;
    }
    public void Background17() {
        spriteRenderer.sprite = sprite17;
    }
    public void Background18() {
        spriteRenderer.sprite = sprite18;
    }
    public void Background19() {
        spriteRenderer.sprite = sprite19;
    }
    public void Background20() {
        spriteRenderer.sprite = sprite20;
    }

}
