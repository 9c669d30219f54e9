/*
 * Sets the text of the txt label to a fixed phrase, one phrase per method, picked by the integer
 * saved under the PlayerPrefs key "English". That integer selects one of ten wordings, numbered 0
 * to 9. Each public, parameterless method stands for one goal or action: finishing a level in
 * practice, finishing it, finishing it on the first attempt, collecting its secret key, reaching a
 * wave on levels 7 to 9, entering the trophy room, tweeting or subscribing. The methods share only
 * the txt field and the saved preference, so they can run in any order, and each call overwrites
 * whatever the label showed before. txt must be assigned before any of them runs, or the
 * assignment throws a NullReferenceException.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class UnlockNumber : MonoBehaviour{



	/// <summary>
	/// Reads the preference again for every comparison instead of caching it, so a stored 7 costs
	/// eight GetInt calls before the label gets the Russian wording. PlayerPrefs.GetInt returns 0
	/// for a key that was never written, so a player who never saved a choice lands in this first
	/// branch.
	/// </summary>
	public void Customize20()
	{
		// The chain has no final else. A stored value outside 0 to 9, such as -1 or 10, matches no
		// branch, and the label keeps its previous text, which may be a phrase set by a different
		// Customize method.
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Collect Secret Key on Level 4";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Encuentra la Llave Secreta en el Nivel 4";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Recueillir la Clé Secrète du Niveau 4";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Prendi la Chiave Segreta del Livello 4";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Obter a Chave Secreta no Nível 4";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Merr Çelësin në levelin 4";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Colecta la Llave Secreta en el Nivel 4";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Взять Секретный Ключ на Уровене 4";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 4의 비밀 키 수집";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡4获取秘密钥匙";
		} 
	}	


	/// <summary>
	/// Starts the run of level 5 methods, 21 to 24: practice, completion, first attempt and secret
	/// key. Customize29 to Customize32 repeat the same four goals with the level number changed to
	/// 6.
	/// </summary>
	public void Customize21()
	{
		// Trace for a stored 3: the tests against 0, 1 and 2 fail, the fourth matches, and the
		// label reads "Completa il Livello 5 in Modalità Pratica". The remaining else-if tests are
		// never evaluated.
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Beat Practice for Level 5";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Completa el Nivel 5 en Practica";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Pratique Battue pour le Niveau 5";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Completa il Livello 5 in Modalità Pratica";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Completado Prática para Nível 5";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Përfundo Praktikën për Levelin 5";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			// Indices 1 and 6 give two different Spanish sentences here, so the two slots are
			// independent strings. Changing one does not change the other.
			txt.text = "Completa la Práctica en el Nivel 5";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 5 в Режиме Практики";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 5 연습모드로 클리어하기";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡5完成练习";
		} 
	}	


	/// <summary>
	/// Shows the plain completion goal for level 5. Here indices 1 and 6 hold identical text,
	/// "Completa el Nivel 5", unlike in Customize21, so the two slots can match or differ from
	/// method to method.
	/// </summary>
	public void Customize22()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Complete Level 5";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Completa el Nivel 5";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Niveau 5 Accomplis";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Completa il Livello 5";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Completado Nível 5";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Përfundo levelin 5";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Completa el Nivel 5";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 5";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 5 클리어";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成关卡5";
		} 
	}


	/// <summary>
	/// The first-attempt goal for level 5. Apart from the level digit, the wording is identical to
	/// Customize31 in all ten branches.
	/// </summary>
	public void Customize23()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Complete Level 5 on First Attempt";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Completa el Nivel 5 en el Primer Intento";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Battre Niveau 5 à la Première Tentative";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Completa il Livello 5 al Primo Tentativo";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			// This string ends with a space, as does the index 6 string below. That space becomes
			// part of the label text, so any layout that trims or centres the text sees one extra
			// character.
			txt.text = "Completado Nível 5 ligar 1 Tentativa ";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Perfundo Levelin 5 në Mundësinë e Parë";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Completa el Nivel 5 en el Primer Intento ";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 5 с первой попытки";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "한번의 시도로 레벨 5 클리어";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在1尝试完成关卡5";
		} 
	}		


	/// <summary>
	/// The secret-key phrase appears in Customize20, 24, 32, 36 and 40, and only the level digit
	/// changes between them. There is no shared template, so rewording the goal means editing all
	/// five methods branch by branch.
	/// </summary>
	public void Customize24()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Collect Secret Key on Level 5";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Encuentra la Llave Secreta en el Nivel 5";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Recueillir la Clé Secrète du Niveau 5";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Prendi la Chiave Segreta del Livello 5";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Obter a Chave Secreta no Nível 5";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Merr Çelësin në levelin 5";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Colecta la Llave Secreta en el Nivel 5";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Взять Секретный Ключ на Уровене 5";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 5의 비밀 키 수집";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡5获取秘密钥匙";
		} 
	}	


	/// <summary>
	/// Unlike the level goals, this phrase names no level or wave. The method only writes the label
	/// and does nothing else with the service it names, so any action tied to subscribing happens
	/// outside it.
	/// </summary>
	public void Customize25()
	{
		// With the key unset, GetInt's default of 0 selects "Subscribe on YouTube". Index 5 shows
		// the shorter "Subscribe YouTube".
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Subscribe on YouTube";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Suscribete en YouTube";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Abonner sur YouTube";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Iscriviti su YouTube";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Subscrever YouTube";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Subscribe YouTube";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Suscribete en YouTube";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "подписаться на YouTube";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "YouTube에 구독하십시오.";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "订阅Youtube";
		} 
	}
		

	/// <summary>
	/// Every index describes entering the trophy room. Unlocking is decided
	/// elsewhere, and this method only changes the displayed wording.
	/// </summary>
	public void Customize27()
	{
		// Trace for a stored 9: nine comparisons fail, and the tenth sets the label to "进入奖杯室".
		// With the key never written, the default 0 gives "Enter Trophy Room".
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Enter Trophy Room";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Entra en la Sala de Trofeos";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Entrer dans la Salle des Trophées";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Entra nella Stanza dei Trofei";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Introduzir Sala de Troféus";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Hyr në dhomën e Trofeve";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Entra en La Sala de Trofeos";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Войти в Комнату Трофеев";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "트로피 룸에 입장하다";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "进入奖杯室";
		} 
	}	
		

	/// <summary>
	/// Sets only the wording of a tweet-related goal. Nothing here posts anything or checks whether
	/// a tweet was made.
	/// </summary>
	public void Customize28()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Tweet at End of Level";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Tweet al Final de Nivel";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Tweet à la Fin du Niveau";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Tweet la Fine del Livello";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Tweet no Final do Nível";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Tweet në fund të Levelit";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Twittea al Final del Nivel";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			// At index 7 the service is named in Latin letters inside an otherwise Cyrillic
			// sentence. The label's font therefore needs both scripts to show it whole.
			txt.text = "Поделиться в Twitter Конце Уровня";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨의 끝에서 트윗";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡结束发个推文";
		} 
	}	


	/// <summary>
	/// Mirrors Customize21 with 6 in place of 5 in every branch. Customize21 is the matching level
	/// 5 method to edit when a phrase changes.
	/// </summary>
	public void Customize29()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Beat Practice for Level 6";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Completa el Nivel 6 en Practica";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Pratique Battue pour le Niveau 6";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Completa il Livello 6 in Modalità Pratica";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Completado Prática para Nível 6";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Përfundo Praktikën për Levelin 6";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Completa la Práctica en el Nivel 6";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 6 в Режиме Практики";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 6 연습모드로 클리어하기";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡6完成练习";
		} 
	}	


	/// <summary>
	/// Completion goal for level 6. As in Customize22, indices 1 and 6 produce the same text,
	/// "Completa el Nivel 6".
	/// </summary>
	public void Customize30()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Complete Level 6";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Completa el Nivel 6";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Niveau 6 Accomplis";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Completa il Livello 6";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Completado Nível 6";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Përfundo levelin 6";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Completa el Nivel 6";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 6";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 6 클리어";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成关卡6";
		} 
	}	


	/// <summary>
	/// First-attempt goal for level 6. It keeps the same two trailing spaces as Customize23, in the
	/// index 4 and index 6 strings.
	/// </summary>
	public void Customize31()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Complete Level 6 on First Attempt";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Completa el Nivel 6 en el Primer Intento";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Battre Niveau 6 à la Première Tentative";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Completa il Livello 6 al Primo Tentativo";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			// Trailing space included in the displayed text, the same as the index 4 string of
			// Customize23.
			txt.text = "Completado Nível 6 ligar 1 Tentativa ";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Perfundo Levelin 6 në Mundësinë e Parë";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Completa el Nivel 6 en el Primer Intento ";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 6 с первой попытки";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "한번의 시도로 레벨 6 클리어";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在1尝试完成关卡6";
		} 
	}		


	/// <summary>
	/// Secret-key goal for level 6. A stored 8 sets "레벨 6의 비밀 키 수집", and a value above 9 leaves the
	/// label untouched.
	/// </summary>
	public void Customize32()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Collect Secret Key on Level 6";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Encuentra la Llave Secreta en el Nivel 6";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Recueillir la Clé Secrète du Niveau 6";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Prendi la Chiave Segreta del Livello 6";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Obter a Chave Secreta no Nível 6";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Merr Çelësin në levelin 6";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Colecta la Llave Secreta en el Nivel 6";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Взять Секретный Ключ на Уровене 6";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 6의 비밀 키 수집";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡6获取秘密钥匙";
		} 
	}	


	/// <summary>
	/// Starts the wave goals. Customize33 to 35 cover waves 5, 10 and 15 on level 7, and
	/// Customize36 covers the level 7 key. Customize37 to 40 repeat that pattern for level 8, and
	/// Customize41 and 42 cover waves 5 and 10 on level 9.
	/// </summary>
	public void Customize33()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Achieve Wave 5 on Level 7";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Lograr Wave 5 en el Nivel 7";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Atteindre Wave 5 au Niveau 7";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Raggiungere Wave 5 su Livello 7";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Alcançar a Onda 5 no Nível 7";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Arrit në Valën 5 në Levelin 7";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			// Index 6 begins with a lowercase letter and uses "oleada". Index 1 keeps the word
			// "Wave" untranslated. The two strings are shown exactly as written.
			txt.text = "completa la oleada 5 en el nivel 7";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти до Волны 5 на Уровне 7";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 7 에서 웨이브5 달성";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡7获取实现波5";
		} 
	}	


	/// <summary>
	/// Wave 10 on level 7. Only the wave number differs from Customize33, in every one of the ten
	/// branches.
	/// </summary>
	public void Customize34()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Achieve Wave 10 on Level 7";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Lograr Wave 10 en el Nivel 7";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Atteindre Wave 10 au Niveau 7";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Raggiungere Wave 10 su Livello 7";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Alcançar a Onda 10 no Nível 7";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Arrit në Valën 10 në Levelin 7";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "completa la oleada 10 en el nivel 7";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти до Волны 10 на Уровне 7";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 7 에서 웨이브10 달성";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡7获取实现波10";
		} 
	}	



	/// <summary>
	/// Wave 15 on level 7, the highest wave goal written for this level. A stored 4 sets "Alcançar
	/// a Onda 15 no Nível 7".
	/// </summary>
	public void Customize35()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Achieve Wave 15 on Level 7";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Lograr Wave 15 en el Nivel 7";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Atteindre Wave 15 au Niveau 7";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Raggiungere Wave 15 su Livello 7";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Alcançar a Onda 15 no Nível 7";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Arrit në Valën 15 në Levelin 7";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "completa la oleada 15 en el nivel 7";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти до Волны 15 на Уровне 7";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 7 에서 웨이브15 달성";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡7获取实现波15";
		} 
	}	


	/// <summary>
	/// Secret-key goal for level 7. It follows the wave goals, where the earlier levels instead
	/// follow practice, completion and first-attempt goals.
	/// </summary>
	public void Customize36()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Collect Secret Key on Level 7";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Encuentra la Llave Secreta en el Nivel 7";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Recueillir la Clé Secrète du Niveau 7";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Prendi la Chiave Segreta del Livello 7";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Obter a Chave Secreta no Nível 7";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Merr Çelësin në levelin 7";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Colecta la Llave Secreta en el Nivel 7";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Взять Секретный Ключ на Уровене 7";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 7의 비밀 키 수집";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡7获取秘密钥匙";
		} 
	}	


	/// <summary>
	/// Wave 5 on level 8, the level 8 counterpart of Customize33. The level digit appears once in
	/// every string, including the Korean and Chinese ones.
	/// </summary>
	public void Customize37()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Achieve Wave 5 on Level 8";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Lograr Wave 5 en el Nivel 8";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Atteindre Wave 5 au Niveau 8";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Raggiungere Wave 5 su Livello 8";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Alcançar a Onda 5 no Nível 8";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Arrit në Valën 5 në Levelin 8";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "completa la oleada 5 en el nivel 8";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти до Волны 5 на Уровне 8";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 8 에서 웨이브5 달성";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡8获取实现波5";
		} 
	}	

	/// <summary>
	/// Wave 10 on level 8. A stored 2 passes two failed comparisons and sets "Atteindre Wave 10 au
	/// Niveau 8".
	/// </summary>
	public void Customize38()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Achieve Wave 10 on Level 8";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Lograr Wave 10 en el Nivel 8";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Atteindre Wave 10 au Niveau 8";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Raggiungere Wave 10 su Livello 8";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Alcançar a Onda 10 no Nível 8";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Arrit në Valën 10 në Levelin 8";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "completa la oleada 10 en el nivel 8";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти до Волны 10 на Уровне 8";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 8 에서 웨이브10 달성";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡8获取实现波10";
		} 
	}	



	/// <summary>
	/// Wave 15 on level 8. Each branch writes a new string literal to txt.text, so the label always
	/// ends up with exactly one of these ten phrases or with its earlier text.
	/// </summary>
	public void Customize39()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Achieve Wave 15 on Level 8";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Lograr Wave 15 en el Nivel 8";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Atteindre Wave 15 au Niveau 8";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Raggiungere Wave 15 su Livello 8";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Alcançar a Onda 15 no Nível 8";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Arrit në Valën 15 në Levelin 8";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "completa la oleada 15 en el nivel 8";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти до Волны 15 на Уровне 8";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 8 에서 웨이브15 달성";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡8获取实现波15";
		} 
	}	


	/// <summary>
	/// Secret-key goal for level 8. It is the last of the key methods here, matching the pattern of
	/// Customize20, 24, 32 and 36.
	/// </summary>
	public void Customize40()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Collect Secret Key on Level 8";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Encuentra la Llave Secreta en el Nivel 8";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Recueillir la Clé Secrète du Niveau 8";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Prendi la Chiave Segreta del Livello 8";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Obter a Chave Secreta no Nível 8";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Merr Çelësin në levelin 8";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "Colecta la Llave Secreta en el Nivel 8";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Взять Секретный Ключ на Уровене 8";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 8의 비밀 키 수집";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡8获取秘密钥匙";
		} 
	}	


	/// <summary>
	/// Wave 5 on level 9. Its ten strings are those of Customize33 and Customize37 with the level
	/// digit replaced by 9.
	/// </summary>
	public void Customize41()
	{
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Achieve Wave 5 on Level 9";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Lograr Wave 5 en el Nivel 9";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Atteindre Wave 5 au Niveau 9";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Raggiungere Wave 5 su Livello 9";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Alcançar a Onda 5 no Nível 9";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Arrit në Valën 5 në Levelin 9";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "completa la oleada 5 en el nivel 9";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти до Волны 5 на Уровне 9";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 9 에서 웨이브5 달성";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡9获取实现波5";
		} 
	}	


	/// <summary>
	/// Wave 10 on level 9, the last method in this class part. A stored 5 makes six GetInt calls
	/// and sets "Arrit në Valën 10 në Levelin 9".
	/// </summary>
	public void Customize42()
	{
		// As in every method above, the first branch also covers the case where the preference was
		// never saved, because GetInt then returns 0.
		if (PlayerPrefs.GetInt("English") == 0) {
			txt.text = "Achieve Wave 10 on Level 9";
		} else if (PlayerPrefs.GetInt("English") == 1) {
			txt.text = "Lograr Wave 10 en el Nivel 9";
		} else if (PlayerPrefs.GetInt("English") == 2) {
			txt.text = "Atteindre Wave 10 au Niveau 9";
		} else if (PlayerPrefs.GetInt("English") == 3) {
			txt.text = "Raggiungere Wave 10 su Livello 9";
		} else if (PlayerPrefs.GetInt("English") == 4) {
			txt.text = "Alcançar a Onda 10 no Nível 9";
		} else if (PlayerPrefs.GetInt("English") == 5) {
			txt.text = "Arrit në Valën 10 në Levelin 9";
		} else if (PlayerPrefs.GetInt("English") == 6) {
			txt.text = "completa la oleada 10 en el nivel 9";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти до Волны 10 на Уровне 9";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 9 에서 웨이브10 달성";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡9获取实现波10";
		} 
	}

}
