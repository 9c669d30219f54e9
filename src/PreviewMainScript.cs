/*
 * Drives a preview of level effects. It controls a background Image, a particle-colour Image and
 * Animation components for a colour background, a white background, the camera and two spike rows.
 * Fixed handlers swap in one of seventeen serialized sprites, set one of five serialized colours,
 * or play a camera or background clip by name. LoadEffects and the Preview methods read the
 * current selection from musicLineEffectsUI, assign it to the components and play it. Every
 * handler except the particle-colour ones first replays previewTextAnim.
 */
using UnityEngine;
using UnityEngine.UI;

public class PreviewMainScript : MonoBehaviour {

    /// <summary>
    /// Source of the selection read by LoadEffects and every Preview method; it must be assigned
    /// before they run.
    /// </summary>
    public UIMusicLineEffects musicLineEffectsUI;

    /// <summary>
    /// Played with its default clip through Play() by most handlers, so it restarts on each call.
    /// </summary>
    public Animation previewTextAnim;

    /// <summary>
    /// Image whose colour the particle handlers, LoadEffects and PreviewParticleColor overwrite.
    /// </summary>
    public Image particleColor00;

    /// <summary>
    /// Image whose sprite, not colour, is replaced by the background handlers, LoadEffects and
    /// PreviewBackgroundColor.
    /// </summary>
    public Image backgroundColor;

    /// <summary>
    /// Sprites picked by changeBackgroundColor00 to changeBackgroundColor16, one per matching
    /// number.
    /// </summary>
    public Sprite background00;
    public Sprite background01;
    public Sprite background02;
    public Sprite background03;
    public Sprite background04;
    public Sprite background05;
    public Sprite background06;
    public Sprite background07;
    public Sprite background08;
    public Sprite background09;
    public Sprite background10;
    public Sprite background11;
    public Sprite background12;
    public Sprite background13;
    public Sprite background14;
    public Sprite background15;
    public Sprite background16;

    /// <summary>
    /// Only LoadEffects and PreviewBackgroundAnimation touch this component; the fixed handlers
    /// never do.
    /// </summary>
    public Animation colorBGAnimation;

    /// <summary>
    /// playAnim handlers call Play(string), which plays nothing if no clip with that name has been
    /// added to this component.
    /// </summary>
    public Animation cameraAnim;

    /// <summary>
    /// Played by name by the backgroundAnim handlers, and with an assigned clip by LoadEffects and
    /// PreviewWhiteBackgroundAnimation.
    /// </summary>
    public Animation backgroundAnim;

    /// <summary>
    /// The spike rows are animated only through LoadEffects and the two spike-row Preview methods.
    /// </summary>
    public Animation upperSpikesAnim;
    public Animation bottomSpikesAnim;

    /// <summary>
    /// All five default to red until set in the Inspector; they map in order to the five particle
    /// handlers below.
    /// </summary>
    public Color color00 = Color.red;
    public Color color01 = Color.red;
    public Color color02 = Color.red;
    public Color color03 = Color.red;
    public Color color04 = Color.red;

    /// <summary>
    /// The particle handlers only recolour the image and, unlike most handlers, do not replay
    /// previewTextAnim.
    /// </summary>
    public void ChangeParticlesToBLUE()
    {
        particleColor00.color = color00;
    }

    public void ChangeParticlesToGREEN()
    {
        particleColor00.color = color01;
    }

    public void ChangeParticlesToPINK()
    {
        particleColor00.color = color02;
    }

    public void ChangeParticlesToRED()
    {
        particleColor00.color = color03;
    }

    public void ChangeParticlesToPURPLE()
    {
        particleColor00.color = color04;
    }

