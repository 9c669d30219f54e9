/*
 * Eight seconds after start, if the PlayerPrefs value Level2Attempt is 1, reveals the buttons
 * object, plays the award sound, particle effect and animation, and swaps in the trophy sprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level2Attempt : MonoBehaviour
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
        // This wait is longer than the 4 and 6 seconds used in Level2Complete and Level2Practice,
        // so this trophy shows last.
        yield return new WaitForSeconds(8);

        if (PlayerPrefs.GetInt("Level2Attempt") == 1)
        {
            buttons.SetActive(true);
            GameObject.Find("PLAY AUDIO").GetComponent<PlayAudioDash>().PlayAwardSound();
            playParticle.Play();
            images.sprite = trophySprite;
            playAnim.Play();
        }
    }
}
