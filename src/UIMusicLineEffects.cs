/*
 * Runs the effects menu for the music line currently selected in the active level. It fills the
 * dropdowns from the organizers and preselects the options stored on that line. Each setting is
 * kept twice: a current* snapshot taken in Awake, and a working value that the Selected* handlers
 * change. The previewer reads the working values through the Get* methods, which return preview
 * clips for the camera and spikes. SaveChanges writes the game clips and other working values onto
 * the line and closes the menu scene, while ResetChanges copies the snapshot back and reloads the
 * preview.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class UIMusicLineEffects : MonoBehaviour
{
	[Tooltip("Options for background color")]
	[SerializeField]
	private BGColorOrganizer bgColorOrganizer;
	[Tooltip("Options for background animation")]
	[SerializeField]
	private BGAnimationOrganizer bgAnimOrganizer;
	[Tooltip("Options for camera animation")]
	[SerializeField]
	private CameraAnimationOrganizer cameraAnimOrganizer;
	[Tooltip("Options for particle color")]
	[SerializeField]
	private ParticleColorOrganizer particleColorOrganizer;
	[Tooltip("Options for camera animation")]
	[SerializeField]
	private TopSpikesAnimationOrganizer topSpikesAnimOrganizer;
	[Tooltip("Options for camera animation")]
	[SerializeField]
	private BottomSpikesAnimationOrganizer bottomSpikesAnimOrganizer;
	[Tooltip("Dropdown list to be populated with particle colors")]
	[SerializeField]
	private WhiteBGAnimOrganizer whiteBGAnimOrganizer;
	[Tooltip("Dropdown list to be populated with background colors")]
	[SerializeField]
	private Dropdown bgColorSelector;
	[Tooltip("Dropdown list to be populated with background animations")]
	[SerializeField]
	private Dropdown bgAnimationSelector;
	[Tooltip("Dropdown list to be populated with camera animations")]
	[SerializeField]
	private Dropdown cameraAnimationSelector;
	[Tooltip("Dropdown list to be populated with particle colors")]
	[SerializeField]
	private Dropdown particleColorSelector;
	[Tooltip("Dropdown list to be populated with camera animations")]
	[SerializeField]
	private Dropdown topSpikesAnimationSelector;
	[Tooltip("Dropdown list to be populated with particle colors")]
	[SerializeField]
	private Dropdown bottomSpikesAnimationSelector;
	[Tooltip("Dropdown list to be populated with particle colors")]
	[SerializeField]
	private Dropdown whiteBGAnimationSelector;
	[Tooltip("Dropdown list to be populated with particle colors")]
	[SerializeField]
	private Toggle playerStartToggle;
	[Tooltip("Dropdown list to be populated with particle colors")]
	[SerializeField]
	private Toggle slowMoToggle;
	
	/// <summary>
	/// Filled in Awake from the organizers. Each name list lines up by position with its sprite,
	/// clip or colour list, so one dropdown index selects the matching entry in all of them.
	/// </summary>
	private List<Sprite> backgrounds;
	private List<string> backgroundNames;
	private List<string> backgroundAnimNames;
	private List<AnimationClip> backgroundAnimations;
	private List<string> whiteBGAnimNames;
	private List<AnimationClip> whiteBGAnimations;
	private List<string> cameraAnimNames;
	private List<AnimationClip> cameraPreviewAnimations;
	private List<AnimationClip> cameraGameAnimations;
	private List<Sprite> particleColorPreviews;
	private List<string> colorNames;
	private List<Color> particleColors;
	private List<string> topSpikesAnimNames;
	private List<AnimationClip> topSpikesPreviewAnimations;
	private List<AnimationClip> topSpikesGameAnimations;
	private List<string> bottomSpikesAnimNames;
	private List<AnimationClip> bottomSpikesPreviewAnimations;
	private List<AnimationClip> bottomSpikesGameAnimations;
	
	private CustomLevel level;
	private MusicLine selectedLine;
	/// <summary>
	/// Treated as a one-based position in musicLines: index selectedLineID - 1 is this line, and
	/// selectedLineID - 2 is the line before it.
	/// </summary>
	private int selectedLineID;
	/// <summary>
	/// Working values, changed by the Selected* handlers and read by the Get* methods and
	/// SaveChanges.
	/// </summary>
	private Sprite background = null;
	/// <summary>
	/// The current* fields hold the line's values as loaded in Awake. ResetChanges copies them
	/// back, and SaveChanges compares against them to decide whether anything changed.
	/// </summary>
	private Sprite currentBackground;
	private AnimationClip backgroundAnimation = null;
	private AnimationClip cameraGameAnimation = null;
	private AnimationClip topSpikesGameAnimation = null;
	private AnimationClip bottomSpikesGameAnimation = null;
	private AnimationClip whiteBGAnimation = null;
	private AnimationClip currentBackgroundAnimation;
	private AnimationClip currentCameraGameAnimation;
	private AnimationClip currentTopSpikesGameAnimation;
	private AnimationClip currentBottomSpikesGameAnimation;
	private AnimationClip currentWhiteBGAnimation;
	private AnimationClip cameraPreviewAnimation;
	private AnimationClip topSpikesPreviewAnimation;
	private AnimationClip bottomSpikesPreviewAnimation;
	private AnimationClip currentCameraPreviewAnimation;
	private AnimationClip currentTopSpikesPreviewAnimation;
	private AnimationClip currentBottomSpikesPreviewAnimation;
	private Color particleColor;
	private Color currentParticleColor;
	
	/// <summary>
	/// Toggle states captured in Awake so ResetChanges can restore them and SaveChanges can detect
	/// edits.
	/// </summary>
	private bool currentStartFlag;
	private bool currentSlowMoFlag;
	
	[SerializeField]
	private PreviewMainScript effectPreviewer;
	
	private List<MusicLine> musicLines;
	/// <summary>
	/// Set in Awake from the level. On the first line, the player-start toggle locks itself once it
	/// is switched on.
	/// </summary>
	private bool isFirstMusicLine;
	private bool isLastMusicLine;
	
	/// <summary>
	/// True when the line had no background of its own when loaded. Background change detection in
	/// SaveChanges rests only on this flag and whether option 0 is selected.
	/// </summary>
	private bool currentBackgroundIsNull = false;
	
	/// <summary>
	/// Last fallback for SelectedBackground when no earlier line supplies a background.
	/// </summary>
	private Sprite editorBackground;
	
	void Awake()
	{
		// With no active level, the three fields below get null/-1 and all per-line setup further
		// down is skipped. The dropdowns are still populated.
		level = LevelManager.Instance.GetActiveCreatedLevel();
		if(level != null)
		{
			selectedLine = level.GetCurrentMusicLine();
			musicLines = level.GetMusicLines();
			selectedLineID = selectedLine.GetID();
		}
		else
		{
			selectedLine = null;
			musicLines = null;
			selectedLineID = -1;
		}
		
		// The lists must be copied before the Populate calls, which build options from them.
		backgrounds = bgColorOrganizer.GetBackgrounds().ToList();
		backgroundNames = bgColorOrganizer.GetNames().ToList();
		backgroundAnimNames = bgAnimOrganizer.GetNames().ToList();
		backgroundAnimations = bgAnimOrganizer.GetAnimations().ToList();
		whiteBGAnimNames = whiteBGAnimOrganizer.GetNames().ToList();
		whiteBGAnimations = whiteBGAnimOrganizer.GetAnimations().ToList();
		cameraAnimNames = cameraAnimOrganizer.GetNames().ToList();
		cameraPreviewAnimations = cameraAnimOrganizer.GetPreviewAnimations().ToList();
		cameraGameAnimations = cameraAnimOrganizer.GetGameAnimations().ToList();
		particleColorPreviews =  particleColorOrganizer.GetColorPreviews().ToList();
		colorNames = particleColorOrganizer.GetNames().ToList();
		particleColors =  particleColorOrganizer.GetColors().ToList();
		topSpikesAnimNames = topSpikesAnimOrganizer.GetNames().ToList();
		topSpikesPreviewAnimations = topSpikesAnimOrganizer.GetPreviewAnimations().ToList();
		topSpikesGameAnimations = topSpikesAnimOrganizer.GetGameAnimations().ToList();
		bottomSpikesAnimNames = bottomSpikesAnimOrganizer.GetNames().ToList();
		bottomSpikesPreviewAnimations = bottomSpikesAnimOrganizer.GetPreviewAnimations().ToList();
		bottomSpikesGameAnimations = bottomSpikesAnimOrganizer.GetGameAnimations().ToList();
		
		PopulateBGColorList();
		PopulateBGAnimationList();
		PopulateWhiteBGAnimationList();
		PopulateCameraAnimationList();
		PopulateParticleColorList();
		PopulateTopSpikesAnimationList();
		PopulateBottomSpikesAnimationList();
		
		if(selectedLine != null)
		{
			// Taken from the playtest controller so that an inherited background still has
			// something to show when no earlier line sets one.
			editorBackground = LevelManager.Instance.GetUIController().GetComponent<UIPlaytestMode>().GetOriginalBackgroundColor();
			
			isFirstMusicLine = level.CheckFirstMusicLine(selectedLine);
			isLastMusicLine = level.CheckLastMusicLine(selectedLine);
			playerStartToggle.isOn = selectedLine.GetPlayerStartFlag();
			// The first line always shows the toggle, but it stays clickable only while off, so
			// player start can be turned on there but not off. Other lines show the toggle unless
			// they are the last line.
			if(isFirstMusicLine)
			{
				playerStartToggle.enabled = !playerStartToggle.isOn;
				playerStartToggle.gameObject.SetActive(true);
			}
			else
			{
				playerStartToggle.enabled = true;
				playerStartToggle.gameObject.SetActive(!isLastMusicLine);
			}
			slowMoToggle.isOn = selectedLine.GetSlowMoFlag();
			
			// Each pair is initialised together: the current* copy is the snapshot, and the other
			// is the working value.
			currentBackground = background = selectedLine.GetBackground();
			currentBackgroundAnimation = backgroundAnimation = selectedLine.GetBackgroundAnimation();
			currentWhiteBGAnimation = whiteBGAnimation = selectedLine.GetWhiteBackgroundAnimation();
			currentCameraGameAnimation = cameraGameAnimation = selectedLine.GetCameraAnimation();
			currentParticleColor = particleColor = selectedLine.GetParticleColor();
			currentTopSpikesGameAnimation = topSpikesGameAnimation = selectedLine.GetTopSpikesAnimation();
			currentBottomSpikesGameAnimation = bottomSpikesGameAnimation = selectedLine.GetBottomSpikesAnimation();

			currentStartFlag = playerStartToggle.isOn;
			currentSlowMoFlag = slowMoToggle.isOn;
			
			// A null background means option 0. SelectedBackground is then called by hand to swap
			// in an inherited or editor background for previewing.
			currentBackgroundIsNull = background == null;
			bgColorSelector.value = !currentBackgroundIsNull ?
										backgrounds.IndexOf(background) : 0;
			SelectedBackground();
			// For each clip, a null stored clip selects option 0; otherwise the index is looked up
			// in the game-clip list.
			bgAnimationSelector.value = backgroundAnimation != null ?
										backgroundAnimations.IndexOf(backgroundAnimation) : 0;
			whiteBGAnimationSelector.value = whiteBGAnimation != null ?
												whiteBGAnimations.IndexOf(whiteBGAnimation) : 0;
			cameraAnimationSelector.value = cameraGameAnimation != null ?
											cameraGameAnimations.IndexOf(cameraGameAnimation) : 0;
			// Colours are structs and can never be null, so the stored colour is always looked up
			// directly.
			particleColorSelector.value = particleColors.IndexOf(particleColor);
			topSpikesAnimationSelector.value = topSpikesGameAnimation != null ?
												topSpikesGameAnimations.IndexOf(topSpikesGameAnimation) : 0;
			bottomSpikesAnimationSelector.value = bottomSpikesGameAnimation != null ?
													bottomSpikesGameAnimations.IndexOf(bottomSpikesGameAnimation) : 0;
			
			// Preview clips are taken at the same index as the game clip just selected. This
			// relies on the preview and game lists of each organizer being in the same order.
			cameraPreviewAnimation = currentCameraPreviewAnimation = cameraPreviewAnimations[cameraAnimationSelector.value];
			topSpikesPreviewAnimation = currentTopSpikesPreviewAnimation = topSpikesPreviewAnimations[topSpikesAnimationSelector.value];
			bottomSpikesPreviewAnimation = currentBottomSpikesPreviewAnimation = bottomSpikesPreviewAnimations[bottomSpikesAnimationSelector.value];
			
			// Runs only after every working value has been set, so the previewer reads a
			// consistent state.
			effectPreviewer.LoadEffects();
		}
	}
	
	/// <summary>
	/// Each option carries its background sprite as the dropdown image. The loop runs over
	/// backgrounds.Count, so backgroundNames must be at least as long.
	/// </summary>
	void PopulateBGColorList()
	{
		bgColorSelector.ClearOptions();
		List<Dropdown.OptionData> bgColor = new List<Dropdown.OptionData>();
		for(int i = 0; i < backgrounds.Count; i++)
		{
			bgColor.Add(new Dropdown.OptionData(backgroundNames[i], backgrounds[i]));
		}
		bgColorSelector.AddOptions(bgColor);
	}
	
	void PopulateBGAnimationList()
	{
		bgAnimationSelector.ClearOptions();
		List<Dropdown.OptionData> bgAnim = new List<Dropdown.OptionData>();
		for(int i = 0; i < backgroundAnimNames.Count; i++)
		{
			bgAnim.Add(new Dropdown.OptionData(backgroundAnimNames[i]));
		}
		bgAnimationSelector.AddOptions(bgAnim);
	}
	
	void PopulateWhiteBGAnimationList()
	{
		whiteBGAnimationSelector.ClearOptions();
		List<Dropdown.OptionData> whiteBGAnim = new List<Dropdown.OptionData>();
		for(int i = 0; i < whiteBGAnimNames.Count; i++)
		{
			whiteBGAnim.Add(new Dropdown.OptionData(whiteBGAnimNames[i]));
		}
		whiteBGAnimationSelector.AddOptions(whiteBGAnim);
	}
	
	void PopulateCameraAnimationList()
	{
		cameraAnimationSelector.ClearOptions();
		List<Dropdown.OptionData> camAnim = new List<Dropdown.OptionData>();
		for(int i = 0; i < cameraAnimNames.Count; i++)
		{
			camAnim.Add(new Dropdown.OptionData(cameraAnimNames[i]));
		}
		cameraAnimationSelector.AddOptions(camAnim);
	}
	
	/// <summary>
	/// Options show both a name and a preview sprite. particleColorPreviews must be at least as
	/// long as colorNames.
	/// </summary>
	void PopulateParticleColorList()
	{
		particleColorSelector.ClearOptions();
		List<Dropdown.OptionData> partColor = new List<Dropdown.OptionData>();
		for(int i = 0; i < colorNames.Count; i++)
		{
			partColor.Add(new Dropdown.OptionData(colorNames[i], particleColorPreviews[i]));
		}
		particleColorSelector.AddOptions(partColor);
	}
	
	void PopulateTopSpikesAnimationList()
	{
		topSpikesAnimationSelector.ClearOptions();
		List<Dropdown.OptionData> topSAnims = new List<Dropdown.OptionData>();
		for(int i = 0; i < topSpikesAnimNames.Count; i++)
		{
			topSAnims.Add(new Dropdown.OptionData(topSpikesAnimNames[i]));
		}
		topSpikesAnimationSelector.AddOptions(topSAnims);
	}
	
	void PopulateBottomSpikesAnimationList()
	{
		bottomSpikesAnimationSelector.ClearOptions();
		List<Dropdown.OptionData> bottomSAnims = new List<Dropdown.OptionData>();
		for(int i = 0; i < bottomSpikesAnimNames.Count; i++)
		{
			bottomSAnims.Add(new Dropdown.OptionData(bottomSpikesAnimNames[i]));
		}
		bottomSpikesAnimationSelector.AddOptions(bottomSAnims);
	}
	
	/// <summary>
	/// Resolves the working background from the dropdown. A null entry means the line inherits, so
	/// earlier lines are searched. With selectedLineID 5, for example, the loop reads
	/// musicLines[3], then [2], then [1], stopping at the first non-null background. Because the
	/// loop only runs while the index is above 0, musicLines[0] is not read. If nothing is found,
	/// the editor's original background is used.
	/// </summary>
	public void SelectedBackground()
	{
		background = backgrounds[bgColorSelector.value];
		
		if(background == null)
		{
			int currentLineID = selectedLineID - 2;
			Sprite foundBG = null;
			while(currentLineID > 0 && foundBG == null)
				foundBG = musicLines[currentLineID--].GetBackground();
			if(foundBG == null)
				foundBG = editorBackground;
			
			background = foundBG;
		}
	}
	
	/// <summary>
	/// Returns the resolved background, which may belong to an earlier line or the editor rather
	/// than the dropdown entry itself.
	/// </summary>
	public Sprite GetBackground()
	{
		return background;
	}
	
	public void SelectedBackgroundAnimation()
	{
		backgroundAnimation = bgAnimOrganizer.GetAnimation(bgAnimationSelector.value);
	}
	
	public AnimationClip GetBackgroundAnimation()
	{
		return backgroundAnimation;
	}
	
	public void SelectedWhiteBackgroundAnimation()
	{
		whiteBGAnimation = whiteBGAnimOrganizer.GetAnimation(whiteBGAnimationSelector.value);
	}
	
	public AnimationClip GetWhiteBackgroundAnimation()
	{
		return whiteBGAnimation;
	}
	
	/// <summary>
	/// Both clips are kept: the preview clip feeds GetCameraAnimation, and the game clip is what
	/// SaveChanges stores and compares.
	/// </summary>
	public void SelectedCameraAnimation()
	{
		cameraPreviewAnimation = cameraAnimOrganizer.GetAnimation(cameraAnimationSelector.value, true);
		cameraGameAnimation = cameraAnimOrganizer.GetAnimation(cameraAnimationSelector.value, false);
	}
	
	/// <summary>
	/// Returns the preview clip, not the game clip.
	/// </summary>
	public AnimationClip GetCameraAnimation()
	{
		return cameraPreviewAnimation;
	}
	
	/// <summary>
	/// A colour whose alpha and red are both zero is treated as a marker to take the colour from an
	/// earlier line. The search walks indices selectedLineID - 2 down to 1 until a colour without
	/// that marker appears. Unlike the background, there is no editor fallback: if nothing is
	/// found, the marker colour stays.
	/// </summary>
	public void SelectedParticleColor()
	{
		particleColor = particleColorOrganizer.GetColor(particleColorSelector.value);
		
		if(particleColor.a == 0.0f && particleColor.r == 0.0f)
		{
			int currentLineID = selectedLineID - 2;
			Color foundColor = particleColor;
			while(currentLineID > 0 && (foundColor.a == 0.0f && foundColor.r == 0.0f))
				foundColor = musicLines[currentLineID--].GetParticleColor();
			particleColor = foundColor;
		}
	}
	
	public Color GetParticleColor()
	{
		return particleColor;
	}
	
	/// <summary>
	/// Same preview/game split as the camera, both clips taken at the same dropdown index.
	/// </summary>
	public void SelectedTopSpikesAnimation()
	{
		topSpikesPreviewAnimation = topSpikesAnimOrganizer.GetAnimation(topSpikesAnimationSelector.value, true);
		topSpikesGameAnimation = topSpikesAnimOrganizer.GetAnimation(topSpikesAnimationSelector.value, false);
	}
	
	public AnimationClip GetTopSpikesAnimation()
	{
		return topSpikesPreviewAnimation;
	}
	
	public void SelectedBottomSpikesAnimation()
	{
		bottomSpikesPreviewAnimation = bottomSpikesAnimOrganizer.GetAnimation(bottomSpikesAnimationSelector.value, true);
		bottomSpikesGameAnimation = bottomSpikesAnimOrganizer.GetAnimation(bottomSpikesAnimationSelector.value, false);
	}
	
	public AnimationClip GetBottomSpikesAnimation()
	{
		return bottomSpikesPreviewAnimation;
	}
	
	/// <summary>
	/// Writes the toggle's state to the level rather than to the line. On the first line it
	/// re-applies the lock, so switching the toggle on disables it immediately.
	/// </summary>
	public void SetPlayerStart()
	{
		bool playerStart = playerStartToggle.isOn;
		if(isFirstMusicLine)
			playerStartToggle.enabled = !playerStartToggle.isOn;
		
		level.SetPlayerStart(playerStart);
	}
	
	/// <summary>
	/// Copies the snapshot back into the working values and moves every dropdown to match.
	/// SelectedBackground runs again so an inherited background is re-resolved, not left as the
	/// stored null.
	/// </summary>
	public void ResetChanges()
	{
		int currentBGOption = bgColorSelector.value;
		background = currentBackground;
		backgroundAnimation = currentBackgroundAnimation;
		whiteBGAnimation = currentWhiteBGAnimation;
		cameraGameAnimation = currentCameraGameAnimation;
		topSpikesGameAnimation = currentTopSpikesGameAnimation;
		bottomSpikesGameAnimation = currentBottomSpikesGameAnimation;
		particleColor = currentParticleColor;
		
		bgColorSelector.value = !currentBackgroundIsNull ?
									backgrounds.IndexOf(background) : 0;
		SelectedBackground();
		bgAnimationSelector.value = backgroundAnimation != null ?
									backgroundAnimations.IndexOf(backgroundAnimation) : 0;
		whiteBGAnimationSelector.value = whiteBGAnimation != null ?
											whiteBGAnimations.IndexOf(whiteBGAnimation) : 0;
		cameraAnimationSelector.value = cameraGameAnimation != null ?
										cameraGameAnimations.IndexOf(cameraGameAnimation) : 0;
		particleColorSelector.value = particleColors.IndexOf(particleColor);
		topSpikesAnimationSelector.value = topSpikesGameAnimation != null ?
											topSpikesGameAnimations.IndexOf(topSpikesGameAnimation) : 0;
		bottomSpikesAnimationSelector.value = bottomSpikesGameAnimation != null ?
												bottomSpikesGameAnimations.IndexOf(bottomSpikesGameAnimation) : 0;

		// Preview clips are restored from their own snapshot, since they are not derived from the
		// game clips here.
		cameraPreviewAnimation = currentCameraPreviewAnimation;
		topSpikesPreviewAnimation = currentTopSpikesPreviewAnimation;
		bottomSpikesPreviewAnimation = currentBottomSpikesPreviewAnimation;
		
		// Slow motion and player start are restored from the stored flags.
		slowMoToggle.isOn = currentSlowMoFlag;
		playerStartToggle.isOn = currentStartFlag;
		// Re-applies the first-line lock after the restored value. The level itself is not updated
		// until SaveChanges calls SetPlayerStart.
		if(isFirstMusicLine)
			playerStartToggle.enabled = !playerStartToggle.isOn;

		// Refreshes the preview so it shows the restored values.
		effectPreviewer.LoadEffects();
	}
	
	/// <summary>
	/// Computes the change flag before writing, so it compares working values against the snapshot
	/// taken in Awake. For the background, only a switch between option 0 and a non-zero option
	/// counts. Moving from one non-zero option to another does not set the flag.
	/// </summary>
	public void SaveChanges()
	{
		bool hasUnsavedChanges = false;
		if(bgColorSelector.value > 0 && currentBackgroundIsNull ||
			bgColorSelector.value == 0 && !currentBackgroundIsNull ||
			backgroundAnimation != currentBackgroundAnimation ||
			whiteBGAnimation != currentWhiteBGAnimation ||
			cameraGameAnimation != currentCameraGameAnimation ||
			particleColor != currentParticleColor ||
			topSpikesGameAnimation != currentTopSpikesGameAnimation ||
			bottomSpikesGameAnimation != currentBottomSpikesGameAnimation ||
			slowMoToggle.isOn != currentSlowMoFlag ||
			playerStartToggle.isOn != currentStartFlag)
		{
			hasUnsavedChanges = true;
		}

		// Option 0 is saved as null, so a line that inherits keeps inheriting rather than storing
		// the background resolved for preview. The particle colour, by contrast, is saved as
		// resolved and may be a colour found on an earlier line.
		musicLines[selectedLineID - 1].SetBackground(bgColorSelector.value > 0 ?
														background : null);
		musicLines[selectedLineID - 1].SetBackgroundAnimation(backgroundAnimation);
		musicLines[selectedLineID - 1].SetWhiteBackgroundAnimation(whiteBGAnimation);
		// Game clips are stored here. The preview clips never reach the line.
		musicLines[selectedLineID - 1].SetCameraAnimation(cameraGameAnimation);
		musicLines[selectedLineID - 1].SetParticleColor(particleColor);
		musicLines[selectedLineID - 1].SetTopSpikesAnimation(topSpikesGameAnimation);
		musicLines[selectedLineID - 1].SetBottomSpikesAnimation(bottomSpikesGameAnimation);
		musicLines[selectedLineID - 1].SetSlowMoFlag(slowMoToggle.isOn);

		// Player start is written to the level after the line's own settings, just before the menu
		// closes.
		SetPlayerStart();
		
		CloseMenu(hasUnsavedChanges);
	}
	
	/// <summary>
	/// Clears the level's current-line selection, unloads this menu's scene, and then passes the
	/// change flag to LevelManager. ResetChanges does not call this, so closing after a reset is
	/// left to the caller.
	/// </summary>
	public void CloseMenu(bool hasUnsavedChanges)
	{
		level.SetCurrentMusicLine(-1);
		SceneManager.UnloadScene("Music Line Effects");
		LevelManager.Instance.ProcessMusicLineEffectsMenuClose(hasUnsavedChanges);
	}
}
