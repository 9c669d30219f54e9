/*
 * Shows a modal that saves DrawingTexture as a PNG, or loads one into it, from a folder under the
 * app's persistent data path. Awake finds the heading, list, name field and action button by child
 * index, so the prefab's hierarchy must keep that order; it also disables the SpriteDrawer while
 * the modal is open. Initialize must then be called to choose save or load mode and to fill the
 * list with one thumbnail button per saved PNG. Picking a thumbnail puts its name in the field,
 * and either action or the close button ends in DestroyModal, which re-enables the drawer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class SpriteSaveLoadModal : MonoBehaviour
{
    [SerializeField]
    private Button                  closeButton;
    private string                  basePathForFiles;
    public GameObject               fileDisplayButtonPrefab;
    public Texture2D                returnedTexture;
    private Text                    heading;
    private Transform               contentObject;
    private InputField              fileName;
    private Button                  saveLoadButton;
    private SpriteDrawer            spriteDrawer;
    
    void Awake()
    {
        basePathForFiles = Application.persistentDataPath + "/Created Sprites/Main Character";
        heading = transform.GetChild(0).GetChild(0).GetComponent<Text>();
        contentObject = transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0);
        fileName = transform.GetChild(0).GetChild(2).GetComponent<InputField>();
        saveLoadButton = transform.GetChild(0).GetChild(3).GetComponent<Button>();
        closeButton.onClick.AddListener(DestroyModal);
        spriteDrawer = FindObjectOfType<SpriteDrawer>();
        if(spriteDrawer != null)
        {
            spriteDrawer.enabled = false;
        }
    }

    public void Initialize(Texture2D targetTexture, bool isSave)
    {
        returnedTexture = targetTexture;
        if(isSave)
        {
            heading.text = "Save";
            saveLoadButton.transform.GetChild(0).GetComponent<Text>().text = "Save";
            saveLoadButton.onClick.AddListener(SaveTexture);
        }
        else
        {
            heading.text = "Load";
            saveLoadButton.transform.GetChild(0).GetComponent<Text>().text = "Load";
            saveLoadButton.onClick.AddListener(LoadTexture);
        }
        GenerateThumbnails();
    }

    void SaveTexture()
    {
        byte[] bytes = returnedTexture.EncodeToPNG();
        if(!Directory.Exists(basePathForFiles))
        {
            Directory.CreateDirectory(basePathForFiles);
        }
        // An existing file with the same name is deleted and replaced; an empty name writes a file
        // called .png.
        if(File.Exists(basePathForFiles + "/" + fileName.text + ".png"))
        {
            File.Delete(basePathForFiles + "/" + fileName.text + ".png");
        }
        File.WriteAllBytes(basePathForFiles + "/" + fileName.text + ".png", bytes);
        DestroyModal();        
    }

    void LoadTexture()
    {
        if(File.Exists(basePathForFiles + "/" + fileName.text + ".png"))
        {
            byte[] bytes = File.ReadAllBytes(basePathForFiles + "/" + fileName.text + ".png");
            // LoadImage replaces the shared texture's contents and size with the PNG's, so the
            // drawer shows the result at once; a missing file closes the modal with no change.
            returnedTexture.LoadImage(bytes);
        }
        DestroyModal();    
    }

    void GenerateThumbnails()
    {
        //Check the directory for any files
        if(Directory.Exists(basePathForFiles))
        {
            //Get the info of the dir
            DirectoryInfo info = new DirectoryInfo(basePathForFiles);
            List<string> fileNames = new List<string>();

            FileInfo[] pngFiles = info.GetFiles("*.png");
            foreach(FileInfo saveFile in pngFiles)
            {
                fileNames.Add(saveFile.Name);
            }
      
            foreach(string f in fileNames)
            {
                byte[] myData = System.IO.File.ReadAllBytes(basePathForFiles + "/" + f);

                Texture2D tex = new Texture2D(returnedTexture.width, returnedTexture.height);
                tex.LoadImage(myData);
                Sprite s = Sprite.Create(tex, new Rect(Vector2.zero, new Vector2(tex.width, tex.height)), new Vector2(0.5f, 0.5f));
                GameObject go = Instantiate(fileDisplayButtonPrefab, contentObject);
                go.transform.GetChild(0).GetComponent<Image>().sprite = s;
                // The shown and entered name is the part before the first dot, e.g. cat from
                // cat.png.
                string fN = f.Split('.')[0];
                go.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(()=>{ fileName.text = fN;});
                go.transform.GetChild(1).GetComponent<Text>().text = fN;
            }
            
        }
    }

    private void DestroyModal()
    {
        // Destroy takes effect at the end of the frame, so the lines after it still run and
        // re-enable the drawer.
        Destroy(gameObject);
        if(spriteDrawer != null)
        {
            spriteDrawer.enabled = true;
        }
    }
}
