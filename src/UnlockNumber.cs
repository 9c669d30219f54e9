/*
 * Sets one Unity UI Text label to short fixed messages: a "not unlocked" notice, an empty string,
 * creator name tags, and localized prompts and level goals. Every public method writes only to
 * txt, so whichever method runs last decides what the label shows. The localized methods read the
 * integer preference stored under "English" and use it as an index from 0 to 9 to pick one of ten
 * strings. CantPlay is the only method that also starts an animation, and no method reads or
 * changes any other state on this component. Calls can come in any order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UnlockNumber : MonoBehaviour
{
    /// <summary>
    /// The label that every public method writes. If it is left unassigned, each method throws on
    /// its first access to txt.text, and CantPlay does so only after its animation has already
    /// started.
    /// </summary>
    public Text txt;
    int unlockNum;
    /// <summary>
    /// Used only by CantPlay. Calling Play() with no clip name plays the default clip set on this
    /// Animation component.
    /// </summary>
    public Animation scaleTextAnim;
    /// <summary>
    /// Starts the animation before choosing the text. Both happen in the same call, so the first
    /// animated frame already shows the new message. If the preference holds a value outside 0 to
    /// 9, the animation still plays but the label keeps its previous text.
    /// </summary>
    public void CantPlay()
    {
        scaleTextAnim.Play();

        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so before any language is
        // stored this chain picks the index-0 string. The preference is read again for each
        // comparison, so an unmatched value such as 10 costs ten reads and changes nothing. Every
        // localized method below follows this same chain.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "NOT UNLOCKED!";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "NO DESBLOQUEADO!";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Pas Déverrouillé!";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "NON SBLOCCATO!";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Não Desbloqueado!";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Ende e paluajtur";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "¡NO ESTÁ DESBLOQUEADO!";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "НЕ РАЗБЛОКИРОВАНО!";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "열리지 않음!";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "未解锁！";
        }
    }

    /// <summary>
    /// Clears the label without disabling the Text component or its GameObject, so any later method
    /// can fill it again directly.
    /// </summary>
    public void TextNothing()
    {
        txt.text = string.Empty;
    }

    public void CustomizeRemoveAds()
    {
    }

    /// <summary>
    /// This and the other YouTuber methods ignore the language preference and always write the same
    /// text. They differ only in the name they write, so the label reads the same whichever
    /// language is stored. The two-digit suffix, 01 through 36, is part of the method name only and
    /// is not used as an index anywhere in this class.
    /// </summary>
    public void CustomizeYouTuber01()
    {
        txt.text = "(YouTuber) Bersgamer";
    }

    public void CustomizeYouTuber02()
    {
        txt.text = "(YouTuber) SnyderYT";
    }

    public void CustomizeYouTuber03()
    {
        txt.text = "(YouTuber) ToshDeluxe";
    }

    public void CustomizeYouTuber04()
    {
        txt.text = "(YouTuber) AdvyStyles";
    }

    public void CustomizeYouTuber05()
    {
        txt.text = "(YouTuber) RiddleZone";
    }

    public void CustomizeYouTuber06()
    {
        txt.text = "(YouTuber) Bycraftx";
    }

    public void CustomizeYouTuber07()
    {
        txt.text = "(YouTuber) LufeGamer";
    }

    public void CustomizeYouTuber08()
    {
        txt.text = "(YouTuber) Anthony96";
    }

    public void CustomizeYouTuber09()
    {
        txt.text = "(YouTuber) EricVanWildermen";
    }

    public void CustomizeYouTuber10()
    {
        txt.text = "(YouTuber) Justheen";
    }

    public void CustomizeYouTuber11()
    {
        txt.text = "(YouTuber) Riot";
    }

    public void CustomizeYouTuber12()
    {
        txt.text = "(YouTuber) MattShea";
    }

    public void CustomizeYouTuber13()
    {
        txt.text = "(YouTuber) CoryXKenshin";
    }

    public void CustomizeYouTuber14()
    {
        txt.text = "(YouTuber) Grefg";
    }

    public void CustomizeYouTuber15()
    {
        txt.text = "(YouTuber) Fernanfloo";
    }

    public void CustomizeYouTuber16()
    {
        txt.text = "(YouTuber) iTownGameplay";
    }

    public void CustomizeYouTuber17()
    {
        txt.text = "(YouTuber) Markiplier";
    }

    public void CustomizeYouTuber18()
    {
        txt.text = "(YouTuber) Cinnamon Toast Ken";
    }

    public void CustomizeYouTuber19()
    {
        txt.text = "(YouTuber) Rekvi";
    }

    public void CustomizeYouTuber20()
    {
        txt.text = "(YouTuber) German Germendia";
    }

    public void CustomizeYouTuber21()
    {
        txt.text = "(YouTuber) FavijTV";
    }

    /// <summary>
    /// Like its neighbours, this is a plain assignment with no preference read, so it cannot leave
    /// the label unchanged the way the localized methods can when the stored value is out of range.
    /// </summary>
    public void CustomizeYouTuber22()
    {
        txt.text = "(YouTuber) XAM";
    }

    public void CustomizeYouTuber23()
    {
        txt.text = "(YouTuber) T3ddy";
    }

    public void CustomizeYouTuber24()
    {
        txt.text = "(YouTuber) El Rubius";
    }

    public void CustomizeYouTuber25()
    {
        txt.text = "(YouTuber) PewDiePie";
    }

    public void CustomizeYouTuber26()
    {
        txt.text = "(YouTuber) Breifr9";
    }

    public void CustomizeYouTuber27()
    {
        txt.text = "(YouTuber) ElSirKael";
    }

    public void CustomizeYouTuber28()
    {
        txt.text = "(YouTuber) Exo";
    }

    public void CustomizeYouTuber29()
    {
        txt.text = "(YouTuber) Luzugames";
    }

    public void CustomizeYouTuber30()
    {
        txt.text = "(YouTuber) Dashie";
    }

    public void CustomizeYouTuber31()
    {
        txt.text = "(YouTuber) Jacksepticeye";
    }

    public void CustomizeYouTuber32()
    {
        txt.text = "(YouTuber) AlexPain24";
    }

    public void CustomizeYouTuber33()
    {
        txt.text = "(YouTuber) KerpoDraw";
    }

    public void CustomizeYouTuber34()
    {
        txt.text = "(YouTuber) Deam147";
    }

    public void CustomizeYouTuber35()
    {
        txt.text = "(YouTuber) Stivenelvro";
    }

    public void CustomizeYouTuber36()
    {
        // Last of the 36 fixed-text methods. After it, the Customize methods switch back to the
        // ten-way language chain used by CantPlay.
        txt.text = "(YouTuber) SoulsTRK";
    }

    /// <summary>
    /// Localized prompt with the same 0 to 9 selection as CantPlay. For example, a stored value of
    /// 7 skips the first seven comparisons and writes the eighth string, while a negative value
    /// matches nothing and leaves whatever an earlier call put in the label.
    /// </summary>
    public void Customize01()
    {
        // The first comparison also catches a missing key, because the default read is 0. That
        // makes index 0 the fallback language for every localized method in this class.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Rate the Game";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Califica el Cuejo";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "évaluer le Jeu";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Vota il Gloco";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Classificar o Jogo";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Vlerëso lojën";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Califica el juego";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Оценить Игру";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "게임 평가하기";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "批评游戏";
        }
    }

    /// <summary>
    /// Same selection scheme as Customize01, with a different set of ten strings. Each branch only
    /// assigns text; none of them opens anything or changes the preference.
    /// </summary>
    public void Customize02()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Like on Facebook";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Síguenos en facebook";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Aimée sur Facebook";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Metti mi Piace su Facebook";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Como Facebook";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Like në Facebook";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Me Gusta en Facebook";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Лайкнуть в Facebook";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "페이스북 좋아요";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在Facebook上赞";
        }
    }

    /// <summary>
    /// Ten-way choice like Customize01. Because this class keeps each language's strings inline,
    /// changing one message means editing the string at the matching index in this chain only; no
    /// shared table is involved.
    /// </summary>
    public void Customize03()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Follow on Twitter";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Seguir en Twitter";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "évaluer le Jeu";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Vota il Gloco";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Segue Twitter";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Follow në Twitter";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Seguir en Twitter";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Читать в Twitter";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "트위터 팔로우";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在Twitter关注";
        }
    }

    /// <summary>
    /// Localized like the methods above. The index a string sits under has to match the index used
    /// for the same language in every other method, or the label will mix languages when the player
    /// switches between messages.
    /// </summary>
    public void Customize04()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Post Record";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Sube tu Récord";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Publiée votre Highscore";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Posta il tuo Punteggio";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Pós Registro";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Posto filmimin";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Publica el Récord";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Загрузить Запись";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "게시물 녹화";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "提交记录";
        }
    }

    /// <summary>
    /// From here through Customize19, the messages repeat a four-step cycle for each level:
    /// practice cleared, level completed, completed on the first attempt, secret key collected.
    /// Level n starts at Customize(4n+1). For example, Customize13 gives (13 − 1) / 4 = 3 with
    /// remainder 0, which is the practice message for level 3.
    /// </summary>
    public void Customize05()
    {
        // As in every localized method, only the ten listed indices change the label, so adding a
        // language means adding a branch here and in each other chain at the same index.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Beat Practice for Level 1";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 1 en Practica";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Pratique Battue pour le Niveau 1";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 1 in Modalità Pratica";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Prática para Nível 1";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo Praktikën për Levelin 1";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa la Práctica en el Nivel 1";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 1 в Режиме Практики";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 1 연습모드로 클리어하기";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡1完成练习";
        }
    }

    /// <summary>
    /// Second step of the level 1 cycle: the plain completion goal. It uses the same 0 to 9 chain,
    /// and only the level number changes in the later copies, Customize10, 14 and 18.
    /// </summary>
    public void Customize06()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 1";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 1";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Niveau 1 Accomplis";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 1";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 1";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo levelin 1";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 1";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 1";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 1 클리어";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "完成关卡1";
        }
    }

    /// <summary>
    /// Third step for level 1, the first-attempt goal. By the cycle rule, (7 − 1) / 4 = 1 with
    /// remainder 2 gives level 1, step 3. The same wording returns for levels 2 to 4 in
    /// Customize11, 15 and 19.
    /// </summary>
    public void Customize07()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 1 on First Attempt";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 1 en el Primer Intento";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Battre Niveau 1 à la Première Tentative";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 1 al Primo Tentativo";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 1 ligar 1 Tentativa ";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Perfundo Levelin 1 në Mundësinë e Parë";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 1 en el Primer Intento ";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 1 с первой попытки";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "한번의 시도로 레벨 1 클리어";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在1尝试完成关卡1";
        }
    }

    /// <summary>
    /// Fourth step for level 1, the secret-key goal. This closes the level 1 cycle, and the next
    /// method starts level 2.
    /// </summary>
    public void Customize08()
    {
        // Index 0 again serves both an explicit 0 and a key that was never stored, so new players
        // see this first string.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Secret Key on Level 1";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Secreta en el Nivel 1";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 1";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 1";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 1";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 1";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 1";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 1";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 1의 비밀 키 수집";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡1获取秘密钥匙";
        }
    }

    /// <summary>
    /// Opens the level 2 cycle. Using the rule above, 4 × 2 + 1 = 9 matches this method's suffix.
    /// The strings copy Customize05's with the level digit changed from 1 to 2.
    /// </summary>
    public void Customize09()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Beat Practice for Level 2";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 2 en Practica";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Pratique Battue pour le Niveau 2";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 2 in Modalità Pratica";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Prática para Nível 2";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo Praktikën për Levelin 2";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa la Práctica en el Nivel 2";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 2 в Режиме Практики";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 2 연습모드로 클리어하기";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡2完成练习";
        }
    }

    /// <summary>
    /// Level 2 completion goal, built the same way as Customize06. Values of the preference outside
    /// 0 to 9 leave the label showing the previous message.
    /// </summary>
    public void Customize10()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 2";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 2";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Niveau 2 Accomplis";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 2";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 2";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo levelin 2";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 2";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 2";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 2 클리어";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "完成关卡2";
        }
    }

    /// <summary>
    /// Level 2 first-attempt goal. The suffix check (11 − 1) / 4 = 2 with remainder 2 confirms it
    /// is level 2, step 3.
    /// </summary>
    public void Customize11()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 2 on First Attempt";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 2 en el Primer Intento";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Battre Niveau 2 à la Première Tentative";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 2 al Primo Tentativo";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 2 ligar 1 Tentativa ";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Perfundo Levelin 2 në Mundësinë e Parë";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 2 en el Primer Intento ";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 2 с первой попытки";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "한번의 시도로 레벨 2 클리어";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在1尝试完成关卡2";
        }
    }

    /// <summary>
    /// Level 2 secret-key goal, the last step of that level's cycle. The strings match Customize08
    /// apart from the level number.
    /// </summary>
    public void Customize12()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Secret Key on Level 2";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Secreta en el Nivel 2";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 2";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 2";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 2";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 2";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 2";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 2";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 2의 비밀 키 수집";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡2获取秘密钥匙";
        }
    }

    /// <summary>
    /// Starts the level 3 cycle at 4 × 3 + 1 = 13. The selection logic is unchanged, so only the
    /// strings carry the level number.
    /// </summary>
    public void Customize13()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Beat Practice for Level 3";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 3 en Practica";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Pratique Battue pour le Niveau 3";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 3 in Modalità Pratica";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Prática para Nível 3";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo Praktikën për Levelin 3";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa la Práctica en el Nivel 3";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 3 в Режиме Практики";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 3 연습모드로 클리어하기";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡3完成练习";
        }
    }

    /// <summary>
    /// Level 3 completion goal. As elsewhere, each comparison reads the preference again, so a
    /// value changed between two calls is picked up on the next call.
    /// </summary>
    public void Customize14()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 3";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 3";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Niveau 3 Accomplis";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 3";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 3";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo levelin 3";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 3";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 3";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 3 클리어";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "完成关卡3";
        }
    }

    /// <summary>
    /// Level 3 first-attempt goal. The check (15 − 1) / 4 = 3 with remainder 2 places it at level
    /// 3, step 3.
    /// </summary>
    public void Customize15()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 3 on First Attempt";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 3 en el Primer Intento";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Battre Niveau 3 à la Première Tentative";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 3 al Primo Tentativo";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 3 ligar 1 Tentativa ";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Perfundo Levelin 3 në Mundësinë e Parë";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 3 en el Primer Intento ";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 3 с первой попытки";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "한번의 시도로 레벨 3 클리어";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在1尝试完成关卡3";
        }
    }

    /// <summary>
    /// Level 3 secret-key goal, the fourth and final step for level 3.
    /// </summary>
    public void Customize16()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Secret Key on Level 3";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Secreta en el Nivel 3";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 3";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 3";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 3";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 3";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 3";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 3";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 3의 비밀 키 수집";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡3获取秘密钥匙";
        }
    }

    /// <summary>
    /// Starts the level 4 cycle at 4 × 4 + 1 = 17 and reuses the practice wording with the digit 4.
    /// </summary>
    public void Customize17()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Beat Practice for Level 4";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 4 en Practica";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Pratique Battue pour le Niveau 4";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 4 in Modalità Pratica";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Prática para Nível 4";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo Praktikën për Levelin 4";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa la Práctica en el Nivel 4";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 4 в Режиме Практики";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 4 연습모드로 클리어하기";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡4完成练习";
        }
    }

    /// <summary>
    /// Level 4 completion goal. Like every localized method, it writes nothing when the stored
    /// index falls outside 0 to 9.
    /// </summary>
    public void Customize18()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 4";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 4";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Niveau 4 Accomplis";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 4";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 4";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo levelin 4";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 4";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 4";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 4 클리어";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "完成关卡4";
        }
    }

    /// <summary>
    /// Level 4 first-attempt goal. The check (19 − 1) / 4 = 4 with remainder 2 gives level 4, step
    /// 3. The four-step cycle runs as far as this method.
    /// </summary>
    public void Customize19()
    {
        // Uses the same index rule as the other chains: a missing key reads as 0 and selects this
        // first string.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 4 on First Attempt";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 4 en el Primer Intento";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Battre Niveau 4 à la Première Tentative";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 4 al Primo Tentativo";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 4 ligar 1 Tentativa ";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Perfundo Levelin 4 në Mundësinë e Parë";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 4 en el Primer Intento ";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 4 с первой попытки";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "한번의 시도로 레벨 4 클리어";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在1尝试完成关卡4";
        }
    }
}
