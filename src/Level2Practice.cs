/*
 * Six seconds after start, if the PlayerPrefs value Level2Practice is 1, reveals the buttons
 * object, plays the award sound, particle effect and animation, and shows the trophy sprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level2Practice : MonoBehaviour
{
    public GameObject buttons;
    public Animation playAnim;
    public Sprite trophySprite;
    public ParticleSystem playParticle;

    private Image images;

    void Start()
    {
        images = gameObject.GetComponent<Image>();
        StartCoroutine(TrophyGained());
    }

    IEnumerator TrophyGained()
    {
        // This wait falls between Complete at 4 seconds and Attempt at 8, so earned awards appear
        // one after another.
        yield return new WaitForSeconds(6);

        if (PlayerPrefs.GetInt("Level2Practice") == 1)
        {
            buttons.SetActive(true);
            GameObject.Find("PLAY AUDIO").GetComponent<PlayAudioDash>().PlayAwardSound();
            playParticle.Play();
            images.sprite = trophySprite;
            playAnim.Play();
        }
    }
}
