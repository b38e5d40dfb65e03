/*
 * Localises one UI element from the saved Language key. With langChoser 0 it swaps the Image
 * sprite, otherwise the Text string, where 1 picks English and 0 Turkish.
 */
using UnityEngine;

using UnityEngine.UI;

public class LanguageChanger : MonoBehaviour { 

	public Sprite English;
	public Sprite Turkish; 
	public string Turkish_Text;
	public string English_Text;
	public int langChoser;
	
	// Use this for initializatio
	void Start () {
		if (langChoser == 0) {
			
			// GetInt returns 0 for a missing key, so Turkish is used until a language is saved;
			// other values leave the element unchanged.
			if(PlayerPrefs.GetInt("Language")==1){
				GetComponent<Image>().sprite = English;
			}
			
			
			else if(PlayerPrefs.GetInt("Language")==0){	
				GetComponent<Image>().sprite = Turkish;
			}
		}
		else {
			
			if(PlayerPrefs.GetInt("Language")==1){
				GetComponent<Text>().text = English_Text;
			}
			
			else if(PlayerPrefs.GetInt("Language")==0){	
				
				GetComponent<Text>().text = Turkish_Text;
			}
		}
	}
}
