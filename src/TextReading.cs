/*
 * Picks one of two briefing texts from the current level index and types it into a UI Text one
 * character at a time, while enabling the matching sound object. Levels 0, 2, 4, 5, 7 and 9 get
 * the first text with sounds[0]; levels 1, 3, 6 and 8 get the second with sounds[1]. Any other
 * index starts nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextReading : MonoBehaviour {

private string[] text = new string[] { "Welcome commander !.... it's me Grace in this mission you need to clear up the town from the Criminals... Be cautious commander..! We don't wanna lose our most skilled officer." };
private string[] text1 = new string[] { "Welcome Major ...! it's me David assisting you in this mission you need to clear up the TOWN from the terrorists. Be cautious Major ..! We don't wanna lose our talented commander." };
public Text thisText;
/// <summary>
/// Needs at least two entries, because the branches index 0 and 1.
/// </summary>
public GameObject[] sounds;

int n;

	void Awake () 
	{
		if(GlobalScripts.CurrLevelIndex==0 || GlobalScripts.CurrLevelIndex==5 )
		{	
			StartCoroutine(ReadIt());
			sounds[0].SetActive(true);
		}
		else if(GlobalScripts.CurrLevelIndex==1 || GlobalScripts.CurrLevelIndex==6 )
		{
			StartCoroutine(ReadIt1());
			sounds[1].SetActive(true);
		}

		else if(GlobalScripts.CurrLevelIndex==2 || GlobalScripts.CurrLevelIndex==7 )
		{
			StartCoroutine(ReadIt());
			sounds[0].SetActive(true);
		}
		else if(GlobalScripts.CurrLevelIndex==3 || GlobalScripts.CurrLevelIndex==8 )
		{	
			StartCoroutine(ReadIt1());
			sounds[1].SetActive(true);
		}
		else if(GlobalScripts.CurrLevelIndex==4 || GlobalScripts.CurrLevelIndex==9 )
		{
			StartCoroutine(ReadIt());
			sounds[0].SetActive(true);
		}
	}

	IEnumerator ReadIt()
    {
		foreach(char c in text[0])
		{
			
			// The wait comes before each append, so the first character appears after 0.042
			// seconds. Characters are added to whatever the Text already holds, which is never
			// cleared here.
			yield return new WaitForSeconds(0.042f);
        
			thisText.text += c;

		}

    }




	IEnumerator ReadIt1()
    {
		foreach(char c in text1[0])
		{
			
			// This is a slower pace than ReadIt, at 0.075 seconds per character.
			yield return new WaitForSeconds(0.075f);
        
			thisText.text += c;

		}

    }
}
