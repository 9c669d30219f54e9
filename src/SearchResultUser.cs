/*
 * Shows one user row in a search list. SetResultData fills the text fields from the account's
 * named fields and sets the equipped character, board and jetpack icons plus their outline
 * sprites. OpenMiniProfile then fills and shows the shared mini profile for that account. Awake
 * caches the outline and color lookup components, so it must run before SetResultData.
 */
using UnityEngine;
using UnityEngine.UI;

public class SearchResultUser : MonoBehaviour
{
    private AS_AccountInfo accountInfo;
    [SerializeField] private Text usernameText;
    [SerializeField] private Text expText;
    [SerializeField] private Text secretKeyText;
    [SerializeField] private Text demonKeyText;
    [SerializeField] private Text trophiesText;
    [SerializeField] private Text featuresText;
    [SerializeField] private Image characterIcon;
    [SerializeField] private Image boardIcon;
    [SerializeField] private Image jetpackIcon;
    [SerializeField] private Image characterOutline;
    [SerializeField] private Image jetpackOutline;
    [SerializeField] private Image boardOutline;

    private GameObject miniProfile;

    private CustomizeCharacterPref characterOutlinePref;
    private CustomizeCharacterBoardPref boardOutlinePref;
    private CustomizeCharacterJetpackPref jetpackOutlinePref;

    private OutlineColorImageNumber outlineColorPref;

    private void Awake()
    {
        outlineColorPref = GetComponent<OutlineColorImageNumber>();
        characterOutlinePref = characterOutline.GetComponent<CustomizeCharacterPref>();
        boardOutlinePref = boardOutline.GetComponent<CustomizeCharacterBoardPref>();
        jetpackOutlinePref = jetpackOutline.GetComponent<CustomizeCharacterJetpackPref>();
    }

    public void SetResultData(AS_AccountInfo account, Sprite character, Sprite board, Sprite jetpack, GameObject miniProfile)
    {
        accountInfo = account;

        // Each value is read by field name from the account record and shown as text without
        // formatting.
        usernameText.text = AS_MySQLFieldMethods.GetFieldValue(account, "Username");
        expText.text = AS_MySQLFieldMethods.GetFieldValue(account, "EXP");
        secretKeyText.text = AS_MySQLFieldMethods.GetFieldValue(account, "SecretKeys");
        demonKeyText.text = AS_MySQLFieldMethods.GetFieldValue(account, "DemonKeys");
        trophiesText.text = AS_MySQLFieldMethods.GetFieldValue(account, "TrophiesObtained");
        featuresText.text = AS_MySQLFieldMethods.GetFieldValue(account, "LevelsFeatured");

        this.miniProfile = miniProfile;

        characterIcon.overrideSprite = character;
        boardIcon.overrideSprite = board;
        jetpackIcon.overrideSprite = jetpack;

        // Outline sprites are looked up from the account's saved choices rather than passed in
        // like the icons above.
        characterOutline.overrideSprite = characterOutlinePref.GetCharacter(accountInfo.customInfo.characterChoice);
        boardOutline.overrideSprite = boardOutlinePref.GetBoard(accountInfo.customInfo.boardChoice);
        jetpackOutline.overrideSprite = jetpackOutlinePref.GetJetpack(accountInfo.customInfo.jetpackChoice);

        // One color, chosen by outlineColorChoice, is applied to all three outlines.
        Color color = outlineColorPref.GetColor(accountInfo.customInfo.outlineColorChoice);
        jetpackOutline.color = color;
        boardOutline.color = color;
        characterOutline.color = color;
    }

    /// <summary>
    /// Uses the account and mini profile stored by the last SetResultData call. The profile is
    /// filled before it is activated, so it never shows stale fields.
    /// </summary>
    public void OpenMiniProfile()
    {
        miniProfile.GetComponent<MiniProfile>().FillInProfileFields(accountInfo);
        miniProfile.SetActive(true);
    }
}
