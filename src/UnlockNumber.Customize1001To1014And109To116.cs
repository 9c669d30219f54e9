/*
 * Sets the txt field's text to a localized description of one unlock goal, with one public
 * parameterless method per goal. Each method reads the integer stored under the PlayerPrefs key
 * "English" and tests it against 0 through 9 in an if/else-if chain, writing the string of the
 * first match. Index 0 holds English, 1 and 6 two Spanish wordings, 2 French, 3 Italian, 4
 * Portuguese, 5 Albanian, 7 Russian, 8 Korean and 9 Chinese. The methods share only txt and that
 * stored preference, so they can be called in any order, and the most recent call decides what is
 * shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class UnlockNumber : MonoBehaviour {

	/// <summary>
	/// Shows the goal of completing every achievement on Level 1. PlayerPrefs.GetInt returns 0 for
	/// a key that was never set, so a player who never picked a language sees the English line. A
	/// stored value outside 0 to 9, such as 10 or -1, matches no branch, and txt.text keeps
	/// whatever an earlier call put there.
	/// </summary>
	public void Customize1001 () {
		// The key is read again by every else-if test instead of once into a local, so a stored 9
		// costs ten reads before the Chinese branch writes its text; every method below follows
		// the same pattern and the same index order.
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete all achievements on Level 1";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			// Index 1 and index 6 are both Spanish. Here they differ only in capitalization, and
			// later methods use different verbs, such as Encuentra and Colecta, so each has to be
			// edited on its own.
			txt.text = "Completa todos los logros del Nivel 1";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Finir tous accomplissement pour le Niveau 1";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Conquista tutti gli obiettivi del Livello 1";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Complete todas as conquistas do Nível 1";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			// The Albanian line keeps the word Levelin with the number after it, unlike the other
			// languages, which use their own word for level.
			txt.text = "Përdundo të gjithë të arriturat për Levelin 1";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa Todos los Logros del Nivel 1";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать все достижения на Уровне 1";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 1에 관한 모든 업적 완료";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成全部关卡1的成就";
		}
	}

	/// <summary>
	/// Same chain as Customize1001, with the level number 2 written into each of the ten literals.
	/// Changing the level means editing every string, not one shared value.
	/// </summary>
	public void Customize1002 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete all achievements on Level 2";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa todos los logros del Nivel 2";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Finir tous accomplissement pour le Niveau 2";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Conquista tutti gli obiettivi del Livello 2";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Complete todas as conquistas do Nível 2";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përdundo të gjithë të arriturat për Levelin 2";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa Todos los Logros del Nivel 2";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать все достижения на Уровне 2";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 2에 관한 모든 업적 완료";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成全部关卡2的成就";
		}
	}

	/// <summary>
	/// Level 3 variant. Its structure and language order match the methods around it.
	/// </summary>
	public void Customize1003 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete all achievements on Level 3";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa todos los logros del Nivel 3";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Finir tous accomplissement pour le Niveau 3";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Conquista tutti gli obiettivi del Livello 3";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Complete todas as conquistas do Nível 3";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përdundo të gjithë të arriturat për Levelin 3";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa Todos los Logros del Nivel 3";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать все достижения на Уровне 3";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 3에 관한 모든 업적 완료";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成全部关卡3的成就";
		}
	}

	/// <summary>
	/// Level 4 variant. A stored value outside 0 to 9 again leaves txt unchanged.
	/// </summary>
	public void Customize1004 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete all achievements on Level 4";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa todos los logros del Nivel 4";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Finir tous accomplissement pour le Niveau 4";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Conquista tutti gli obiettivi del Livello 4";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Complete todas as conquistas do Nível 4";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përdundo të gjithë të arriturat për Levelin 4";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa Todos los Logros del Nivel 4";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать все достижения на Уровне 4";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 4에 관한 모든 업적 완료";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成全部关卡4的成就";
		}
	}

	/// <summary>
	/// Level 5 variant of the all-achievements goal.
	/// </summary>
	public void Customize1005 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete all achievements on Level 5";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa todos los logros del Nivel 5";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Finir tous accomplissement pour le Niveau 5";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Conquista tutti gli obiettivi del Livello 5";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Complete todas as conquistas do Nível 5";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përdundo të gjithë të arriturat për Levelin 5";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa Todos los Logros del Nivel 5";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать все достижения на Уровне 5";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 5에 관한 모든 업적 완료";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成全部关卡5的成就";
		}
	}

	/// <summary>
	/// Level 6 variant. It is the last method whose suffix matches its level number.
	/// </summary>
	public void Customize1006 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete all achievements on Level 6";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa todos los logros del Nivel 6";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Finir tous accomplissement pour le Niveau 6";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Conquista tutti gli obiettivi del Livello 6";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Complete todas as conquistas do Nível 6";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përdundo të gjithë të arriturat për Levelin 6";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa Todos los Logros del Nivel 6";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать все достижения на Уровне 6";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 6에 관한 모든 업적 완료";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成全部关卡6的成就";
		}
	}

	/// <summary>
	/// Shows the all-achievements goal for Level 11, not Level 7. From here the method suffix and
	/// the level part ways: 1007, 1008 and 1009 write Levels 11, 12 and 13. A goal for Levels 7 to
	/// 10 cannot be found by counting suffixes.
	/// </summary>
	public void Customize1007 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete all achievements on Level 11";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa todos los logros del Nivel 11";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Finir tous accomplissement pour le Niveau 11";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Conquista tutti gli obiettivi del Livello 11";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Complete todas as conquistas do Nível 11";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përdundo të gjithë të arriturat për Levelin 11";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa Todos los Logros del Nivel 11";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать все достижения на Уровне 11";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 11에 관한 모든 업적 완료";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成全部关卡11的成就";
		}
	}

	/// <summary>
	/// Level 12 variant, reached through suffix 1008 (see Customize1007 for the offset).
	/// </summary>
	public void Customize1008 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete all achievements on Level 12";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa todos los logros del Nivel 12";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Finir tous accomplissement pour le Niveau 12";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Conquista tutti gli obiettivi del Livello 12";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Complete todas as conquistas do Nível 12";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përdundo të gjithë të arriturat për Levelin 12";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa Todos los Logros del Nivel 12";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать все достижения на Уровне 12";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 12에 관한 모든 업적 완료";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成全部关卡12的成就";
		}
	}

	/// <summary>
	/// Level 13 variant, reached through suffix 1009. It is the last all-achievements method in
	/// this class.
	/// </summary>
	public void Customize1009 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete all achievements on Level 13";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa todos los logros del Nivel 13";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Finir tous accomplissement pour le Niveau 13";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Conquista tutti gli obiettivi del Livello 13";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Complete todas as conquistas do Nível 13";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përdundo të gjithë të arriturat për Levelin 13";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa Todos los Logros del Nivel 13";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать все достижения на Уровне 13";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 13에 관한 모든 업적 완료";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成全部关卡13的成就";
		}
	}

	/// <summary>
	/// Customize1010 through 1014 switch from level goals to EXP totals. The amount rises 5, 10,
	/// 20, 40 and 60 across the five methods and is written into each literal, so a new threshold
	/// means rewriting all ten strings of that method.
	/// </summary>
	public void Customize1010 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 5 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 5 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 5 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			// Italian and Portuguese here use infinitive verbs (Ottenere, Obter), while French
			// uses an imperative (Obtenez). The values are plain literals with no formatting step.
			txt.text = "Ottenere 5 EXP";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 5 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 5 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 5 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 5 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			// Korean puts the amount before the verb, and the Chinese text at index 9 attaches the
			// number straight to the verb with no space, as in the line below.
			txt.text = "5 EXP 모으기";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取5 EXP";
		}
	}

	/// <summary>
	/// Ten-EXP variant. Same order and fallthrough behavior as Customize1010.
	/// </summary>
	public void Customize1011 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 10 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 10 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 10 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 10 EXP";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 10 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 10 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 10 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 10 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "10 EXP 모으기";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取10 EXP";
		}
	}

	/// <summary>
	/// Twenty-EXP variant. The amount doubles from the previous method.
	/// </summary>
	public void Customize1012 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 20 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 20 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 20 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 20 EXP";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 20 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 20 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 20 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 20 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "20 EXP 모으기";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取20 EXP";
		}
	}

	/// <summary>
	/// Forty-EXP variant. The amount again doubles, from 20 to 40.
	/// </summary>
	public void Customize1013 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 40 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 40 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 40 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 40 EXP";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 40 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 40 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 40 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 40 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "40 EXP 모으기";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取40 EXP";
		}
	}

	/// <summary>
	/// Sixty-EXP variant. Here the step is 20, not a doubling, so the amounts cannot be derived
	/// from one another.
	/// </summary>
	public void Customize1014 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect 60 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Consigue 60 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Obtenez 60 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Ottenere 60 EXP";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter 60 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Mbledh 60 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta 60 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Собрать 60 EXP";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "60 EXP 모으기";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "获取60 EXP";
		}
	}

	/// <summary>
	/// Shows the visit-the-wiki goal. Indexes 1, 3 and 4 all write the same text, Visita Wiki, so
	/// the displayed string alone cannot tell which of those languages is stored.
	/// </summary>
	public void Customize109 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Visit Wiki";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Visita Wiki";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Visite Wiki";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Visita Wiki";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Visita Wiki";
		} else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Vizito Wiki";
		} else if (PlayerPrefs.GetInt ("English") == 6) {
			// The second Spanish entry is longer than the first and names the page explicitly. The
			// two Spanish indexes are not interchangeable.
			txt.text = "Visita la Página Wiki";
		} else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Посетить нашу Вики";
		} else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "위키 페이지 방문";
		} else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "查看Wiki Page";
		}
	}

	/// <summary>
	/// Shows the goal of beating practice on Level 16. From here the methods return to level-based
	/// goals, now for Levels 16 and 17, with suffixes 110 to 116.
	/// </summary>
	public void Customize110 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Beat Practice for Level 16";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa el Nivel 16 en Practica";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Pratique Battue pour le Niveau 16";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			// The Italian and Russian texts spell out practice mode in full, while the English
			// text uses only the word Practice.
			txt.text = "Completa il Livello 16 in Modalità Pratica";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Completado Prática para Nível 16";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përfundo Praktikën për Levelin 16";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa la Práctica en el Nivel 16";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 16 в Режиме Практики";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 16 연습모드로 클리어하기";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡16完成练习";
		}
	}

	/// <summary>
	/// Shows the plain goal of completing Level 16, the counterpart of Customize110 without the
	/// practice condition.
	/// </summary>
	public void Customize111 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete Level 16";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa el Nivel 16";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Niveau 16 Accomplis";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Completa il Livello 16";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Completado Nível 16";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përfundo levelin 16";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa el Nivel 16";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 16";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 16 클리어";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "完成关卡16";
		}
	}

	/// <summary>
	/// Shows the goal of beating Level 16 on the first attempt.
	/// </summary>
	public void Customize112 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete Level 16 on First Attempt";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa el Nivel 16 en el Primer Intento";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Battre Niveau 16 à la Première Tentative";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Completa il Livello 16 al Primo Tentativo";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			// This Portuguese literal ends with a space. Like the Spanish one at index 6 below it,
			// the space is copied into txt.text along with the words.
			txt.text = "Completado Nível 16 ligar 1 Tentativa ";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Perfundo Levelin 16 në Mundësinë e Parë";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa el Nivel 16 en el Primer Intento ";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 16 с первой попытки";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "한번의 시도로 레벨 16 클리어";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			// The Chinese text writes the attempt count as the digit 1 inside the sentence,
			// matching the Portuguese wording rather than a spelled-out first.
			txt.text = "在1尝试完成关卡16";
		}
	}

	/// <summary>
	/// Shows the goal of collecting the secret key on Level 16. The Albanian text at index 5 leaves
	/// out the word for secret that the other languages include.
	/// </summary>
	public void Customize113 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect Secret Key on Level 16";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Encuentra la Llave Secreta en el Nivel 16";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Recueillir la Clé Secrète du Niveau 16";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Prendi la Chiave Segreta del Livello 16";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Obter a Chave Secreta no Nível 16";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Merr Çelësin në levelin 16";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta la Llave Secreta en el Nivel 16";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Взять Секретный Ключ на Уровене 16";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 16의 비밀 키 수집";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡16获取秘密钥匙";
		}
	}

	/// <summary>
	/// Shows the goal of collecting the demon secret key on Level 16. Several languages keep the
	/// English word Demon inside the translated phrase instead of translating it.
	/// </summary>
	public void Customize114 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Collect Demon Secret Key on Level 16";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Encuentra la Llave Demon Secreta en el Nivel 16";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Recueillir la Clé Demon Secrète du Niveau 16";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Prendi la Chiave Demon Segreta del Livello 16";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			// Portuguese is one of the languages that translate the word, as Demônio, and index 6
			// likewise writes Demonio.
			txt.text = "Obter a Demônio Chave Secreta no Nível 16";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Merr Çelësin Sekret Demon ne levelin 16";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Colecta la Llave Demonio Secreta en el Nivel 16";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Взять Демонический Ключ на Уровене 16";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			// The Korean line is phrased as a polite command, unlike the short noun phrases the
			// Korean branch uses in most other methods.
			txt.text = "레벨 16에서 비밀의 악마 키를 수집하십시오";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡16获取个恶魔钥匙";
		}
	}

	/// <summary>
	/// Practice goal for Level 17, built exactly like Customize110 with 16 replaced by 17 in each
	/// string.
	/// </summary>
	public void Customize115 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Beat Practice for Level 17";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa el Nivel 17 en Practica";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Pratique Battue pour le Niveau 17";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Completa il Livello 17 in Modalità Pratica";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Completado Prática para Nível 17";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përfundo Praktikën për Levelin 17";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa la Práctica en el Nivel 17";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 17 в Режиме Практики";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 17 연습모드로 클리어하기";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			txt.text = "在关卡17完成练习";
		}
	}

	/// <summary>
	/// Plain completion goal for Level 17, matching Customize111. It is the last method of the
	/// class shown here.
	/// </summary>
	public void Customize116 () {
		if (PlayerPrefs.GetInt ("English") == 0) {
			txt.text = "Complete Level 17";
		} else if (PlayerPrefs.GetInt ("English") == 1) {
			txt.text = "Completa el Nivel 17";
		} else if (PlayerPrefs.GetInt ("English") == 2) {
			txt.text = "Niveau 17 Accomplis";
		} else if (PlayerPrefs.GetInt ("English") == 3) {
			txt.text = "Completa il Livello 17";
		}
		else if (PlayerPrefs.GetInt ("English") == 4) {
			txt.text = "Completado Nível 17";
		}else if (PlayerPrefs.GetInt ("English") == 5) {
			txt.text = "Përfundo levelin 17";
		}else if (PlayerPrefs.GetInt ("English") == 6) {
			txt.text = "Completa el Nivel 17";
		}else if (PlayerPrefs.GetInt ("English") == 7) {
			txt.text = "Пройти Уровень 17";
		}else if (PlayerPrefs.GetInt ("English") == 8) {
			txt.text = "레벨 17 클리어";
		}else if (PlayerPrefs.GetInt ("English") == 9) {
			// Last branch of the final chain. As in every method, a stored value that reaches past
			// this test writes nothing.
			txt.text = "完成关卡17";
		}
	}
}
