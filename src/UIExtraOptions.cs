/*
 * Runs the Extra Options scene. Start copies the current settings from UIEditorMode into the
 * widgets, the fields and the static modeInt, groundNumber and backgroundNumber. Button and picker
 * callbacks change only this menu's state. SaveChanges stores the decoration colors in
 * PlayerPrefs, pushes every choice back to UIEditorMode, lets LevelManager process them and
 * unloads the scene, while CloseMenu only unloads it.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using uCPf;

public class UIExtraOptions : MonoBehaviour
{
	[Tooltip("Drop down list to be populated with music")]
	[SerializeField]
	private float leftSlotOffset;

	[Tooltip("Drop down list to be populated with music")]
	[SerializeField]
	private float rightSlotOffset;

	[Tooltip("Drop down list to be populated with music")]
	[SerializeField]
	private List<Toggle> colorToggles;
	/// <summary>
	/// Source and destination of every setting; Start finds it through LevelManager's UI
	/// controller.
	/// </summary>
	private UIEditorMode editorModeUI;
	/// <summary>
	/// List returned by UIEditorMode. SaveChanges overwrites its entries from the slot images.
	/// </summary>
	private List<Color> decorationColors;
	private class ColorSlot
	{
		public Image slot { get; set; }
		public Vector3 pointerPosition { get; set; }
		public Vector3 sliderPosition { get; set; }
	}

	[Tooltip("Options for background color")]
	[SerializeField]
	private GameObject decorationColorContainer;

	/// <summary>
	/// The slot image the picker is editing. It stays null until DisplayColorPicker picks a slot,
	/// and while it is null ChangeColor ignores the picker.
	/// </summary>
	private Image currentDecorationColor;
	private Vector3 offscreenColorPickerPos;
	private bool showingColorPicker;

	

	[Tooltip("Options for background color")]
	[SerializeField]
	private ColorPicker colorPicker;

	[Tooltip("Options for background color")]
	[SerializeField]
	private ColorInputField redInputField;
	[Tooltip("Options for background color")]
	[SerializeField]
	private ColorInputField blueInputField;
	[Tooltip("Options for background color")]
	[SerializeField]
	private ColorInputField greenInputField;
	[Tooltip("Options for background color")]
	[SerializeField]
	private GameObject colorPointer;
	
	
	[Tooltip("Options for background color")]
	[SerializeField]
	private BGColorOrganizer bgColorOrganizer;
	private List<string> backgroundNames;
	private List<Sprite> backgrounds;


	
	[Tooltip("Options for background color")]
	[SerializeField]
	private SpikesColorOrganizer spikesColorOrganizer;
	[Tooltip("Options for background color")]
	[SerializeField]
	private Dropdown spikeRowColorSelector;
	private List<string> spikeDesignNames;
	private List<SpikeRowDesignPairs> spikeDesigns;

	[Tooltip("Drop down list to be populated with music")]
	[SerializeField]
	private GradationRect testRect;

	private int currentColorIndex;
	private SpikeRowDesignPairs spikeRowDesignPair;
	/// <summary>
	/// Index of the spike row preview child now shown, kept so that the next choice can hide it.
	/// </summary>
	private int currentSpikeRowIndex;

	[SerializeField]
	private GameObject spikeRowDesignPreview;
	[SerializeField]
	private Toggle endLevelAfterLineToggle;
	private bool endLevelAfterLine;

	public Animation changeCharAnim;
	public Image groundImage;
	/// <summary>
	/// Static like backgroundNumber and modeInt, so these values are shared by every instance and
	/// outlive this scene. SaveChanges reads them from here.
	/// </summary>
	public static int groundNumber = 0;
	public Sprite[] groundImgs;

	public Animation changeCharAnim2;
	public Image backgroundImage;
	public static int backgroundNumber;
	public Sprite[] backgroundImgs;
	public static int modeInt;
	public Image shine;

	void Start()
	{
		CustomLevel activeLevel = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel();

		editorModeUI = ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIEditorMode>();
		this.decorationColors = this.editorModeUI.GetDecorationColors();

		this.backgroundNames = bgColorOrganizer.GetNames().ToList();
		this.backgrounds = bgColorOrganizer.GetBackgrounds().ToList();

		this.spikeDesignNames = spikesColorOrganizer.GetNames().ToList();
		this.spikeDesigns = spikesColorOrganizer.GetDesigns().ToList();

		this.PopulateSpikesDesignLists();
		
		colorPicker.OnChange.AddListener((Color color) => {
			this.ChangeColor(color);
		});
	
		offscreenColorPickerPos = colorPicker.transform.position;
		showingColorPicker = false;

		// Child i of the container shows color i, so the container needs at least as many children
		// as there are decoration colors.
		for(int i = 0; i < decorationColors.Count; i++)
		{
			decorationColorContainer.transform.GetChild(i).gameObject.GetComponent<Image>().color = decorationColors[i];
		} 

		colorToggles[editorModeUI.GetCurrentColorIndex()].isOn = true;

		this.spikeRowDesignPair = editorModeUI.GetSpikeRowDesignPair();
 
		// When no design is stored yet, the first design becomes the default and is written back
		// at once.
		if (spikeRowDesignPair == null)
		{
			this.spikeRowDesignPair = spikeDesigns[0];
			editorModeUI.SetSpikeRowDesignPair(spikeRowDesignPair);
		}

		// The dropdown index also picks the preview child to show, so the preview's children must
		// follow the organizer's design order.
		spikeRowColorSelector.value = spikesColorOrganizer.GetIndexOfDesignPair(spikeRowDesignPair);
		currentSpikeRowIndex = spikeRowColorSelector.value;
		spikeRowDesignPreview.transform.GetChild(currentSpikeRowIndex).gameObject.SetActive(true);



		modeInt = editorModeUI.GetVehicleChoice();

		// Replays the saved vehicle through its ModeChange method so that the shine marker moves
		// to it. A value outside 0 to 5 leaves the marker where it is.
		if (modeInt == 0)
		{
			this.ModeChangeBoard();
		} 
		else if (modeInt == 1)
		{
			this.ModeChangeBoardX2();
		} 
		else if (modeInt == 2)
		{
			this.ModeChangeJetpack();
		}
		else if (modeInt == 3)
		{
			this.ModeChangeJetpackX2();
		}
		else if (modeInt == 4)
		{
			this.ModeChangeSpaceship();
		}
		else if (modeInt == 5)
		{
			this.ModeChangeFlyingcar();
		}


		groundNumber = editorModeUI.GetGroundChoice();
		this.ChangeGround();

		backgroundNumber = editorModeUI.GetWhiteBackgroundDesignChoice();
		this.ChangeBackground();

		endLevelAfterLine = editorModeUI.GetEndLevelAfterLineFlag();
		endLevelAfterLineToggle.isOn = endLevelAfterLine;
	}

	public void LeftButtonGround()
	{
		// Wraps from 4 to 0: 4 - 5 = -1, and the increment then gives 0.
		if(groundNumber == 4)
		{
			groundNumber = groundNumber - 5;
		}
		groundNumber++;
		changeCharAnim.Play("ScaleCharAnim");
		ChangeGround();
	}

	public void RightButtonGround()
	{
		// Wraps from 0 to 4: 0 + 5 = 5, and the decrement then gives 4.
		if(groundNumber == 0)
		{
			groundNumber = groundNumber + 5;
		}
		groundNumber--;
		changeCharAnim.Play("ScaleCharAnim");
		ChangeGround();
	}

	public void ChangeGround()
	{
		// Clamps rather than wraps, and writes the clamped value back into the static. For
		// example, a saved 7 with 5 ground images becomes 4.
		if(groundNumber < 0)
		{
			groundNumber = 0;
		}
		if(groundNumber >= groundImgs.Length)
		{
			groundNumber = groundImgs.Length - 1;
		}
		groundImage.sprite = groundImgs[groundNumber];
	}

	public void LeftButtonBackground()
	{
		// Wraps from 9 to 0 in the same way as the ground buttons; the right button wraps from 0
		// to 9.
		if(backgroundNumber == 9)
		{
			backgroundNumber = backgroundNumber - 10;
		}
		backgroundNumber++;
		changeCharAnim.Play("ScaleCharAnim");
		ChangeBackground();
	}

	public void RightButtonBackground()
	{
		if(backgroundNumber == 0)
		{
			backgroundNumber = backgroundNumber + 10;
		}
		backgroundNumber--;
		changeCharAnim.Play("ScaleCharAnim");
		ChangeBackground();
	}

	public void ChangeBackground()
	{
		// Clamps into the sprite array so the static stays a valid index. For example, 9 with 6
		// sprites becomes 5.
		if(backgroundNumber < 0)
		{
			backgroundNumber = 0;
		}
		if(backgroundNumber >= backgroundImgs.Length)
		{
			backgroundNumber = backgroundImgs.Length - 1;
		}
		backgroundImage.sprite = backgroundImgs[backgroundNumber];
	}

	private void PopulateSpikesDesignLists()
	{
		//Clear all previous options from the dropdown menu 
		spikeRowColorSelector.ClearOptions();

		//Create a list that will populate the dropdown list with options
		List < Dropdown.OptionData > options = new List<Dropdown.OptionData>();

		//Add top spike row designs
		for(int i = 0; i < spikeDesigns.Count; i++)
		{
			// Names are paired with designs by position, so names needs at least as many entries
			// as designs.
			options.Add(new Dropdown.OptionData(spikeDesignNames[i]));
		} 

		//Add the names to it
		spikeRowColorSelector.AddOptions(options);
	}

	public void DisplayColorPicker(int index)
	{
		//Get the image component of the color that the user has selected
		currentDecorationColor = decorationColorContainer.transform.GetChild(index).gameObject.GetComponent<Image>();

		//Get information that will help the color picker display the current color of the selected image
		colorPicker.transform.localPosition = new Vector2(currentDecorationColor.transform.localPosition.x, -262f);
		// The color is set before UpdateUI so that the picker's controls show the slot's current
		// color.
		colorPicker.color = currentDecorationColor.color;

		colorPicker.UpdateUI();

	}

	public void HideColorPicker()
	{
		colorPicker.transform.position = offscreenColorPickerPos;
	}

	private void ChangeColor(Color newColor)
	{
		if(this.currentDecorationColor != null)
		{
			this.currentDecorationColor.color = newColor;
		}
	}

	public void ChooseRepresentativeColor(int index)
	{
		this.currentColorIndex = index;
	}

	public void ChooseSpikeRowColor()
	{
		// Hides the previous preview before the index changes; otherwise it would stay visible
		// beside the new one.
		this.spikeRowDesignPreview.transform.GetChild(currentSpikeRowIndex).gameObject.SetActive(false);

		this.currentSpikeRowIndex = spikeRowColorSelector.value;
		this.spikeRowDesignPair = spikeDesigns[currentSpikeRowIndex];

		this.spikeRowDesignPreview.transform.GetChild(currentSpikeRowIndex).gameObject.SetActive(true);
	}

	public void SaveChanges()
	{
		for(int i = 0; i < decorationColors.Count; i++)
		{
			decorationColors[i] = decorationColorContainer.transform.GetChild(i).gameObject.GetComponent<Image>().color;

			Color c = decorationColors[i];
			int index = i;
			// Stored as r|g|b with alpha dropped, in floats formatted with the current culture.
			// For example, slot 2 holding red gives key ColorSlot2 and value 1|0|0.
			string color = string.Format("{0}|{1}|{2}", c.r, c.g, c.b);
			string colorSlot = string.Format("ColorSlot{0}", index);
			PlayerPrefs.SetString(colorSlot, color);
		} 
		
		// All choices go back to UIEditorMode before ProcessExtraOptionSelection is called, and
		// the scene closes last.
		this.editorModeUI.SetCurrentColorIndex(this.currentColorIndex);
		this.editorModeUI.SetSpikeRowDesignPair(this.spikeRowDesignPair);
		this.editorModeUI.SetVehicleChoice(UIExtraOptions.modeInt);
		this.editorModeUI.SetGroundChoice(UIExtraOptions.groundNumber);
		this.editorModeUI.SetWhiteBackgroundDesignChoice(UIExtraOptions.backgroundNumber);
		this.editorModeUI.SetEndLevelAfterLineFlag(endLevelAfterLineToggle.isOn);

		ManagerBehaviour<LevelManager>.Instance.ProcessExtraOptionSelection();

		this.CloseMenu();
	}
		
	public void CloseMenu()
	{
		colorPicker.OnChange.RemoveAllListeners();
		SceneManager.UnloadScene("Extra Options");
	}

	/// <summary>
	/// The six ModeChange methods move the shine marker to a fixed x, 65 units apart from -169 to
	/// 156, and store the matching modeInt from 0 to 5.
	/// </summary>
	public void ModeChangeBoard()
	{
		shine.GetComponent<RectTransform>().localPosition = new Vector3(-169, 0, 0);
		modeInt = 0;
	}

	public void ModeChangeBoardX2()
	{
		shine.GetComponent<RectTransform>().localPosition = new Vector3(-104, 0, 0);
		modeInt = 1;
	}
 
	public void ModeChangeJetpack()
	{
		shine.GetComponent<RectTransform>().localPosition = new Vector3(-39, 0, 0);
		modeInt = 2;
	}

	public void ModeChangeJetpackX2()
	{
		shine.GetComponent<RectTransform>().localPosition = new Vector3(26, 0, 0);
		modeInt = 3;
	}

	public void ModeChangeSpaceship()
	{
		shine.GetComponent<RectTransform>().localPosition = new Vector3(91, 0, 0);
		modeInt = 4;
	}

	public void ModeChangeFlyingcar()
	{
		shine.GetComponent<RectTransform>().localPosition = new Vector3(156, 0, 0);
		modeInt = 5;
	}
}
