/*
 * Checks a display name against a long profanity pattern. When the name passes, it saves the name
 * to PlayerPrefs under PlayersName and logs it. The result goes into the static canUseName flag
 * and an English message in txt. Nothing else is notified.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class UIController2 : MonoBehaviour
{
    [SerializeField]
    private string playerName;
    public InputField mainInputField;

    private List<string> badwords;

    public Text txt;
    /// <summary>
    /// Static, so every UIController2 instance reads and writes the same flag.
    /// </summary>
    public static bool canUseName = false;

    void Start()
    {
        // Limits typed names to 15 characters, the longest string the check below receives from
        // this field.
        mainInputField.characterLimit = 15;
    }


    /// <summary>
    /// Lowercases the input, then tests an unanchored alternation. A listed term anywhere in the
    /// name matches, including inside a longer word, and phrases containing spaces match only with
    /// those exact spaces. Null input throws at ToLower.
    /// </summary>
    public bool HasBadWords(string inputWords)
    {

        string lower = inputWords.ToLower();
        // The pattern is compiled anew on every call.
        var regex = new System.Text.RegularExpressions.Regex(@"(2g1c|2 girls 1 cup|acrotomophilia|alabama hot pocket|alaskan pipeline|anal|anilingus|anus|apeshit|arsehole|ass|asshole|assmunch|auto erotic|autoerotic|babeland|baby batter|baby juice|ball gag|ball gravy|ball kicking|ball licking|ball sack|ball sucking|bangbros|bareback|barely legal|barenaked|bastard|bastardo|bastinado|bbw|bdsm|beaner|beaners|beaver cleaver|beaver lips|bestiality|big black|big breasts|big knockers|big tits|bimbos|birdlock|bitch|bitches|black cock|blonde action|blonde on blonde action|blowjob|blow job|blow your load|blue waffle|blumpkin|bollocks|bondage|boner|boob|boobs|booty call|brown showers|brunette action|bukkake|bulldyke|bullet vibe|bullshit|bung hole|bunghole|busty|butt|buttcheeks|butthole|camel toe|camgirl|camslut|camwhore|carpet muncher|carpetmuncher|chocolate rosebuds|circlejerk|cleveland steamer|clit|clitoris|clover clamps|clusterfuck|cock|cocks|coprolagnia|coprophilia|cornhole|coon|coons|creampie|cum|cumming|cunnilingus|cunt|darkie|date rape|daterape|deep throat|deepthroat|dendrophilia|dick|dildo|dingleberry|dingleberries|dirty pillows|dirty sanchez|doggie style|doggiestyle|doggy style|doggystyle|dog style|dolcett|domination|dominatrix|dommes|donkey punch|double dong|double penetration|dp action|dry hump|dvda|eat my ass|ecchi|ejaculation|erotic|erotism|escort|eunuch|faggot|fecal|felch|fellatio|feltch|female squirting|femdom|figging|fingerbang|fingering|fisting|foot fetish|footjob|frotting|fuck|fuck buttons|fuckin|fucking|fucktards|fudge packer|fudgepacker|futanari|gang bang|gay sex|genitals|giant cock|girl on|girl on top|girls gone wild|goatcx|goatse|god damn|gokkun|golden shower|goodpoop|goo girl|goregasm|grope|group sex|g - spot|guro|hand job|handjob|hard core|hardcore|hentai|homoerotic|honkey|hooker|hot carl|hot chick|how to kill|how to murder|huge fat|humping|incest|intercourse|jack off|jail bait|jailbait|jelly donut|jerk off|jigaboo|jiggaboo|jiggerboo|jizz|juggs|kike|kinbaku|kinkster|kinky|knobbing|leather restraint|leather straight jacket|lemon party|lolita|lovemaking|make me come|male squirting|masturbate|menage a trois|milf|missionary position|motherfucker|mound of venus|mr hands|muff diver|muffdiving|nambla|nawashi|negro|neonazi|nigga|nigger|nig nog|nimphomania|nipple|nipples|nsfw images|nude|nudity|nympho|nymphomania|octopussy|omorashi|one cup two girls|one guy one jar|orgasm|orgy|paedophile|paki|panties|panty|pedobear|pedophile|pegging|penis|phone sex|piece of shit|pissing|piss pig|pisspig|playboy|pleasure chest|pole smoker|ponyplay|poof|poon|poontang|punany|poop chute|poopchute|porn|porno|pornography|prince albert piercing|pthc|pubes|pussy|queaf|queef|quim|raghead|raging boner|rape|raping|rapist|rectum|reverse cowgirl|rimjob|rimming|rosy palm|rosy palm and her 5 sisters|rusty trombone|sadism|santorum|scat|schlong|scissoring|semen|sex|sexo|sexy|shaved beaver|shaved pussy|shemale|shibari|shit|shitblimp|shitty|shota|shrimping|skeet|slanteye|slut|s & m|smut|snatch|snowballing|sodomize|sodomy|spic|splooge|splooge moose|spooge|spread legs|spunk|strap on|strapon|strappado|strip club|style doggy|suck|sucks|suicide girls|sultry women|swastika|swinger|tainted love|taste my|tea bagging|threesome|throating|tied up|tight white|tit|tits|titties|titty|tongue in a|topless|tosser|towelhead|tranny|tribadism|tub girl|tubgirl|tushy|twat|twink|twinkie|two girls one cup|undressing|upskirt|urethra play|urophilia|vagina|venus mound|vibrator|violet wand|vorarephilia|voyeur|vulva|wank|wetback|wet dream|white power|wrapping men|wrinkled starfish|xx|xxx|yaoi|yellow showers|yiffy|zoophilia|belrovo|tits|fag)");

        return regex.IsMatch(lower);

    }

    public void SetPlayerName(string value)
    {
        // The value is not checked for empty first. An empty string matches no alternative, so it
        // is accepted and saved as an empty name.
        bool hasBadWords = false;
        hasBadWords = HasBadWords(value);

        if (hasBadWords)
        {
            // A rejected name leaves playerName and the PlayersName preference at their last
            // accepted values.
            canUseName = false;
            txt.text = "Name unacceptable!";
            txt.color = Color.red;

        }
        else
        {
            // The text colour is not set here, so after a rejection the success message stays red.
            txt.text = "Cool name!";
            canUseName = true;
            playerName = value;

            // The save happens on every accepted value, so the stored name follows each accepted
            // edit, not only a final submit.
            PlayerPrefs.SetString("PlayersName", playerName);


            // Logs the accepted name to the Unity console.
            Debug.Log(playerName);

        }




    }



}
