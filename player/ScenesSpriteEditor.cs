// The sprite editor's prefabs (J14): the drawing with its grid, camera, palette and picker, and the save/load and submission modals.
using System.Collections.Generic;
using GridFramework.Grids;
using UnityEngine;
using UnityEngine.UI;
using uCPf;
using static Player.Scenes;

namespace Player
{
    public static partial class Scenes
    {
        // The drawing is a 40x40 texture on a quad of 40 units, one unit a pixel; the grid sits so that the
        // centre of the quad's pixel (x, y) is grid (x - 1, y), which SpriteDrawer paints at pixel (x, y).
        public const int DrawingSize = 40;
        public const int ColorSlotCount = 8;

        static partial void RegisterSpriteEditor()
        {
            EngineHost.RegisterPrefab("charactertexturecustomize", () => SpriteEditor("charactertexturecustomize"));
            EngineHost.RegisterPrefab("charactertexturecustomizelandscape", () => SpriteEditor("charactertexturecustomizelandscape"));
            EngineHost.RegisterPrefab("SpriteEditor/SaveLoadModal", SaveLoadModal);
            EngineHost.RegisterPrefab("SpriteEditor/FileButton", FileButton);
            EngineHost.RegisterPrefab("SpriteEditor/SubmitModal", () => Obj("SubmitModal").AddComponent<SpriteSubmissionModal>().gameObject);
        }

        private static GameObject SpriteEditor(string name)
        {
            GameObject root = Obj(name);
            Labels(root, typeof(TranslateTextureEditor));
            // Undoes the menu's placement of the prefab, so the drawing lies at the world's origin, on z = 0.
            GameObject editor = Obj("Editor", root);
            editor.transform.localPosition = new Vector3(0f, -1.1f, 3.9f);
            GameObject cam = Obj("Main Camera", editor);
            cam.tag = "MainCamera";
            cam.transform.localPosition = new Vector3(DrawingSize / 2f, DrawingSize / 2f, -10f);
            // Shows the whole drawing; a power of two, so screen points reach pixel centres without round-off.
            cam.AddComponent<Camera>().orthographicSize = 32f;

            RectGrid grid = Obj("Grid", editor).AddComponent<RectGrid>();
            grid.transform.localPosition = new Vector3(1.5f, 0.5f, 0f);

            GameObject canvas = Obj("Canvas", editor);
            canvas.AddComponent<Canvas>();
            ColorPicker picker = Obj("ColorPicker", canvas).AddComponent<ColorPicker>();
            var slots = new List<Image>();
            for (int i = 0; i < ColorSlotCount; i++)
            {
                GameObject slot = Obj("ColorSlot" + i, canvas);
                slots.Add(slot.AddComponent<Image>());
                slot.AddComponent<Outline>();
            }
            CharacterNameText charName = Obj("CharacterNameText", canvas).AddComponent<CharacterNameText>();
            charName.charText = Obj("CharacterName", canvas).AddComponent<Text>();
            charName.inputField = Obj("CharacterNameInput", canvas).AddComponent<InputField>();

            GameObject drawing = Obj("Drawing", editor);
            drawing.transform.localPosition = new Vector3(DrawingSize / 2f, DrawingSize / 2f, 0f);
            drawing.transform.localScale = new Vector3(DrawingSize, DrawingSize, 1f);
            drawing.AddComponent<MeshRenderer>().material.mainTexture = new Texture2D(DrawingSize, DrawingSize);
            drawing.AddComponent<MeshCollider>();
            SpriteDrawer drawer = drawing.AddComponent<SpriteDrawer>();
            Set(drawer, "rectGrid", grid);
            Set(drawer, "screenSpaceCanvas", canvas.GetComponent<Canvas>());
            Set(drawer, "loadSaveModalPrefab", Resources.Load<GameObject>("SpriteEditor/SaveLoadModal"));
            Set(drawer, "submitModalPrefab", Resources.Load<GameObject>("SpriteEditor/SubmitModal"));
            Set(drawer, "brushRadiusText", Obj("BrushRadius", canvas).AddComponent<Text>());
            Set(drawer, "minFOV", 10f);
            Set(drawer, "maxFOV", 40f);
            Set(drawer, "colorPicker", picker);
            picker.OnChange.AddListener(drawer.SetColor);
            Set(drawer, "colorSlots", slots);
            return root;
        }

        // Children in the order SpriteSaveLoadModal looks them up: heading, scroll view's content, name field, button.
        private static GameObject SaveLoadModal()
        {
            GameObject modal = Obj("SaveLoadModal");
            SpriteSaveLoadModal saveLoad = modal.AddComponent<SpriteSaveLoadModal>();
            GameObject panel = Obj("Panel", modal);
            Obj("Heading", panel).AddComponent<Text>();
            Obj("Content", Obj("Viewport", Obj("ScrollView", panel)));
            Obj("FileName", panel).AddComponent<InputField>();
            GameObject button = Obj("SaveLoadButton", panel);
            button.AddComponent<Button>();
            Obj("Label", button).AddComponent<Text>();
            GameObject close = Obj("CloseButton", panel);
            Set(saveLoad, "closeButton", close.AddComponent<Button>());
            saveLoad.fileDisplayButtonPrefab = Resources.Load<GameObject>("SpriteEditor/FileButton");
            return modal;
        }

        private static GameObject FileButton()
        {
            GameObject file = Obj("FileButton");
            GameObject thumb = Obj("Thumbnail", file);
            thumb.AddComponent<Image>();
            thumb.AddComponent<Button>();
            Obj("Name", file).AddComponent<Text>();
            return file;
        }
    }
}
