/*
 * Shows a localized description for one numbered customization entry by writing a literal string
 * into the shared txt field. The language comes from the integer stored under the PlayerPrefs key
 * "English". All twenty-three methods work the same way: an if/else-if chain compares that value
 * with 0 through 9 and assigns the matching literal. They share no state besides txt and that
 * preference, so they can be called in any order, and each call simply replaces the text left by
 * the last one. Judging by the literals, values 0 to 9 give English, Spanish, French, Italian,
 * Portuguese, Albanian, a second Spanish wording, Russian, Korean and Chinese.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UnlockNumber : MonoBehaviour {

	/// <summary>
	/// Sets the text for the entry tied to the Demon Secret Key on level 10. For example, a stored
	/// value of 3 fails the checks for 0, 1 and 2 and matches the fourth branch, which gives the
	/// Italian sentence. If the key has never been saved, PlayerPrefs.GetInt returns its default of
	/// 0, so the English sentence is shown.
	/// </summary>
	public void Customize63(){ //unlock
				// Each condition calls GetInt again instead of reading the value once into a
				// local. A stored 9 is therefore read ten times before its branch runs.
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect Demon Secret Key on Level 10";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			// Values 1 and 6 both give Spanish sentences with different wording. They are separate
			// slots, so an edit to one does not carry over to the other.
			txt.text = "Encuentra la Llave Demon Secreta en el Nivel 10";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Recueillir la Clé Demon Secrète du Niveau 10";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Prendi la Chiave Demon Segreta del Livello 10";
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter a Demônio Chave Secreta no Nível 10";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Merr Çelësin Sekret Demon ne levelin 10";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta la Llave Demonio Secreta en el Nivel 10";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Взять Демонический Ключ на Уровене 10";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 10에서 비밀의 악마 키를 수집하십시오";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			// There is no final else. A stored value such as 10 or -1 matches no branch, and
			// txt.text keeps whatever an earlier call or the scene put there.
			txt.text = "在关卡10获取个恶魔钥匙";
				}
	}
	
	
	/// <summary>
	/// Same chain as Customize63, with level 11 in place of level 10 in all ten languages. The
	/// level number is part of each literal rather than inserted from a variable, so changing it
	/// means editing ten strings.
	/// </summary>
	public void Customize64(){ //unlock
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect Demon Secret Key on Level 11";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Encuentra la Llave Demon Secreta en el Nivel 11";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Recueillir la Clé Demon Secrète du Niveau 11";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Prendi la Chiave Demon Segreta del Livello 11";
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter a Demônio Chave Secreta no Nível 11";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Merr Çelësin Sekret Demon ne levelin 11";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta la Llave Demonio Secreta en el Nivel 11";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Взять Демонический Ключ на Уровене 11";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 11에서 비밀의 악마 키를 수집하십시오";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			// As in every method here, the Chinese string is the last branch, and anything beyond
			// 9 falls through with no assignment.
			txt.text = "在关卡11获取个恶魔钥匙";
				}
	}
	
	
	
	
	/// <summary>
	/// Sets the text for the entry about a Facebook share at the end of a level. Like the other
	/// methods, it only writes the label; it does no sharing and checks no unlock state.
	/// </summary>
	public void Customize65(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Facebook Share at End of Level";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Facebook al Final de Nivel";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Facebook à la Fin du Niveau";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Facebook la Fine del Livello";
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Facebook no Final do Nível";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			// The Albanian slot (value 5) uses a longer sentence than most, so the text component
			// has to have room for it.
			txt.text = "Shpërndaje në Facebook në fund të Levelit";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Comparte en Facebook al Final del Nivel";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Поделиться в Facebook в Конце Уровня";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 끝에서 Facebook에서 공유";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡结束在Facebook分享";
				}
	}
	
	
	/// <summary>
	/// First of four EXP thresholds, with Customize66 to Customize69 using 5, 10, 20 and 30. "EXP"
	/// is left untranslated in all ten strings, so only the verb and the word order differ between
	/// languages.
	/// </summary>
	public void Customize66(){
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 5 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 5 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 5 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 5 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 5 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 5 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 5 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 5 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			// In Korean the count comes first, before "EXP" and the verb, which differs from the
			// verb-first order of the European strings.
			txt.text = "5 EXP 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取5 EXP";
				}
	}
	
	
	
	/// <summary>
	/// Second EXP threshold, 10. The chain and its fall-through on unknown values match Customize66
	/// exactly; only the number inside each literal differs.
	/// </summary>
	public void Customize67(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 10 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 10 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 10 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 10 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 10 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 10 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 10 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 10 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "10 EXP 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取10 EXP";
				}
	}
	
	/// <summary>
	/// Third EXP threshold, 20. To add a language, a new else-if with the next integer would have
	/// to go into this method and into each of its siblings, because no lookup is shared between
	/// them.
	/// </summary>
	public void Customize68(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 20 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 20 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 20 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 20 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 20 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 20 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 20 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 20 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "20 EXP 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取20 EXP";
				}
	}
	
	/// <summary>
	/// Highest EXP threshold in this group, 30. A stored value of 0, or a missing key read as 0,
	/// stops at the first comparison and shows "Collect 30 EXP".
	/// </summary>
	public void Customize69(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 30 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 30 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 30 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 30 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 30 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 30 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 30 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 30 EXP";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "30 EXP 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取30 EXP";
				}
	}
	
	//Secret Keys
	
	public void Customize70(){ //unlock 
				// Starts the secret-key series: Customize70 to Customize73 ask for 2, 5, 7 and 10
				// keys. The count appears in a different place in the sentence depending on the
				// language, so changing a threshold means editing all ten literals by hand.
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 2 Secret Keys";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 2 claves secretas";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 2 clés secrètes";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 2 chiavi segrete";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 2 chaves secretas";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 2 Celës Sekret";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 2 Llave Secreta ";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			// Value 7 selects the Russian wording for this series. It is worded differently from
			// the demon-key series further down, which uses its own Russian phrase.
			txt.text = "Cобрать 2 секретных ключей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "시크릿 키 2개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取2个秘密钥匙";
				}
	}
	
	/// <summary>
	/// Secret-key threshold 5. Apart from the number, the strings are the same as in Customize70.
	/// </summary>
	public void Customize71(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 5 Secret Keys";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 5 claves secretas";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 5 clés secrètes";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 5 chiavi segrete";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 5 chaves secretas";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 5 Celës Sekret";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 5 Llave Secreta ";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Cобрать 5 секретных ключей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "시크릿 키 5개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取5个秘密钥匙";
				}
	}
	
	/// <summary>
	/// Secret-key threshold 7. For a stored value of 8, the first eight comparisons fail and the
	/// ninth assigns the Korean sentence.
	/// </summary>
	public void Customize72(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 7 Secret Keys";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 7 claves secretas";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 7 clés secrètes";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 7 chiavi segrete";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 7 chaves secretas";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 7 Celës Sekret";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 7 Llave Secreta ";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Cобрать 7 секретных ключей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "시크릿 키 7개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取7个秘密钥匙";
				}
	}
	
	/// <summary>
	/// Highest secret-key threshold, 10. The Spanish string for value 6 here has no trailing space,
	/// unlike its three siblings, so the exact text can differ between entries.
	/// </summary>
	public void Customize73(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 10 Secret Keys";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 10 claves secretas";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 10 clés secrètes";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 10 chiavi segrete";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 10 chaves secretas";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 10 Celës Sekret";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 10 Llave Secreta";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Cобрать 10 секретных ключей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "시크릿 키 10개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取10个秘密钥匙";
				}
	}
	
	
	//Demon Secret Keys
	
	public void Customize74(){ //unlock 
				// Starts the demon-key series: Customize74 to Customize77 ask for 2, 5, 7 and 10
				// demon keys, the same counts as the plain secret-key series. The wording in every
				// language adds the demon term, so the two series cannot share strings.
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 2 Secret Demon Keys";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 2 claves secretas demonio";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 2 clés secrètes de démons";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 2 chiavi demone segrete";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 2 chaves secretas demônio";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 2 Celës Demon Sekret";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 2 Llave Demonio Secreta";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 2 Демонических Ключей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "데몬 시크릿 키 2개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			// The Chinese literals in this series use different characters for the key than the
			// level-specific strings in Customize63 and Customize64. Keep this in mind when
			// matching terms across entries.
			txt.text = "收集2个秘密恶魔键";
				}
	}
	
	/// <summary>
	/// Demon-key threshold 5. Same chain, same fall-through for values outside 0 to 9.
	/// </summary>
	public void Customize75(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 5 Secret Demon Keys";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 5 claves secretas demonio";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 5 clés secrètes de démons";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 5 chiavi demone segrete";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 5 chaves secretas demônio";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 5 Celës Demon Sekret";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 5 Llave Demonio Secreta";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 5 Демонических Ключей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "데몬 시크릿 키 5개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "收集5个秘密恶魔键";
				}
	}
	
	/// <summary>
	/// Demon-key threshold 7. A value saved as 2 reaches the third comparison and assigns the
	/// French sentence.
	/// </summary>
	public void Customize76(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 7 Secret Demon Keys";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 7 claves secretas demonio";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 7 clés secrètes de démons";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 7 chiavi demone segrete";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 7 chaves secretas demônio";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 7 Celës Demon Sekret";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 7 Llave Demonio Secreta";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 7 Демонических Ключей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "데몬 시크릿 키 7개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "收集7个秘密恶魔键";
				}
	}
	
	/// <summary>
	/// Highest demon-key threshold, 10. This ends the key-related entries in this file.
	/// </summary>
	public void Customize77(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 10 Secret Demon Keys";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 10 claves secretas demonio";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 10 clés secrètes de démons";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 10 chiavi demone segrete";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 10 chaves secretas demônio";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 10 Celës Demon Sekret";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 10 Llave Demonio Secreta";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 10 Демонических Ключей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "데몬 시크릿 키 10개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "收集10个秘密恶魔键";
				}
	}
	
	
	/// <summary>
	/// Starts the character-collection series: Customize78 to Customize85 ask for 20, 35, 50, 65,
	/// 70, 75, 80 and 85 characters. The step is 15 for the first four thresholds and 5 after that.
	/// </summary>
	public void Customize78(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 20 Characters";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			// The Spanish wording for value 1 in this series differs from that for value 6, which
			// uses another noun for the characters.
			txt.text = "Obtener 20 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 20 caractères";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 20 caratteri";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 20 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 20 Karaktere";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 20 Personajes";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 20 Персонажей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "캐릭터 20개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			// The Chinese strings in this series have a space between the number and the noun,
			// unlike the Chinese literals in the EXP and key series.
			txt.text = "获取20 图标";
				}
	}
	
	/// <summary>
	/// Character threshold 35, the second step of 15 from 20.
	/// </summary>
	public void Customize79(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 35 Characters";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Obtener 35 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 35 caractères";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 35 caratteri";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 35 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 35 Karaktere";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 35 Personajes";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 35 Персонажей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "캐릭터 35개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取35 图标";
				}
	}
	
	/// <summary>
	/// Character threshold 50. Only the number inside each of the ten literals separates this
	/// method from its neighbours.
	/// </summary>
	public void Customize80(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 50 Characters";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Obtener 50 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 50 caractères";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 50 caratteri";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 50 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 50 Karaktere";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 50 Personajes";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 50 Персонажей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "캐릭터 50개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取50 图标";
				}
	}
	
	/// <summary>
	/// Character threshold 65. This is the last step of 15; the following methods go up by 5.
	/// </summary>
	public void Customize81(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 65 Characters";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Obtener 65 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 65 caractères";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 65 caratteri";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 65 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 65 Karaktere";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 65 Personajes";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 65 Персонажей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "캐릭터 65개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取65 图标";
				}
	}
	
	/// <summary>
	/// Character threshold 70, the first of the steps of 5.
	/// </summary>
	public void Customize82(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 70 Characters";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Obtener 70 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 70 caractères";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 70 caratteri";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 70 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 70 Karaktere";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 70 Personajes";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 70 Персонажей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "캐릭터 70개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取70 图标";
				}
	}
	
	/// <summary>
	/// Character threshold 75. An unmatched stored value leaves the text that was there before,
	/// which may be a label set by another Customize method.
	/// </summary>
	public void Customize83(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 75 Characters";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Obtener 75 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 75 caractères";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 75 caratteri";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 75 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 75 Karaktere";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 75 Personajes";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 75 Персонажей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "캐릭터 75개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取75 图标";
				}
	}
	
	/// <summary>
	/// Character threshold 80. Same ten-branch chain, with English for a stored 0 or a missing key.
	/// </summary>
	public void Customize84(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 80 Characters";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Obtener 80 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 80 caractères";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 80 caratteri";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 80 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 80 Karaktere";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 80 Personajes";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 80 Персонажей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "캐릭터 80개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取80 图标";
				}
	}
	
	/// <summary>
	/// Highest character threshold in this file, 85, and the last method in this file. Like the
	/// others, it writes txt.text only when the stored language value is between 0 and 9.
	/// </summary>
	public void Customize85(){ //unlock 
				if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 85 Characters";
				} else
				if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Obtener 85 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 85 caractères";
				} else
				if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 85 caratteri";					
				} else
				if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 85 caracteres";
				} else
				if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 85 Karaktere";
				} else
				if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 85 Personajes";
				} else
				if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 85 Персонажей";
				} else
				if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "캐릭터 85개 모으기";
				} else
				if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取85 图标";
				}
	}
}
