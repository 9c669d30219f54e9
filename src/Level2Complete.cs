/*
 * Four seconds after start, if the PlayerPrefs value Level2Complete is 1, reveals the buttons
 * object, plays the award sound, particle effect and animation, and shows the trophy sprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level2Complete : MonoBehaviour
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
        yield return new WaitForSeconds(4);

        if (PlayerPrefs.GetInt("Level2Complete") == 1)
        {
            buttons.SetActive(true);
            // The audio object is looked up by name each time, so it must exist in the scene and
            // carry a PlayAudioDash component.
            GameObject.Find("PLAY AUDIO").GetComponent<PlayAudioDash>().PlayAwardSound();
            playParticle.Play();
            images.sprite = trophySprite;
            playAnim.Play();
        }
    }
}
