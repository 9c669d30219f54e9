/*
 * Lets a user paint onto a copy of the mesh's texture with a pencil, an eraser or a flood fill,
 * chosen by colorInput. Awake copies the texture, restores the colour slots from PlayerPrefs and
 * wires the zoom buttons. Each Update then routes mouse input to DrawListener for pencil and
 * eraser, or to PaintBucketListener for fill. Both paths write into DrawingTexture, which the
 * mesh, the preview image and the save, load and submit modals all share. colorToUse is the one
 * colour they paint with, set by the slot, picker and tool methods, and the zoom buttons step the
 * main camera's orthographic size between minFOV and maxFOV.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GridFramework.Grids;
using Drawing;
using uCPf;

/// <summary>
/// Tool picked by the Activate methods; Draw and Eraser share the stroke code and differ only in
/// colorToUse.
/// </summary>
public enum ColorInput
{
    Draw,
    PaintBucket,
    Eraser
}

/// <summary>
/// Attached to the object that needs to be drawn onto
/// </summary>
public class SpriteDrawer : MonoBehaviour
{
    [SerializeField]
    private RectGrid                rectGrid;
    [SerializeField]
    private Samples                 samples;
    [SerializeField]
    private ColorInput              colorInput = ColorInput.Draw;

    [SerializeField]
    private float                   brushRadius = 1f;

    [SerializeField]
    private RawImage                spritePreview;
    [SerializeField]
    private Canvas screenSpaceCanvas;

    [SerializeField]
    private GameObject              loadSaveModalPrefab;
    [SerializeField]
    private GameObject              submitModalPrefab;
    [SerializeField]
    private Text                    brushRadiusText;

    [SerializeField]
    private Button                  ZoomInButton;
    [SerializeField]
    private Button                  ZoomOutButton;
    [SerializeField]
    private float                   minFOV, maxFOV;

    private MeshRenderer            meshRenderer;
    /// <summary>
    /// Colour every tool writes: white while erasing, otherwise the selected slot's or the picker's
    /// colour.
    /// </summary>
    private Color                   colorToUse = new Color(0f,0f,0f,1f);
    /// <summary>
    /// Colour under the last paint-bucket click; only pixels of exactly this colour are filled.
    /// </summary>
    private Color                   colorSaved;
    private float                   cameraFOV;
    /// <summary>
    /// Previous stroke point in pixel coordinates, so each frame can draw a line from it to the
    /// cursor; the paint bucket also reuses it for its seed pixel.
    /// </summary>
    private Vector2                 startPoint = Vector2.zero;

    [SerializeField]
    private ColorPicker             colorPicker;

    [SerializeField]
    private List<Image>             colorSlots;
    private Image                   currentColorSlot;
    /// <summary>
    /// Matches colorSlots by index; only the selected slot's outline is enabled.
    /// </summary>
    private List<Outline>           colorSlotOutlines;
    /// <summary>
    /// False until the first Update applies the saved slot selection.
    /// </summary>
    private bool selectedColor;


    void Awake()
    {
        selectedColor = false;
        meshRenderer = GetComponent<MeshRenderer>();

        //Generate a 'blank' drawing texture based off of the mesh renderer
        DrawingTexture =  Instantiate(meshRenderer.material.mainTexture) as Texture2D;
        // Assigning the copy back sends every later edit to DrawingTexture rather than to the
        // shared asset, and GetPixelColor then reads these same pixels.
        meshRenderer.material.mainTexture = DrawingTexture;

        //Set the sample
        Drawing.Drawing.NumSamples = samples;

        //Apply the drawing Texture to a UI element so we can see it more easily
        spritePreview.texture = DrawingTexture;

        //Add Listeners for the Buttons
        ZoomInButton.onClick.AddListener(() => { StartCoroutine(ZoomIn()); });
        ZoomOutButton.onClick.AddListener(() => { StartCoroutine(ZoomOut()); });

        // Sets the zoom buttons' interactable state to match the camera's starting size.
        ZoomButtonControls();
        brushRadiusText.text = brushRadius.ToString();

        colorSlotOutlines = new List<Outline>();
        for(int i = 0;  i < colorSlots.Count; i++)
        {
            int j = i;
            var s = colorSlots[j];
            colorSlotOutlines.Add(s.GetComponent<Outline>());
            // Each slot's colour is stored under SpriteEdColor plus its index, e.g. SpriteEdColor2
            // for the third slot, and SetColor writes the same key; a missing or empty entry
            // leaves the slot white.
            string key = string.Format("SpriteEdColor{0}", j);
            string colorString = PlayerPrefs.GetString(key);
            if(!string.IsNullOrEmpty(colorString))
            {
                s.color = ConversionUtility.NewDeserializeFromString<Color>(colorString);
            }
            else
            {
                s.color  = Color.white;
            }
        }
      }


    void Update()
    {
        // Runs once, on the first frame, after Awake has filled colorSlotOutlines; GetInt returns
        // 0 when nothing is saved, so the first slot is selected by default.
        if(!selectedColor)
        {
            selectedColor = true;
            int colorSlot = PlayerPrefs.GetInt("SpriteEdSelectedColor");
            SelectColorSlot(colorSlot);
        }
        switch(colorInput)
        {
            case ColorInput.Draw:
            case ColorInput.Eraser:
                DrawListener();
                break;
            case ColorInput.PaintBucket:
                PaintBucketListener();
                break;
        }
    }

    private void DrawListener()
    {
        //Get the current point the user clicked in the scene, convert it to grid coordinates
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 gridCoord = rectGrid.WorldToGrid(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            if(isClickOnGrid(gridCoord))
            {
                // x is shifted one pixel right and clamped to the last column; e.g. with a
                // 40-pixel-wide texture, grid x 39.5 becomes 40.5 and is clamped to 39.
                startPoint.x = gridCoord.x;
                startPoint.x++;
                startPoint.y = gridCoord.y;
                if(startPoint.x >= DrawingTexture.width) 
                { 
                    startPoint.x = DrawingTexture.width - 1;
                }
            }
        }   
        // While the button is held, each frame paints a dot at the cursor and a line from the
        // previous point, so a fast drag leaves no gaps between frames; points off the grid are
        // skipped and leave startPoint unchanged.
        if(Input.GetMouseButton(0))
        {   
            Vector3 gridCoord = rectGrid.WorldToGrid(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            if(isClickOnGrid(gridCoord))
            {
                Vector2 pixelToDraw = new Vector2();
                pixelToDraw.x = gridCoord.x;
                pixelToDraw.x++;
                pixelToDraw.y = gridCoord.y;
                if(pixelToDraw.x >= DrawingTexture.width) 
                { 
                    // Here the overflow is stepped back by one rather than clamped, so 40.5
                    // becomes 39.5.
                    pixelToDraw.x--;
                }
                
                Texture2D tex = (meshRenderer.material.mainTexture as Texture2D);
                //Draw within the boundaries of the grid. Even though we're clamping to the outer edge of the grid, we do 
                //want to avoid drawing 'off' the grid (as in, the last row of the texture)
                    Drawing.Drawing.Paint(pixelToDraw, brushRadius, colorToUse, int.MaxValue, DrawingTexture);
                    Drawing.Drawing.PaintLine(startPoint, pixelToDraw, brushRadius, colorToUse, int.MaxValue, DrawingTexture);

                    
                    // Uploads the changed pixels so the mesh and the preview show the stroke this
                    // frame.
                    tex.Apply();
                
                // The next frame's line starts where this one ended.
                startPoint = pixelToDraw;
            }
        }
    }

    private void PaintBucketListener()
    {
        RaycastHit hit;
        // A fill starts only when the click's ray hits a collider.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {

            // textureCoord is the hit's UV in the range 0 to 1, and scaling by the texture size
            // gives pixels; e.g. UV (0.5, 0.25) on a 40x40 texture is pixel (20, 10).
            startPoint = hit.textureCoord;
            //Convert it to pixel coordinates
            startPoint.x *= meshRenderer.material.mainTexture.width;
            startPoint.y *= meshRenderer.material.mainTexture.height;
            Texture2D tex = (meshRenderer.material.mainTexture as Texture2D);

            colorSaved = tex.GetPixel((int)startPoint.x, (int)startPoint.y);
            StartCoroutine(PaintBucket(colorSaved, startPoint, tex));

        }
    }
 

    /// <summary>
    /// Breadth-first flood fill: each dequeued pixel is painted colorToUse, and each of its four
    /// neighbours is queued if it is in bounds, not already queued and still exactly fillColor.
    /// Painted pixels no longer match fillColor, so they are not queued again. The fillColor !=
    /// colorToUse test stops a fill whose colour equals the target from looping forever. All the
    /// work runs before the single yield, so the fill finishes within the frame it starts.
    /// </summary>
    private IEnumerator PaintBucket(Color fillColor, Vector2 startPixel, Texture2D texture)
    {
        Queue<Vector2> pixelsToColor = new Queue<Vector2>();
        pixelsToColor.Enqueue(startPixel);
        while(pixelsToColor.Count > 0)
        {
            Vector2 pixel = pixelsToColor.Dequeue();
            texture.SetPixel((int)pixel.x, (int)pixel.y, colorToUse);
            Vector2 topPixel = new Vector2(pixel.x, pixel.y + 1);
            Vector2 bottomPixel = new Vector2(pixel.x, pixel.y - 1);
            Vector2 leftPixel = new Vector2(pixel.x - 1, pixel.y);
            Vector2 rightPixel = new Vector2(pixel.x + 1, pixel.y);
            if(!pixelsToColor.Contains(topPixel) && IsVectorValid(topPixel) && GetPixelColor(topPixel) == fillColor && fillColor != colorToUse)
            {
                pixelsToColor.Enqueue(topPixel);
            }
            if(!pixelsToColor.Contains(bottomPixel) && IsVectorValid(bottomPixel) && GetPixelColor(bottomPixel) == fillColor && fillColor != colorToUse)
            {
                pixelsToColor.Enqueue(bottomPixel);
            }
            if(!pixelsToColor.Contains(leftPixel) && IsVectorValid(leftPixel) && GetPixelColor(leftPixel) == fillColor && fillColor != colorToUse)
            {
                pixelsToColor.Enqueue(leftPixel);
            }
            if(!pixelsToColor.Contains(rightPixel) && IsVectorValid(rightPixel) && GetPixelColor(rightPixel) == fillColor && fillColor != colorToUse)
            {
                pixelsToColor.Enqueue(rightPixel);
            }
            texture.Apply();
        }
        print("End");
        yield return null;
    }

    /// <summary>
    /// Reads from the material's main texture, which Awake set to DrawingTexture, so it sees pixels
    /// the fill has already painted.
    /// </summary>
    private Color GetPixelColor(Vector2 point)
    {
        Texture2D tex = (meshRenderer.material.mainTexture as Texture2D);
        return tex.GetPixel((int)point.x, (int)point.y);
    }

    /// <summary>
    /// True when the pixel lies inside DrawingTexture, with x from 0 to width - 1 and y from 0 to
    /// height - 1.
    /// </summary>
    private bool IsVectorValid(Vector2 pixel)
    {
        if(pixel.x < 0.0f || pixel.x >= DrawingTexture.width || pixel.y < 0.0f || pixel.y >= DrawingTexture.height)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Accepts grid coordinates with x and y in [0, 40); z is ignored.
    /// </summary>
    private bool isClickOnGrid(Vector3 point)
    {
        if(point.x >= 0 && point.x < 40 && point.y >=0 && point.y < 40)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Saves the slot index for the next session, outlines only that slot, and pushes its colour to
    /// both colorToUse and the picker; UpdateUI refreshes the picker's display.
    /// </summary>
    public void SelectColorSlot(int slot)
    {
        PlayerPrefs.SetInt("SpriteEdSelectedColor", slot);
        currentColorSlot = colorSlots[slot];
        for(int i = 0; i < colorSlotOutlines.Count; i++)
        {
            colorSlotOutlines[i].enabled = (i == slot);
        }
        colorToUse = currentColorSlot.color;
        colorPicker.color = colorToUse;
        colorPicker.UpdateUI();
    }

    /// <summary>
    /// Ignored while erasing, so a change in the picker doesn't replace the eraser's white. The
    /// colour is also written to the selected slot so the palette shows the edit, and saved under
    /// that slot's key for the next session.
    /// </summary>
    public void SetColor(Color c)
    {
        if(colorInput != ColorInput.Eraser)
        {
            colorToUse = c;
            if(currentColorSlot != null)
            {
                currentColorSlot.color = colorToUse;
                // IndexOf recovers the slot's index to build the same SpriteEdColor key that Awake
                // reads.
                PlayerPrefs.SetString(string.Format("SpriteEdColor{0}", colorSlots.IndexOf(currentColorSlot)), ConversionUtility.NewSerializeToString(colorToUse));
            }
        }
    }

    public void ActivatePencil()
    {
        colorInput = ColorInput.Draw;
        // Takes the picker's colour again, replacing the white set by the eraser.
        colorToUse = colorPicker.color;
    }

    public void ActivatePaintBucket()
    {
        // colorToUse is kept, so the fill uses the last active colour, which is white if the
        // eraser was active before.
        colorInput = ColorInput.PaintBucket;
    }

    public void ActivateEraser()
    {
        colorInput = ColorInput.Eraser;
        // Erasing paints opaque white; SetColor leaves this colour untouched while the eraser is
        // active.
        colorToUse = Color.white;
    }

    public void SaveTexture()
    {
        // The modal is parented to the screen-space canvas and reset to its centre and unit scale,
        // and true selects save mode; the modal's Awake disables this component until it closes.
        GameObject save = Instantiate(loadSaveModalPrefab, screenSpaceCanvas.transform);
        save.transform.localPosition = Vector3.zero;
        save.transform.localScale = Vector3.one;
        save.GetComponent<SpriteSaveLoadModal>().Initialize(DrawingTexture, true);
    }

    public void LoadTexture()
    {
        GameObject save = Instantiate(loadSaveModalPrefab, screenSpaceCanvas.transform);
        save.transform.localPosition = Vector3.zero;
        save.transform.localScale = Vector3.one;
        // False selects load mode; the modal loads the file into DrawingTexture itself, so the
        // mesh and the preview change in place.
        save.GetComponent<SpriteSaveLoadModal>().Initialize(DrawingTexture, false);
    }

    public void SubmitTexture()
    {
        GameObject submit = Instantiate(submitModalPrefab, screenSpaceCanvas.transform);
        submit.transform.localPosition = Vector3.zero;
        submit.transform.localScale = Vector3.one;
        // Submits at once, with empty name and username strings.
        submit.GetComponent<SpriteSubmissionModal>().SubmitTexture(string.Empty, string.Empty, DrawingTexture);
    }

    public void ClearTexture()
    {
        for(int widthCoord = 0; widthCoord < DrawingTexture.width; widthCoord++)
        {
            for(int heightCoord = 0; heightCoord < DrawingTexture.height; heightCoord++)
            {
                // Color.clear is fully transparent, unlike the eraser's opaque white.
                DrawingTexture.SetPixel(widthCoord, heightCoord, Color.clear);
            }
        }
        DrawingTexture.Apply();
    }

    //For assigning to UI elements dynamically in the Editor
    public void SetBrushRadius(float radius)
    {
        brushRadius = radius;
        // Shown with one decimal, e.g. 3 as 3.0, while Awake's ToString shows the starting value 1
        // as 1.
        brushRadiusText.text = string.Format("{0:F1}",brushRadius);
    }

    /// <summary>
    /// Per-instance copy made in Awake; the modals receive this same object, so loading replaces
    /// its pixels in place.
    /// </summary>
    public Texture2D DrawingTexture { get; private set; }
    
    private IEnumerator ZoomIn()
    {
        // Both buttons are disabled first, and ZoomButtonControls then re-enables them to suit the
        // new size.
        ZoomInButton.interactable = false;
        ZoomOutButton.interactable = false;
        
        float startTime = Time.time;
        float oldZoom = Camera.main.orthographicSize;
        float newZoom = Camera.main.orthographicSize;

        // Steps the orthographic size down by one, clamped to minFOV; e.g. 5.5 with minFOV 5
        // becomes 5, which then disables zoom-in.
        newZoom--;

        if(newZoom < minFOV)
        {
            newZoom = minFOV;
        }

        Camera.main.orthographicSize = newZoom;
        ZoomButtonControls();
        yield return null;
    }

    private IEnumerator ZoomOut()
    {
        ZoomInButton.interactable = false;
        ZoomOutButton.interactable = false;

        float startTime = Time.time;
        float oldZoom = Camera.main.orthographicSize;
        float newZoom = Camera.main.orthographicSize;

        // Steps up by one, clamped to maxFOV.
        newZoom++;

        if(newZoom > maxFOV)
        {
            newZoom = maxFOV;
        }
        
        Camera.main.orthographicSize = newZoom;
        
        ZoomButtonControls();
        yield return null;
    }

    /// <summary>
    /// At or below minFOV only zoom-out is enabled, at or above maxFOV only zoom-in, and between
    /// the two both are enabled.
    /// </summary>
    private void ZoomButtonControls()
    {
        if(Camera.main.orthographicSize <= minFOV)
        {
            ZoomInButton.interactable = false;
            ZoomOutButton.interactable = true;
            return;
        }
        else if(Camera.main.orthographicSize >= maxFOV)
        {
            ZoomInButton.interactable = true;
            ZoomOutButton.interactable = false;
            return;
        }
        ZoomInButton.interactable = true;
        ZoomOutButton.interactable = true;
    }

}
