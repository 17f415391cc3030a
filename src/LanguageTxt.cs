/*
 * Translates an action key into button text: English from SelectTxtEn and Russian from
 * SelectTxtRu. MenuTxt passes its enum names as the keys.
 */
using UnityEngine;
public class LanguageTxt {
    public string SelectTxtEn(string _txt) {
    	// A key not listed below leaves txt empty, so the caller gets an empty string.
    	string txt = string.Empty;
    	switch (_txt) {
    	case "Title": 	txt = "Title"; 		    	break;
    	case "Play":  	txt = "Play";               break;
    	case "Mouse":	txt = "Catch the mouse";    break;
    	case "Ball":	txt = "Tangle of yarn";     break;
    	case "Sleep":	txt = "Sleep";              break;
    	case "Chair":	txt = "Chair";              break;
    	case "Meat":	txt = "Meat";               break;
    	case "Milk":	txt = "Milk";               break;
    	case "Fish":	txt = "Fish";               break;
    	case "Heal":	txt = "Heal";               break;
    	case "Toilet":	txt = "Toilet";         	break;
    	}
    	return txt;
    }
    /// <summary>
    /// Covers the same eleven keys as SelectTxtEn, so switching language gives every listed label a
    /// text.
    /// </summary>
    public string SelectTxtRu(string _txt) {
    	string txt = string.Empty;
    	switch (_txt) {
    	case "Title":	txt = "Название";           break;
    	case "Play": 	txt = "Играть";             break;
    	case "Mouse":	txt = "Ловить мышку";       break;
    	case "Ball":	txt = "Мотать клубок";      break;
    	case "Sleep":	txt = "Спать";              break;
    	case "Chair":	txt = "Сменыть коврик";     break;
    	case "Meat":	txt = "Сьесть мясо";        break;
    	case "Milk":	txt = "Пить молоко";        break;
    	case "Fish":	txt = "Сьесть рыбку";       break;
    	case "Heal":	txt = "Вылечить";           break;
    	case "Toilet":	txt = "Убрать туалет";      break;
    	}
    	return txt;
    }
}
