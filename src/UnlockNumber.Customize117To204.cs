/*
 * Sets the text of the txt field to one of eighteen fixed goal captions, picking the translation
 * from the integer saved under the PlayerPrefs key "English". Every method runs the same chain: it
 * compares the stored value with 0 through 9 in order and assigns the caption of the first branch
 * that matches, so the methods differ only in their strings. None of them calls another. They
 * share only txt and the preference, which is read again on every call, so a language change shows
 * the next time any method runs. A stored value outside 0–9 matches no branch and leaves the
 * current caption in place.
 */
using UnityEngine;

using UnityEngine.UI;

public partial class UnlockNumber : MonoBehaviour
{
	// Langauge
	public void Customize117 ()
	{
		// PlayerPrefs.GetInt returns 0 when the key has never been saved, so on a fresh install
		// this first branch runs and the caption is English. The key holds a language index from 0
		// to 9, despite its name, and this value selects English.
		if (PlayerPrefs.GetInt ("English") == 0) {
			// Attempt goal for level 17. Customize127 carries the same sentence in every language
			// with 19 in place of 17, and Customize202 uses this pattern for level 20 but with a
			// first-attempt goal.
			txt.text = ("Complete Level 17 on 5th Attempt");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			// Spanish (1) and Mexican Spanish (6) are separate branches with their own strings, so
			// editing one leaves the other unchanged even where the two captions read alike.
			txt.text = ("Completa el Nivel 17 en el 5º Intento");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Battre Niveau 17 à la 5e Tentative");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Completa il Livello 17 al 5 ° Tentativo");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			// The Portuguese caption ends with a space, and that space is part of the text
			// assigned to txt. The same trailing space appears in the matching strings of
			// Customize127 and Customize202.
			txt.text = ("Completado Nível 17 ligar 5 ª Tentativa ");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Perfundo Levelin 17 në më Pak se 5 Mundësi");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	// The Mexican Spanish caption writes the attempt count as a word rather than a digit,
	   	 	// so a search for the digit 5 will not find this string when the count changes.
	   	 	txt.text = ("Completa el Nivel 17 en Menos de Cinco Intentos");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            // Russian is index 7. A stored 7 fails the comparisons with 0 through 6, matches here,
            // and sets this caption. The remaining comparisons are then skipped.
            txt.text = ("Полный 17 - го уровня менее чем за 5 попыток");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("다섯번 이하의 시도로 레벨 17 클리어");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            // Index 9 is the last test and no else follows it. A stored 10, or a negative value,
            // falls through all ten comparisons and txt keeps whatever it showed before the call.
            txt.text = ("在5尝试下完成关卡17");
       }
	}
	// Langauge
	public void Customize118 ()
	{
		// Each comparison calls GetInt again. A stored 9 is therefore read ten times before its
		// caption is set. The answer is the same each time because nothing in the chain writes the
		// preference.
		if (PlayerPrefs.GetInt ("English") == 0) {
			// Secret key goal for level 17. Customize123, Customize128 and Customize203 repeat
			// these ten captions with only the level number changed, so a wording change here
			// needs the same edit in all four methods.
			txt.text = ("Collect Secret Key on Level 17");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Encuentra la Llave Secreta en el Nivel 17");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Recueillir la Clé Secrète du Niveau 17");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Prendi la Chiave Segreta del Livello 17");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Obter a Chave Secreta no Nível 17");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            // The level number appears once in every caption of the method. Moving a goal to
            // another level therefore means editing all ten strings, not a single shared value.
            txt.text = ("Merr Çelësin në levelin 17");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Colecta la Llave Secreta en el Nivel 17");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Взять Секретный Ключ на Уровене 17");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 17의 비밀 키 수집");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡17获取秘密钥匙");
       }
	}

	// Langauge
	public void Customize119 ()
	{
		// Demon key goal for level 17, built from the Customize118 captions with a demon word
		// added. Customize124, Customize129 and Customize204 follow the same pattern for levels 18
		// to 20.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Collect Demon Secret Key on Level 17");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			// The Spanish, French and Italian captions keep the English word "Demon" inside the
			// translated sentence. The Portuguese, Mexican Spanish and Russian captions translate
			// it, so a rewording of that word touches only some branches.
			txt.text = ("Encuentra la Llave Demon Secreta en el Nivel 17");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Recueillir la Clé Demon Secrète du Niveau 17");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Prendi la Chiave Demon Segreta del Livello 17");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			// The Portuguese caption puts "Demônio" before "Chave Secreta". The same word order is
			// repeated in the level 18, 19 and 20 versions.
			txt.text = ("Obter a Demônio Chave Secreta no Nível 17");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Merr Çelësin Sekret Demon ne levelin 17");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Colecta la Llave Demonio Secreta en el Nivel 17");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Взять Демонический Ключ на Уровене 17");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 17에서 비밀의 악마 키를 수집하십시오");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡17获取个恶魔钥匙");
       }
	}

	// Langauge
	public void Customize120 ()
	{
		// First of three wave goals for level 18. Customize120, Customize121 and Customize122
		// differ only in the wave number (5, 10, 15), which appears once in each of the ten
		// captions.
		if (PlayerPrefs.GetInt ("English") == 0) {
			// For index 0 this caption reads "Achieve Wave 5 on Level 18". Customize121 sets the
			// same sentence with 10, and Customize122 with 15.
			txt.text = ("Achieve Wave 5 on Level 18");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			// The Spanish, French and Italian captions keep the English word "Wave". The
			// Portuguese, Albanian, Mexican Spanish, Russian, Korean and Chinese captions use a
			// translated word.
			txt.text = ("Lograr Wave 5 en el Nivel 18");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Atteindre Wave 5 au Niveau 18");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Raggiungere Wave 5 su Livello 18");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Alcançar a Onda 5 no Nível 18");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Arrit në Valën 5 në Levelin 18");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	// The Mexican Spanish wave captions are written wholly in lower case, while the other
	   	 	// languages capitalise their words. Any display that compares captions by exact text
	   	 	// will see this difference.
	   	 	txt.text = ("completa la oleada 5 en el nivel 18");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Пройти до Волны 5 на Уровне 18");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 18 에서 웨이브5 달성");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡18获取实现波5");
       }
	}

	// Langauge
	public void Customize121 ()
	{
		// Same chain as Customize120 with the wave target raised to 10 in every language.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Achieve Wave 10 on Level 18");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Lograr Wave 10 en el Nivel 18");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Atteindre Wave 10 au Niveau 18");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Raggiungere Wave 10 su Livello 18");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Alcançar a Onda 10 no Nível 18");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Arrit në Valën 10 në Levelin 18");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("completa la oleada 10 en el nivel 18");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Пройти до Волны 10 на Уровне 18");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 18 에서 웨이브10 달성");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡18获取实现波10");
       }
	}

	// Langauge
	public void Customize122 ()
	{
		// Same chain as Customize120 with the wave target raised to 15 in every language.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Achieve Wave 15 on Level 18");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Lograr Wave 15 en el Nivel 18");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Atteindre Wave 15 au Niveau 18");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Raggiungere Wave 15 su Livello 18");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Alcançar a Onda 15 no Nível 18");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Arrit në Valën 15 në Levelin 18");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("completa la oleada 15 en el nivel 18");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Пройти до Волны 15 на Уровне 18");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 18 에서 웨이브15 달성");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡18获取实现波15");
       }
	}

	// Langauge
	public void Customize123 ()
	{
		// Secret key goal for level 18. Its captions match Customize118 word for word except for
		// the level number.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Collect Secret Key on Level 18");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Encuentra la Llave Secreta en el Nivel 18");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Recueillir la Clé Secrète du Niveau 18");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Prendi la Chiave Segreta del Livello 18");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Obter a Chave Secreta no Nível 18");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Merr Çelësin në levelin 18");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Colecta la Llave Secreta en el Nivel 18");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Взять Секретный Ключ на Уровене 18");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 18의 비밀 키 수집");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡18获取秘密钥匙");
       }
	}

	// Langauge
	public void Customize124 ()
	{
		// Demon key goal for level 18. Its captions match Customize119 word for word except for
		// the level number.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Collect Demon Secret Key on Level 18");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Encuentra la Llave Demon Secreta en el Nivel 18");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Recueillir la Clé Demon Secrète du Niveau 18");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Prendi la Chiave Demon Segreta del Livello 18");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Obter a Demônio Chave Secreta no Nível 18");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Merr Çelësin Sekret Demon ne levelin 18");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Colecta la Llave Demonio Secreta en el Nivel 18");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Взять Демонический Ключ на Уровене 18");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 18에서 비밀의 악마 키를 수집하십시오");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡18获取个恶魔钥匙");
       }
	}

	// Langauge
	public void Customize125 ()
	{
		// Practice goal for level 19. Customize200 carries the same ten captions for level 20, and
		// these two are the only practice goals set in this class.
		if (PlayerPrefs.GetInt ("English") == 0) {
			// For index 0 the caption is "Beat Practice for Level 19". The other branches phrase
			// the goal as completing the level in practice mode.
			txt.text = ("Beat Practice for Level 19");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Completa el Nivel 19 en Practica");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Pratique Battue pour le Niveau 19");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Completa il Livello 19 in Modalità Pratica");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Completado Prática para Nível 19");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Përfundo Praktikën për Levelin 19");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Completa la Práctica en el Nivel 19");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Пройти Уровень 19 в Режиме Практики");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 19 연습모드로 클리어하기");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡19完成练习");
       }
	}

	// Langauge
	public void Customize126 ()
	{
		// Plain completion goal for level 19. Customize201 is the level 20 counterpart, and each
		// caption there differs from this one only in the number.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Complete Level 19");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Completa el Nivel 19");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Niveau 19 Accomplis");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Completa il Livello 19");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Completado Nível 19");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Përfundo levelin 19");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Completa el Nivel 19");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Пройти Уровень 19");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 19 클리어");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("完成关卡19");
       }
	}

	// Langauge
	public void Customize127 ()
	{
		// Attempt goal for level 19. Every caption matches Customize117 except that 17 becomes 19.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Complete Level 19 on 5th Attempt");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Completa el Nivel 19 en el 5º Intento");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Battre Niveau 19 à la 5e Tentative");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Completa il Livello 19 al 5 ° Tentativo");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			// The Portuguese caption keeps the trailing space seen in Customize117, and that space
			// is assigned to txt with the rest of the text.
			txt.text = ("Completado Nível 19 ligar 5 ª Tentativa ");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Perfundo Levelin 19 në më Pak se 5 Mundësi");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Completa el Nivel 19 en Menos de Cinco Intentos");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Полный 19 - го уровня менее чем за 5 попыток");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("다섯번 이하의 시도로 레벨 19 클리어");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在5尝试下完成关卡19");
       }
	}

	// Langauge
	public void Customize128 ()
	{
		// Secret key goal for level 19, following the same ten captions as Customize118 and
		// Customize123.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Collect Secret Key on Level 19");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Encuentra la Llave Secreta en el Nivel 19");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Recueillir la Clé Secrète du Niveau 19");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Prendi la Chiave Segreta del Livello 19");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Obter a Chave Secreta no Nível 19");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Merr Çelësin në levelin 19");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Colecta la Llave Secreta en el Nivel 19");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Взять Секретный Ключ на Уровене 19");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 19의 비밀 키 수집");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡19获取秘密钥匙");
       }
	}

	// Langauge
	public void Customize129 ()
	{
		// Demon key goal for level 19, following the same ten captions as Customize119 and
		// Customize124.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Collect Demon Secret Key on Level 19");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Encuentra la Llave Demon Secreta en el Nivel 19");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Recueillir la Clé Demon Secrète du Niveau 19");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Prendi la Chiave Demon Segreta del Livello 19");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Obter a Demônio Chave Secreta no Nível 19");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Merr Çelësin Sekret Demon ne levelin 19");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Colecta la Llave Demonio Secreta en el Nivel 19");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Взять Демонический Ключ на Уровене 19");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 19에서 비밀의 악마 키를 수집하십시오");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡19获取个恶魔钥匙");
       }
	}

	// Langauge
	public void Customize200 ()
	{
		// The method number jumps from 129 to 200 here while the level moves from 19 to 20. The
		// digits of a method's name therefore do not give its level or goal by arithmetic.
		if (PlayerPrefs.GetInt ("English") == 0) {
			// Caption for index 0. The remaining branches mirror Customize125 with 20 in place of
			// 19.
			txt.text = ("Beat Practice for Level 20");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Completa el Nivel 20 en Practica");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Pratique Battue pour le Niveau 20");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Completa il Livello 20 in Modalità Pratica");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Completado Prática para Nível 20");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Përfundo Praktikën për Levelin 20");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Completa la Práctica en el Nivel 20");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Пройти Уровень 20 в Режиме Практики");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 20 연습모드로 클리어하기");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡20完成练习");
       }
	}

	// Langauge
	public void Customize201 ()
	{
		// Completion goal for level 20, mirroring Customize126 string for string.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Complete Level 20");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Completa el Nivel 20");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Niveau 20 Accomplis");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Completa il Livello 20");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Completado Nível 20");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Përfundo levelin 20");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Completa el Nivel 20");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Пройти Уровень 20");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 20 클리어");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("完成关卡20");
       }
	}

	// Langauge
	public void Customize202 ()
	{
		// Attempt goal for level 20. Every language names the first attempt, where Customize117
		// and Customize127 name the 5th. Check each language string on its own when this goal
		// changes.
		if (PlayerPrefs.GetInt ("English") == 0) {
			// For index 0 the caption reads "on First Attempt", whereas the level 17 and 19
			// versions say "on 5th Attempt".
			txt.text = ("Complete Level 20 on First Attempt");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Completa el Nivel 20 en el Primer Intento");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Battre Niveau 20 à la Première Tentative");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Completa il Livello 20 al Primo Tentativo");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			// The Portuguese caption writes the attempt as the digit 1 and keeps the trailing
			// space used in the other attempt captions.
			txt.text = ("Completado Nível 20 ligar 1 Tentativa ");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Perfundo Levelin 20 në Mundësinë e Parë");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Completa el Nivel 20 en el Primer Intento");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Пройти Уровень 20 с первой попытки");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            // The Korean caption states a single attempt in words instead of the count of five
            // used for levels 17 and 19.
            txt.text = ("한번의 시도로 레벨 20 클리어");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            // The Chinese caption puts the digit 1 where the level 17 and 19 versions put 5. The
            // rest of the sentence is unchanged.
            txt.text = ("在1尝试完成关卡20");
       }
	}

	// Langauge
	public void Customize203 ()
	{
		// Secret key goal for level 20, the last of the four secret key methods, with the same ten
		// captions as the others.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Collect Secret Key on Level 20");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Encuentra la Llave Secreta en el Nivel 20");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Recueillir la Clé Secrète du Niveau 20");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Prendi la Chiave Segreta del Livello 20");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Obter a Chave Secreta no Nível 20");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            // The Albanian secret key captions keep the lower-case "levelin" in every level's
            // version, unlike the capitalised form in the wave and attempt captions.
            txt.text = ("Merr Çelësin në levelin 20");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Colecta la Llave Secreta en el Nivel 20");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Взять Секретный Ключ на Уровене 20");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 20의 비밀 키 수집");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            txt.text = ("在关卡20获取秘密钥匙");
       }
	}

	// Langauge
	public void Customize204 ()
	{
		// Demon key goal for level 20 and the last method in the class. It follows the same
		// ten-branch chain, so a stored value outside 0–9 leaves txt unchanged here as well.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = ("Collect Demon Secret Key on Level 20");
		}
		// Spanish
		else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = ("Encuentra la Llave Demon Secreta en el Nivel 20");
		}
		//French
		else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = ("Recueillir la Clé Demon Secrète du Niveau 20");
		}  
		//Italian
		else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = ("Prendi la Chiave Demon Segreta del Livello 20");
		} 
       //Portuguese
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = ("Obter a Demônio Chave Secreta no Nível 20");
		} 
       //Albanian
       else if (PlayerPrefs.GetInt ("English") == 5) {
            txt.text = ("Merr Çelësin Sekret Demon ne levelin 20");
       } 
       //Mexican Spanish
       else if (PlayerPrefs.GetInt ("English") == 6) {
	   	 	txt.text = ("Colecta la Llave Demonio Secreta en el Nivel 20");
       } 
       //Russian
       else if (PlayerPrefs.GetInt ("English") == 7) {
            txt.text = ("Взять Демонический Ключ на Уровене 20");
       }
       //Korean
       else if (PlayerPrefs.GetInt ("English") == 8) {
            txt.text = ("레벨 20에서 비밀의 악마 키를 수집하십시오");
       }
       //Simplified Chinese
       else if (PlayerPrefs.GetInt ("English") == 9) {
            // The Chinese demon key caption differs from the plain secret key caption in
            // Customize203 by the demon wording, which is also used in the level 17, 18 and 19
            // versions.
            txt.text = ("在关卡20获取个恶魔钥匙");
       }
	}
}
