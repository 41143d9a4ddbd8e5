/*
 * Shows a privacy-policy panel until the player accepts it, storing acceptance as the PlayerPrefs
 * key PrivacyPolicy set to 1. WaitforLoad records acceptance and shows the menu, Update hides the
 * panel each frame once accepted, and privacy opens the policy page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class loadingscript : MonoBehaviour
{
    public GameObject Menu;
    public GameObject Privacy;
		
	// Use this for initialization
	void Start ()
    {
       
    }

    // Update is called once per frame
    void Update ()
    {
        // An unsaved key reads as 0, so on first launch the panel stays visible until WaitforLoad
        // runs.
        if (PlayerPrefs.GetInt("PrivacyPolicy") == 1)
        {
            Privacy.SetActive(false);
        }
    }

    public void WaitforLoad()
    {
        if (PlayerPrefs.GetInt("PrivacyPolicy") == 0)
        {
            PlayerPrefs.SetInt("PrivacyPolicy", 1);
            Privacy.SetActive(false);
            Menu.SetActive(true);
        }
       
    }


    /////개인정보 처리방침 버튼
    public void privacy()
    {
        Application.OpenURL("https://studio.example/privacy-policy.html");
    }

    
}
