/*
 * Runs an endless four-phase loop started from Awake that keeps the camera, particles and
 * background in step. Each phase plays a camera rotation clip, sets the particle start color from
 * one of the inspector colors, replays BackgroundAnim and the "FadeOutQuickIn2" clip on mainAnim,
 * and may switch the MainGradientScript gradient on MAINgameObject. It then waits before the next
 * phase. One full cycle takes 1.4 + 3 × 1.45 = 5.75 seconds. Every public reference must be
 * assigned, and MAINgameObject must carry a MainGradientScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Color = UnityEngine.Color;

public class BackgroundCounterLv15 : MonoBehaviour
{
            // Start is called before the first frame update
    
           public Animation BackgroundAnim;
           public ParticleSystem mainParticles;
           public Color blueColor = Color.red;
           public Color greenColor = Color.red;
           public Color yellowColor = Color.red;
           public Color redColor = Color.red;
           public Color purpleColor = Color.red;
           public GameObject MAINgameObject;
           public Animation mainAnim;
           public Animation CameraAnim;
        private void Awake()
        {
            
            // Started in Awake, so the loop begins as soon as the object loads and stops only when
            // this GameObject is disabled or destroyed.
            StartCoroutine(WaveEnum());
        }

        IEnumerator WaveEnum()
        {
            
            while (true)
            {
                CameraAnim.Play("CameraRotate90Left");
                mainParticles.startColor = redColor;
                BackgroundAnim.Play();
                mainAnim.Play("FadeOutQuickIn2");
                yield return new WaitForSeconds(1.4f);
                CameraAnim.Play("CameraRotate90LeftBack");
                mainParticles.startColor = purpleColor;
                MAINgameObject.GetComponent<MainGradientScript>().AllBlueGradient();
                BackgroundAnim.Play();
                mainAnim.Play("FadeOutQuickIn2");
                yield return new WaitForSeconds(1.45f);
                CameraAnim.Play("CameraRotate90Right");
                mainParticles.startColor = greenColor;
                BackgroundAnim.Play();
                MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
                mainAnim.Play("FadeOutQuickIn2");
                yield return new WaitForSeconds(1.45f);
                CameraAnim.Play("CameraRotate90RightBack");
                mainParticles.startColor = blueColor;
                BackgroundAnim.Play();
                mainAnim.Play("FadeOutQuickIn2");
                MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
                
                yield return new WaitForSeconds(1.45f);
                // This runs after the last wait with no yield after it, so purple carries straight
                // into the first phase, which sets no gradient of its own.
                MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
            }
        }
}