    /// <summary>
    /// Each changeBackgroundColor handler replays the preview text and then shows the sprite with
    /// the same number, for example 07 shows background07.
    /// </summary>
    public void changeBackgroundColor00()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background00;
        return;
    }

    public void changeBackgroundColor01()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background01;
        return;
    }

    public void changeBackgroundColor02()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background02;
        return;
    }

    public void changeBackgroundColor03()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background03;
        return;
    }

    public void changeBackgroundColor04()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background04;
        return;
    }

    public void changeBackgroundColor05()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background05;
        return;
    }

    public void changeBackgroundColor06()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background06;
        return;
    }

    public void changeBackgroundColor07()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background07;
        return;
    }

    public void changeBackgroundColor08()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background08;
        return;
    }

    public void changeBackgroundColor09()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background09;
        return;
    }

    public void changeBackgroundColor10()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background10;
        return;
    }

    public void changeBackgroundColor11()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background11;
        return;
    }

    public void changeBackgroundColor12()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background12;
        return;
    }

    public void changeBackgroundColor13()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background13;
        return;
    }

    public void changeBackgroundColor14()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background14;
        return;
    }

    public void changeBackgroundColor15()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background15;
        return;
    }

    public void changeBackgroundColor16()
    {
        previewTextAnim.Play();
        backgroundColor.sprite = background16;
        return;
    }

    /// <summary>
    /// Each playAnim handler plays one named camera clip. Animation.Play(string) stops other clips
    /// on the same layer by default, so successive calls replace rather than stack.
    /// </summary>
    public void playAnim00()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraAnimMain");
        return;
    }

    public void playAnim01()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraMoveInOut");
        return;
    }

    public void playAnim02()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraMoveIn");
        return;
    }

    public void playAnim03()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraMoveOut");
        return;
    }

    public void playAnim04()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraRotateRight");
        return;
    }

    public void playAnim05()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraRotateLeft");
        return;
    }

    public void playAnim06()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraTiltUp1");
        return;
    }

    public void playAnim07()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraTiltUp2");
        return;
    }

    public void playAnim08()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraTiltDown1");
        return;
    }

    public void playAnim09()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraTiltDown2");
        return;
    }

    public void playAnim10()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraFlip0");
        return;
    }

    public void playAnim11()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraFlip180");
        return;
    }

    public void playAnim12()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraAroundTheWorld");
        return;
    }

    public void playAnim13()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraAroundTheWorldReverse");
        return;
    }

    public void playAnim14()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraZoom1");
        return;
    }

    public void playAnim15()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraLevel16Bottom");
        return;
    }

    public void playAnim16()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraLevel16Top");
        return;
    }

    public void playAnim17()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraRotate90Left");
        return;
    }

    public void playAnim18()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraRotate90LeftBack");
        return;
    }

    public void playAnim19()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraRotate90Right");
        return;
    }

    public void playAnim20()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraRotate90RightBack");
        return;
    }

    public void playAnim21()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraRotate90RightToLeft");
        return;
    }

    public void playAnim22()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraRotateLeftQuick");
        return;
    }

    public void playAnim23()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraRotateRightQuick");
        return;
    }

    public void playAnim24()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraTiltUpQuick");
        return;
    }

    public void playAnim25()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraTiltUpQuick2");
        return;
    }

    public void playAnim26()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraWubWub");
        return;
    }

    public void playAnim27()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraWubWub2");
        return;
    }

    public void playAnim28()
    {
        previewTextAnim.Play();
        cameraAnim.Play("CameraWubWub3");
        return;
    }

    /// <summary>
    /// Index 00 plays "fadeBackground"; indices 01 to 09 play "fadeBackgroundLv" followed by the
    /// same digit, for example 04 plays "fadeBackgroundLv4".
    /// </summary>
    public void backgroundAnim00()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackground");
    }

    public void backgroundAnim01()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackgroundLv1");
    }

    public void backgroundAnim02()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackgroundLv2");
    }

    public void backgroundAnim03()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackgroundLv3");
    }

    public void backgroundAnim04()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackgroundLv4");
    }

    public void backgroundAnim05()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackgroundLv5");
    }

    public void backgroundAnim06()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackgroundLv6");
    }

    public void backgroundAnim07()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackgroundLv7");
    }

    public void backgroundAnim08()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackgroundLv8");
    }

    public void backgroundAnim09()
    {
        previewTextAnim.Play();
        backgroundAnim.Play("fadeBackgroundLv9");
    }

    /// <summary>
    /// The upperSpikesAnim handlers only replay previewTextAnim; none of them touches
    /// upperSpikesAnim.
    /// </summary>
    public void upperSpikesAnim00()
    {
        previewTextAnim.Play();
    }

    public void upperSpikesAnim01()
    {
        previewTextAnim.Play();
    }

    public void upperSpikesAnim02()
    {
        previewTextAnim.Play();
    }

    public void upperSpikesAnim03()
    {
        previewTextAnim.Play();
    }

    public void upperSpikesAnim04()
    {
        previewTextAnim.Play();
    }

    public void upperSpikesAnim05()
    {
        previewTextAnim.Play();
    }

    public void upperSpikesAnim06()
    {
        previewTextAnim.Play();
    }

    public void upperSpikesAnim07()
    {
        previewTextAnim.Play();
    }

    public void upperSpikesAnim08()
    {
        previewTextAnim.Play();
    }

    public void upperSpikesAnim09()
    {
        previewTextAnim.Play();
    }

    /// <summary>
    /// Likewise, the bottomSpikesAnim handlers only replay the preview text and leave
    /// bottomSpikesAnim as it is.
    /// </summary>
    public void bottomSpikesAnim00()
    {
        previewTextAnim.Play();
    }

    public void bottomSpikesAnim01()
    {
        previewTextAnim.Play();
    }

    public void bottomSpikesAnim02()
    {
        previewTextAnim.Play();
    }

    public void bottomSpikesAnim03()
    {
        previewTextAnim.Play();
    }

    public void bottomSpikesAnim04()
    {
        previewTextAnim.Play();
    }

    public void bottomSpikesAnim05()
    {
        previewTextAnim.Play();
    }

    public void bottomSpikesAnim06()
    {
        previewTextAnim.Play();
    }

    public void bottomSpikesAnim07()
    {
        previewTextAnim.Play();
    }

    public void bottomSpikesAnim08()
    {
        previewTextAnim.Play();
    }

    public void bottomSpikesAnim09()
    {
        previewTextAnim.Play();
    }

    /// <summary>
    /// Snapshot taken by the most recent LoadEffects call; the Preview methods use locals and never
    /// update these fields.
    /// </summary>
    public Sprite currentBackground;
    public AnimationClip currentColorBGAnimation;
    public AnimationClip currentWhiteBGAnimation;
    public AnimationClip currentCameraAnimation;
    public AnimationClip currentTopSpikesAnimation;
    public AnimationClip currentBottomSpikesAnimation;
    public Color currentParticleColor;

    /// <summary>
    /// Reads all seven values first, then applies them. A null clip is still assigned, which clears
    /// that component's clip, and the guards below then skip Play for it.
    /// </summary>
    public void LoadEffects()
    {
        currentBackground = musicLineEffectsUI.GetBackground();
        currentColorBGAnimation = musicLineEffectsUI.GetBackgroundAnimation();
        currentWhiteBGAnimation = musicLineEffectsUI.GetWhiteBackgroundAnimation();
        currentCameraAnimation = musicLineEffectsUI.GetCameraAnimation();
        currentTopSpikesAnimation = musicLineEffectsUI.GetTopSpikesAnimation();
        currentBottomSpikesAnimation = musicLineEffectsUI.GetBottomSpikesAnimation();
        currentParticleColor = musicLineEffectsUI.GetParticleColor();

        backgroundColor.sprite = currentBackground;
        colorBGAnimation.clip = currentColorBGAnimation;
        backgroundAnim.clip = currentWhiteBGAnimation;
        cameraAnim.clip = currentCameraAnimation;
        upperSpikesAnim.clip = currentTopSpikesAnimation;
        bottomSpikesAnim.clip = currentBottomSpikesAnimation;
        particleColor00.color = currentParticleColor;

        // Play() with no argument plays the component's assigned clip, so each call is guarded
        // against a clip that was just set to null.
        if (colorBGAnimation.clip != null)
        {
            colorBGAnimation.Play();
        }
        if (backgroundAnim.clip != null)
        {
            backgroundAnim.Play();
        }
        if (cameraAnim.clip != null)
        {
            cameraAnim.Play();
        }
        if (upperSpikesAnim.clip != null)
        {
            upperSpikesAnim.Play();
        }
        if (bottomSpikesAnim.clip != null)
        {
            bottomSpikesAnim.Play();
        }
    }

    /// <summary>
    /// Unlike the clip previews, the sprite is applied even when the getter returns null.
    /// </summary>
    public void PreviewBackgroundColor()
    {
        Sprite newValue = musicLineEffectsUI.GetBackground();
        previewTextAnim.Play();
        backgroundColor.sprite = newValue;
    }

    /// <summary>
    /// A null clip leaves the component's current clip and playback untouched, although the preview
    /// text still replays.
    /// </summary>
    public void PreviewBackgroundAnimation()
    {
        AnimationClip animationClip = musicLineEffectsUI.GetBackgroundAnimation();
        previewTextAnim.Play();
        if(animationClip != null)
        {
            colorBGAnimation.clip = animationClip;
            colorBGAnimation.Play();
        }
    }

    /// <summary>
    /// Same guard as the colour background: without a selected clip, backgroundAnim keeps what it
    /// had.
    /// </summary>
    public void PreviewWhiteBackgroundAnimation()
    {
        AnimationClip animationClip = musicLineEffectsUI.GetWhiteBackgroundAnimation();
        previewTextAnim.Play();
        if (animationClip != null)
        {
            backgroundAnim.clip = animationClip;
            backgroundAnim.Play();
        }
    }

    /// <summary>
    /// Playing here restarts cameraAnim with the selected clip, even if a named camera clip from a
    /// playAnim handler was running.
    /// </summary>
    public void PreviewCameraAnimation()
    {
        AnimationClip animationClip = musicLineEffectsUI.GetCameraAnimation();
        previewTextAnim.Play();
        if (animationClip != null)
        {
            cameraAnim.clip = animationClip;
            cameraAnim.Play();
        }
    }

    /// <summary>
    /// Top and bottom spike previews share the same pattern: read, replay text, then assign and
    /// play only a non-null clip.
    /// </summary>
    public void PreviewTopSpikeRowAnimation()
    {
        AnimationClip animationClip = musicLineEffectsUI.GetTopSpikesAnimation();
        previewTextAnim.Play();
        if (animationClip != null)
        {
            upperSpikesAnim.clip = animationClip;
            upperSpikesAnim.Play();
        }
    }

    public void PreviewBottomSpikeRowAnimation()
    {
        AnimationClip animationClip = musicLineEffectsUI.GetBottomSpikesAnimation();
        previewTextAnim.Play();
        if (animationClip != null)
        {
            bottomSpikesAnim.clip = animationClip;
            bottomSpikesAnim.Play();
        }
    }

    /// <summary>
    /// This is the only Preview method that does not replay previewTextAnim.
    /// </summary>
    public void PreviewParticleColor()
    {
        Color newValue = musicLineEffectsUI.GetParticleColor();
        particleColor00.color = newValue;
    }
}
