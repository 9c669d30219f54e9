/*
 * Sets the caption `txt` to one fixed unlock goal, in the language whose index is saved in
 * PlayerPrefs under the key "English". Each public method owns one goal. Customize86 is a count of
 * 90 characters. Levels 12 to 14 each have five goals: beating practice, completing the level,
 * completing it on a set attempt, collecting the secret key and collecting the demon key. Level 15
 * has waves 5, 10 and 15 plus both keys. Every method runs the same chain of ten equality tests
 * against indices 0 to 9 and writes one string literal. The methods share only `txt` and the saved
 * index, so they can be called in any order, and the last call decides what is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UnlockNumber : MonoBehaviour
{
    /// <summary>
    /// Shows the goal of gathering 90 characters. The chain reads the index from PlayerPrefs again
    /// at each test instead of once. With a saved value of 3 it makes four reads (0, 1, 2, then 3)
    /// before writing the Italian line. The result equals a single read, because nothing in the
    /// chain changes the saved value.
    /// </summary>
    public void Customize86()
    {

        // PlayerPrefs.GetInt returns 0 when the key was never saved, so a fresh install lands in
        // this first branch and gets the English text. The test is exact equality, with no
        // clamping or range check.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            // The 90 is part of the literal in every language, not taken from a setting, so a new
            // target count means editing all ten strings.
            txt.text = "Collect 90 Characters";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Obtener 90 caracteres";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Obtenez 90 caractères";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Ottenere 90 caratteri";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter 90 caracteres";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Mbledh 90 Karaktere";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta 90 Personajes";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Собрать 90 Персонажей";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "캐릭터 90개 모으기";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Index 9 is the last branch, and the chain has no else. A saved value such as 10 or
            // -1 matches nothing, so `txt.text` keeps whatever it showed before this call rather
            // than being cleared or reset to English.
            txt.text = "获取90 图标";
        }
    }


    /// <summary>
    /// Shows the goal of beating practice mode on level 12. The level number is typed into each of
    /// the ten literals rather than inserted at runtime, so moving this goal to another level means
    /// changing ten strings.
    /// </summary>
    public void Customize89()
    {

        // The order of the branches only changes how many reads happen. The indices are distinct,
        // so any order would pick the same string for a given saved value.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Beat Practice for Level 12";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 12 en Practica";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Pratique Battue pour le Niveau 12";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 12 in Modalità Pratica";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Prática para Nível 12";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo Praktikën për Levelin 12";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa la Práctica en el Nivel 12";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 12 в Режиме Практики";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 12 연습모드로 클리어하기";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡12完成练习";
        }
    }


    /// <summary>
    /// Shows the plain completion goal for level 12. The literals at indices 1 and 6 are identical,
    /// and each index still maps to exactly one branch, so the duplication does not affect which
    /// branch runs.
    /// </summary>
    public void Customize90()
    {

        // A call writes `txt.text` at most once, so calling this again with the same saved index
        // leaves the same caption.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 12";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 12";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Niveau 12 Accomplis";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 12";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 12";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo levelin 12";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 12";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 12";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 12 클리어";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "完成关卡12";
        }
    }


    /// <summary>
    /// Shows the attempt-based goal for level 12. The 5 is fixed inside each literal, as digits in
    /// most languages and as a word in the index 6 text, so nothing here follows a changing attempt
    /// limit.
    /// </summary>
    public void Customize91()
    {

        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 12 on 5th Attempt";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 12 en el 5º Intento";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Battre Niveau 12 à la 5e Tentative";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 12 al 5 ° Tentativo";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            // The literal ends in a space, which becomes part of the caption. The index 4 strings
            // of Customize96 and Customize101 end the same way.
            txt.text = "Completado Nível 12 ligar 5 ª Tentativa ";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Perfundo Levelin 12 në më Pak se 5 Mundësi";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 12 en Menos de Cinco Intentos";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Полный 12 - го уровня менее чем за 5 попыток";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "다섯번 이하의 시도로 레벨 12 클리어";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在5尝试下完成关卡12";
        }
    }


    /// <summary>
    /// Shows the secret-key goal for level 12. Like every method here it only writes text. It
    /// neither checks nor stores whether the goal is met, so the caption is the same before and
    /// after the goal is reached.
    /// </summary>
    public void Customize92()
    {

        // A language change takes effect only on the next call. Saving a new index to PlayerPrefs
        // does not update a caption that is already shown.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Secret Key on Level 12";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Secreta en el Nivel 12";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 12";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 12";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 12";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 12";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 12";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 12";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 12의 비밀 키 수집";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡12获取秘密钥匙";
        }
    }

    /// <summary>
    /// Shows the demon-key goal for level 12, the counterpart of Customize92. Several languages
    /// keep the English word Demon inside their text. A rename therefore has to check each of the
    /// ten literals rather than only the English one.
    /// </summary>
    public void Customize93()
    {

        // Only the saved integer matters here. The key name is fixed as the text "English", and
        // the branches treat its value as an index from 0 to 9, not as a yes or no flag.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Demon Secret Key on Level 12";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 12";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 12";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 12";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 12";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 12";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 12";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 12";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 12에서 비밀의 악마 키를 수집하십시오";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡12获取个恶魔钥匙";
        }
    }


    /// <summary>
    /// Starts the level 13 set. Customize94 to Customize98 repeat the texts of Customize89 to
    /// Customize93 with 13 in place of 12, and Customize99 to Customize103 do the same for level
    /// 14. A wording change made to one level has to be copied to the other two by hand.
    /// </summary>
    public void Customize94()
    {

        // Same ten-way chain as Customize89, and likewise an unknown index leaves the earlier
        // caption in place.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Beat Practice for Level 13";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 13 en Practica";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Pratique Battue pour le Niveau 13";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 13 in Modalità Pratica";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Prática para Nível 13";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo Praktikën për Levelin 13";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa la Práctica en el Nivel 13";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 13 в Режиме Практики";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 13 연습모드로 클리어하기";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡13完成练习";
        }
    }


    /// <summary>
    /// Shows the plain completion goal for level 13, matching Customize90 apart from the number.
    /// </summary>
    public void Customize95()
    {

        // The saved index selects one of ten branches; with index 7 the chain makes eight reads
        // before writing the Russian text.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 13";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 13";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Niveau 13 Accomplis";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 13";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 13";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo levelin 13";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 13";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 13";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 13 클리어";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "完成关卡13";
        }
    }


    /// <summary>
    /// Shows the attempt-based goal for level 13, matching Customize91 with 13 in place of 12.
    /// </summary>
    public void Customize96()
    {

        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 13 on 5th Attempt";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 13 en el 5º Intento";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Battre Niveau 13 à la 5e Tentative";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 13 al 5 ° Tentativo";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            // As in Customize91, this literal keeps a trailing space that appears in the caption.
            txt.text = "Completado Nível 13 ligar 5 ª Tentativa ";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Perfundo Levelin 13 në më Pak se 5 Mundësi";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 13 en Menos de Cinco Intentos";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Полный 13 - го уровня менее чем за 5 попыток";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "다섯번 이하의 시도로 레벨 13 클리어";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在5尝试下完成关卡13";
        }
    }


    /// <summary>
    /// Shows the secret-key goal for level 13, matching Customize92 apart from the level number.
    /// </summary>
    public void Customize97()
    {

        // A missing key still reads as 0 here, giving the English text.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Secret Key on Level 13";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Secreta en el Nivel 13";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 13";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 13";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 13";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 13";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 13";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 13";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 13의 비밀 키 수집";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡13获取秘密钥匙";
        }
    }

    /// <summary>
    /// Shows the demon-key goal for level 13, matching Customize93 apart from the level number.
    /// </summary>
    public void Customize98()
    {

        // The ten literals differ from Customize93 only in the number 13, so the two methods
        // change together.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Demon Secret Key on Level 13";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 13";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 13";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 13";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 13";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 13";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 13";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 13";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 13에서 비밀의 악마 키를 수집하십시오";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡13获取个恶魔钥匙";
        }
    }

    /// <summary>
    /// Shows the practice goal for level 14 and opens the third repeat of the five-goal pattern,
    /// which runs through Customize103.
    /// </summary>
    public void Customize99()
    {

        // The branch taken depends only on the saved index, never on which goals are already
        // unlocked.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Beat Practice for Level 14";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 14 en Practica";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Pratique Battue pour le Niveau 14";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 14 in Modalità Pratica";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Prática para Nível 14";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo Praktikën për Levelin 14";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa la Práctica en el Nivel 14";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 14 в Режиме Практики";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 14 연습모드로 클리어하기";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡14完成练习";
        }
    }


    /// <summary>
    /// Shows the plain completion goal for level 14.
    /// </summary>
    public void Customize100()
    {

        // With a saved value of 9, all ten comparisons run and the last one writes the Chinese
        // text.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 14";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 14";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Niveau 14 Accomplis";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 14";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 14";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo levelin 14";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 14";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 14";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 14 클리어";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "完成关卡14";
        }
    }


    /// <summary>
    /// Shows the attempt-based goal for level 14. The fixed 5 in each literal works as in
    /// Customize91 and Customize96.
    /// </summary>
    public void Customize101()
    {

        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 14 on 5th Attempt";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 14 en el 5º Intento";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Battre Niveau 14 à la 5e Tentative";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 14 al 5 ° Tentativo";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            // This literal also ends with a space that is shown as part of the caption.
            txt.text = "Completado Nível 14 ligar 5 ª Tentativa ";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Perfundo Levelin 14 në më Pak se 5 Mundësi";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa el Nivel 14 en Menos de Cinco Intentos";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Полный 14 - го уровня менее чем за 5 попыток";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "다섯번 이하의 시도로 레벨 14 클리어";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在5尝试下完成关卡14";
        }
    }


    /// <summary>
    /// Shows the secret-key goal for level 14, matching Customize92 and Customize97 apart from the
    /// number.
    /// </summary>
    public void Customize102()
    {

        // The chain stops at the first match, so at most one assignment runs per call.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Secret Key on Level 14";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Secreta en el Nivel 14";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 14";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 14";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 14";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 14";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 14";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 14";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 14의 비밀 키 수집";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡14获取秘密钥匙";
        }
    }

    /// <summary>
    /// Shows the demon-key goal for level 14, the last goal of the repeated level 12 to 14 pattern.
    /// </summary>
    public void Customize103()
    {

        // An index outside 0 to 9 leaves the earlier text, as in every other method of this class.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Demon Secret Key on Level 14";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 14";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 14";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 14";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 14";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 14";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 14";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 14";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 14에서 비밀의 악마 키를 수집하십시오";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡14获取个恶魔钥匙";
        }
    }


    /// <summary>
    /// Starts level 15, whose goals differ from the earlier levels. Customize104 to Customize106
    /// set wave milestones 5, 10 and 15, and Customize107 and Customize108 set the two key goals.
    /// Each literal carries both the wave and the level number.
    /// </summary>
    public void Customize104()
    {

        // Wave and level numbers are both typed into the text, so a change to either one means
        // editing all ten strings.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            // In this English text the first number is the wave and the second is the level.
            txt.text = "Achieve Wave 5 on Level 15";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Lograr Wave 5 en el Nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Atteindre Wave 5 au Niveau 15";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Raggiungere Wave 5 su Livello 15";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Alcançar a Onda 5 no Nível 15";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Arrit në Valën 5 në Levelin 15";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "completa la oleada 5 en el nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти до Волны 5 на Уровне 15";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 15 에서 웨이브5 달성";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡15获取实现波5";
        }
    }


    /// <summary>
    /// Shows the wave 10 goal on level 15. It differs from Customize104 only in the wave number
    /// inside each literal.
    /// </summary>
    public void Customize105()
    {

        // Same equality chain as the other methods, so a saved index of 4 makes five reads and
        // writes the Portuguese text.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Achieve Wave 10 on Level 15";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Lograr Wave 10 en el Nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Atteindre Wave 10 au Niveau 15";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Raggiungere Wave 10 su Livello 15";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Alcançar a Onda 10 no Nível 15";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Arrit në Valën 10 në Levelin 15";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "completa la oleada 10 en el nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти до Волны 10 на Уровне 15";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 15 에서 웨이브10 달성";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡15获取实现波10";
        }
    }


    /// <summary>
    /// Shows the wave 15 goal on level 15, where the wave and level numbers are equal. Take care
    /// when editing. In the texts for indices 0 to 7 the first 15 is the wave, as in "Achieve Wave
    /// 15 on Level 15". In the index 8 and 9 texts the level comes first.
    /// </summary>
    public void Customize106()
    {

        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Achieve Wave 15 on Level 15";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Lograr Wave 15 en el Nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Atteindre Wave 15 au Niveau 15";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Raggiungere Wave 15 su Livello 15";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Alcançar a Onda 15 no Nível 15";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Arrit në Valën 15 në Levelin 15";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "completa la oleada 15 en el nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти до Волны 15 на Уровне 15";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            // Here the first 15 belongs to the level and the second, written after the wave word,
            // is the wave.
            txt.text = "레벨 15 에서 웨이브15 달성";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // The same order as the index 8 text applies here: the first 15 is the level and the
            // final 15 is the wave.
            txt.text = "在关卡15获取实现波15";
        }
    }


    /// <summary>
    /// Shows the secret-key goal for level 15. Its literals follow Customize92 with 15 in place of
    /// 12.
    /// </summary>
    public void Customize107()
    {

        // A missing key reads as 0 and shows the English text, as in the other methods.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Secret Key on Level 15";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Secreta en el Nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 15";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 15";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 15";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 15";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 15";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 15의 비밀 키 수집";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡15获取秘密钥匙";
        }
    }

    /// <summary>
    /// Shows the demon-key goal for level 15 and is the last method of the class. Its literals
    /// follow Customize93 with 15 in place of 12.
    /// </summary>
    public void Customize108()
    {

        // Like every method here, it writes `txt.text` once for indices 0 to 9 and leaves it
        // unchanged for any other saved value.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Demon Secret Key on Level 15";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 15";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 15";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 15";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 15";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 15";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 15";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 15에서 비밀의 악마 키를 수집하십시오";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡15获取个恶魔钥匙";
        }
    }

}
