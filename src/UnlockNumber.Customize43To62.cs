/*
 * Sets the text of the field txt to the description of one numbered unlock, in one of ten
 * languages. Every method reads the integer saved under the PlayerPrefs key "English" and compares
 * it with 0 through 9 in a row of separate if statements, and the one branch that matches writes
 * its string into txt.text. The methods share no state besides txt and that saved integer, so they
 * can run in any order, and whichever runs last decides what txt shows. A key that was never saved
 * reads as 0 and gives the English text, while a saved value outside 0 to 9 matches no branch and
 * leaves txt unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UnlockNumber : MonoBehaviour {

    /// <summary>
    /// Text for reaching wave 15 on level 9. The tests are separate ifs rather than else-if, so
    /// PlayerPrefs.GetInt runs ten times per call, but the saved value stays the same between them,
    /// so at most one branch fires. Example: a saved 2 fails the tests against 0 and 1, writes the
    /// French line, then fails 3 through 9, leaving the French text in place.
    /// </summary>
    public void Customize43()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Index 0 is also what PlayerPrefs.GetInt returns when "English" has no saved value,
            // so a player who never saved a choice sees this English line.
            txt.text = "Achieve Wave 15 on Level 9";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Lograr Wave 15 en el Nivel 9";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Atteindre Wave 15 au Niveau 9";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Raggiungere Wave 15 su Livello 9";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Alcançar a Onda 15 no Nível 9";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Arrit në Valën 15 në Levelin 9";
        }
        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 is labelled as a second Spanish entry, so two saved values both produce
            // Spanish, each with its own wording; here index 6 says "oleada" where index 1 keeps
            // "Wave".
            txt.text = "completa la oleada 15 en el nivel 9";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти до Волны 15 на Уровне 9";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            // In the Korean text the level number comes before the wave number, the reverse of the
            // English order, so editing either number means finding it at a different place in
            // this string.
            txt.text = "레벨 9 에서 웨이브15 달성";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            // This is the last test; a saved value above 9 or below 0 fails it and every test
            // before it, so nothing is written and txt keeps whatever an earlier call put there.
            txt.text = "在关卡9获取实现波15";
        }



    }

    /// <summary>
    /// Text for collecting the secret key on level 9. The same wording returns for level 10 in
    /// Customize49 and level 11 in Customize53, with only the number changed, so a change to one
    /// language's phrasing has to be repeated in all three to keep them matching.
    /// </summary>
    public void Customize44()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Collect Secret Key on Level 9";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            // Spanish index 1 here uses "Encuentra" while index 6 uses "Colecta", so the two
            // Spanish choices show different verbs for the same goal.
            txt.text = "Encuentra la Llave Secreta en el Nivel 9";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 9";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 9";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 9";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 9";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 9";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 9";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 9의 비밀 키 수집";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            // As in the other Chinese strings, the level number sits between characters with no
            // spaces around it.
            txt.text = "在关卡9获取秘密钥匙";
        }



    }

    /// <summary>
    /// Text for opening the Lenny box. Every language's string ends in the same face built from
    /// literal Unicode characters, several of them combining marks, copied unchanged into all ten
    /// branches, so editing it in one branch leaves the other nine as they were.
    /// </summary>
    public void Customize45()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // The face follows the words after a single space; the Korean branch below puts no
            // space before it.
            txt.text = "Open Lenny Box ( ͡° ͜ʖ ͡° )";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Abre una Caja de Lenny ( ͡° ͜ʖ ͡° )";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Ouvrir la Boîte de Lenny ( ͡° ͜ʖ ͡° )";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Apri il distributore Lenny ( ͡° ͜ʖ ͡° )";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Lenny Caixa ( ͡° ͜ʖ ͡° )";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Kuti e Hapur Lenny ( ͡° ͜ʖ ͡° )";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Abrir Caja Lenny ( ͡° ͜ʖ ͡° )";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Открыть окно Ленни ( ͡° ͜ʖ ͡° )";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "Lenny 상자 열기( ͡° ͜ʖ ͡° )";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "打开珍妮盒 ( ͡° ͜ʖ ͡° )";
        }



    }

    /// <summary>
    /// Text for reaching wave 5 on level 10. Customize46, Customize47 and Customize48 form a series
    /// for waves 5, 10 and 15 on level 10, and the only difference between them in every language
    /// is the wave number.
    /// </summary>
    public void Customize46()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // The wave number appears once in each string, so changing it here changes only this
            // line.
            txt.text = "Achieve Wave 5 on Level 10";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Lograr Wave 5 en el Nivel 10";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Atteindre Wave 5 au Niveau 10";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Raggiungere Wave 5 su Livello 10";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Alcançar a Onda 5 no Nível 10";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Arrit në Valën 5 në Levelin 10";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "completa la oleada 5 en el nivel 10";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти до Волны 5 на Уровне 10";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            // The Korean text names level 10 first and then wave 5, so the two numbers are in the
            // opposite order from the English.
            txt.text = "레벨 10 에서 웨이브5 달성";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡10获取实现波5";
        }



    }

    /// <summary>
    /// Text for reaching wave 10 on level 10, the middle of the series begun by Customize46; a
    /// saved value of 4 writes the Portuguese line, which uses "Onda" for wave.
    /// </summary>
    public void Customize47()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Here both the wave and the level are 10, so a search for the number finds two places
            // in this string.
            txt.text = "Achieve Wave 10 on Level 10";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Lograr Wave 10 en el Nivel 10";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Atteindre Wave 10 au Niveau 10";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Raggiungere Wave 10 su Livello 10";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Alcançar a Onda 10 no Nível 10";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Arrit në Valën 10 në Levelin 10";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "completa la oleada 10 en el nivel 10";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти до Волны 10 на Уровне 10";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 10 에서 웨이브10 달성";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡10获取实现波10";
        }



    }

    /// <summary>
    /// Text for reaching wave 15 on level 10. Every string matches Customize43 except that the
    /// level number is 10 instead of 9.
    /// </summary>
    public void Customize48()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Only the level number separates this line from the English text of Customize43.
            txt.text = "Achieve Wave 15 on Level 10";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Lograr Wave 15 en el Nivel 10";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Atteindre Wave 15 au Niveau 10";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Raggiungere Wave 15 su Livello 10";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Alcançar a Onda 15 no Nível 10";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Arrit në Valën 15 në Levelin 10";
        }
        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "completa la oleada 15 en el nivel 10";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти до Волны 15 на Уровне 10";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 10 에서 웨이브15 달성";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            // The Chinese text puts the level number right after the word for level and the wave
            // number at the end, with no spaces.
            txt.text = "在关卡10获取实现波15";
        }



    }

    /// <summary>
    /// Text for collecting the secret key on level 10, the second of the three plain secret key
    /// goals; as with the rest, a saved value of 7 writes the Russian line.
    /// </summary>
    public void Customize49()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Matches the English line of Customize44 with the level changed from 9 to 10.
            txt.text = "Collect Secret Key on Level 10";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Secreta en el Nivel 10";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 10";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 10";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 10";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 10";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 10";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 10";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 10의 비밀 키 수집";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡10获取秘密钥匙";
        }



    }
    /// <summary>
    /// Text for beating practice mode on level 11. Unlike the wave goals, this one names only a
    /// level, so each string holds a single number to change.
    /// </summary>
    public void Customize50()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // English line for index 0, also shown when no value was ever saved under "English".
            txt.text = "Beat Practice for Level 11";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 11 en Practica";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Pratique Battue pour le Niveau 11";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 11 in Modalità Pratica";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Prática para Nível 11";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo Praktikën për Levelin 11";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Completa la Práctica en el Nivel 11";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 11 в Режиме Практики";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            // The Korean text places the level number at the start, ahead of the words for
            // practice mode.
            txt.text = "레벨 11 연습모드로 클리어하기";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡11完成练习";
        }



    }
    /// <summary>
    /// Text for completing level 11, the shortest goal here; each string names only the level.
    /// </summary>
    public void Customize51()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Complete Level 11";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 11";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Niveau 11 Accomplis";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 11";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 11";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përfundo levelin 11";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 writes the same string as index 1 for this goal, so both Spanish choices
            // look alike here.
            txt.text = "Completa el Nivel 11";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Пройти Уровень 11";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 11 클리어";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "完成关卡11";
        }



    }
    /// <summary>
    /// Text for completing level 11 on the fifth attempt. The attempt count is written as the
    /// numeral 5 in most branches, but index 6 spells it out as a word, so changing the count means
    /// editing words as well as digits.
    /// </summary>
    public void Customize52()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Two numbers sit in this string, the level 11 and the attempt 5, so editing one must
            // leave the other intact.
            txt.text = "Complete Level 11 on 5th Attempt";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Completa el Nivel 11 en el 5º Intento";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Battre Niveau 11 à la 5e Tentative";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Completa il Livello 11 al 5 ° Tentativo";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Completado Nível 11 ligar 5 ª Tentativa ";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Perfundo Levelin 11 në më Pak se 5 Mundësi";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            // This Spanish branch spells the count as "Cinco" rather than the digit used by index
            // 1.
            txt.text = "Completa el Nivel 11 en Menos de Cinco Intentos";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Полный 11 - го уровня менее чем за 5 попыток";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "다섯번 이하의 시도로 레벨 11 클리어";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在5尝试下完成关卡11";
        }



    }
    /// <summary>
    /// Text for collecting the secret key on level 11, last of the three plain secret key goals
    /// shared with Customize44 and Customize49.
    /// </summary>
    public void Customize53()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Differs from the level 10 line only in the final number.
            txt.text = "Collect Secret Key on Level 11";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Secreta en el Nivel 11";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Secrète du Niveau 11";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Segreta del Livello 11";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Chave Secreta no Nível 11";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin në levelin 11";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Secreta en el Nivel 11";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Секретный Ключ на Уровене 11";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 11의 비밀 키 수집";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡11获取秘密钥匙";
        }



    }
    /// <summary>
    /// Text for collecting the demon secret key on level 1. Customize54 through Customize62 form
    /// one series in which the level equals the method number minus 53: Customize54 gives level 1
    /// and Customize62 gives level 9.
    /// </summary>
    public void Customize54()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Only the last number in the string changes across the demon key series.
            txt.text = "Collect Demon Secret Key on Level 1";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 1";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 1";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 1";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 1";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 1";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 1";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 1";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 1에서 비밀의 악마 키를 수집하십시오";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            // In the Chinese demon key text the level number comes right after the word for level,
            // before the words for the key.
            txt.text = "在关卡1获取个恶魔钥匙";
        }



    }
    /// <summary>
    /// Demon secret key on level 2, following the rule of the series: 55 minus 53 gives 2.
    /// </summary>
    public void Customize55()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Same wording as Customize54 with the number 2.
            txt.text = "Collect Demon Secret Key on Level 2";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 2";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 2";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 2";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 2";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 2";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 2";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 2";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 2에서 비밀의 악마 키를 수집하십시오";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡2获取个恶魔钥匙";
        }



    }
    /// <summary>
    /// Demon secret key on level 3, since 56 minus 53 is 3; the branches match Customize54 in every
    /// language except that number.
    /// </summary>
    public void Customize56()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Level 3 version of the shared demon key wording.
            txt.text = "Collect Demon Secret Key on Level 3";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 3";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 3";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 3";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 3";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 3";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 3";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 3";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 3에서 비밀의 악마 키를 수집하십시오";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡3获取个恶魔钥匙";
        }



    }
    /// <summary>
    /// Demon secret key on level 4, since 57 minus 53 is 4.
    /// </summary>
    public void Customize57()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Level 4 version of the shared demon key wording.
            txt.text = "Collect Demon Secret Key on Level 4";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 4";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 4";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 4";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 4";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 4";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 4";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 4";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 4에서 비밀의 악마 키를 수집하십시오";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡4获取个恶魔钥匙";
        }



    }
    /// <summary>
    /// Demon secret key on level 5, since 58 minus 53 is 5; a saved value of 8 writes the Korean
    /// line.
    /// </summary>
    public void Customize58()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Level 5 version of the shared demon key wording.
            txt.text = "Collect Demon Secret Key on Level 5";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 5";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 5";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 5";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 5";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 5";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 5";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 5";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 5에서 비밀의 악마 키를 수집하십시오";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡5获取个恶魔钥匙";
        }



    }
    /// <summary>
    /// Demon secret key on level 6, since 59 minus 53 is 6.
    /// </summary>
    public void Customize59()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Level 6 version of the shared demon key wording.
            txt.text = "Collect Demon Secret Key on Level 6";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 6";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 6";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 6";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 6";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 6";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 6";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 6";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 6에서 비밀의 악마 키를 수집하십시오";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡6获取个恶魔钥匙";
        }



    }
    /// <summary>
    /// Demon secret key on level 7, since 60 minus 53 is 7.
    /// </summary>
    public void Customize60()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Level 7 version of the shared demon key wording.
            txt.text = "Collect Demon Secret Key on Level 7";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 7";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 7";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 7";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 7";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 7";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 7";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 7";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 7에서 비밀의 악마 키를 수집하십시오";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡7获取个恶魔钥匙";
        }



    }
    /// <summary>
    /// Demon secret key on level 8, since 61 minus 53 is 8.
    /// </summary>
    public void Customize61()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Level 8 version of the shared demon key wording.
            txt.text = "Collect Demon Secret Key on Level 8";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 8";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 8";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 8";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 8";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 8";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 8";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 8";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 8에서 비밀의 악마 키를 수집하십시오";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "在关卡8获取个恶魔钥匙";
        }



    }
    /// <summary>
    /// Demon secret key on level 9, the end of the series, since 62 minus 53 is 9. As in every
    /// method here, a saved value outside 0 to 9 leaves txt showing whatever it held before the
    /// call.
    /// </summary>
    public void Customize62()
    {

        //English

        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Level 9 version of the shared demon key wording; the other nine branches below
            // follow the same pattern with their own number.
            txt.text = "Collect Demon Secret Key on Level 9";
        }

        //Spanish

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Encuentra la Llave Demon Secreta en el Nivel 9";
        }

        //French

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Recueillir la Clé Demon Secrète du Niveau 9";
        }

        //Italian

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prendi la Chiave Demon Segreta del Livello 9";
        }

        //Portuguese

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obter a Demônio Chave Secreta no Nível 9";
        }

        //Albanian

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Merr Çelësin Sekret Demon ne levelin 9";
        }

        //Spanish Round 2

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Colecta la Llave Demonio Secreta en el Nivel 9";
        }

        //Russian

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Взять Демонический Ключ на Уровене 9";
        }

        //Korean

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 9에서 비밀의 악마 키를 수집하십시오";
        }

        //Mandarin Chinese

        if (PlayerPrefs.GetInt("English") == 9)
        {
            // Last branch of the last method; a saved 9 writes this Chinese line, and any other
            // value leaves it unwritten.
            txt.text = "在关卡9获取个恶魔钥匙";
        }



    }


}
