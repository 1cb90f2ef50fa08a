/*
 * Decides across app launches whether to show a rating panel, using two PlayerPrefs keys.
 * "RateNumber" counts Awake calls. "RateDialog" holds the last answer: 0 for none, 1 for rated
 * (ClickYes), 2 for declined (ClickNo) and 3 for remind later. The button handlers only hide the
 * panel and record that answer, and Awake reads both keys to choose visibility.
 */
using UnityEngine;

public class RateDialog : MonoBehaviour {
    public string packageName;
    public string developerName; 
    public GameObject RatePanel;


    void Awake()
    {
        // The first check reads PlayerPrefs again and so sees the count before this launch's
        // increment. On the first launch the count is 0 and the panel stays hidden; on the second
        // it is shown if no answer is stored.
        int rateNumber = PlayerPrefs.GetInt("RateNumber", 0);
        RatePanel.SetActive(false);

        if (PlayerPrefs.GetInt("RateNumber", 0) >= 1 &&
            PlayerPrefs.GetInt("RateDialog",0) == 0)
            RatePanel.SetActive(true);

        rateNumber++;
        PlayerPrefs.SetInt("RateNumber", rateNumber);

        if (packageName != null)
            PlayerPrefs.SetString("packagename", packageName);
        else
            PlayerPrefs.SetString("packagename", " ");

        if (developerName != null)
            PlayerPrefs.SetString("developername", developerName);
        else
            PlayerPrefs.SetString("developername", " ");

        if (PlayerPrefs.GetInt("RateDialog",0) == 1)
            RatePanel.SetActive(false);

        // This check reads the count after it was incremented and saved. Example: the user
        // declines when the count is 2, and the panel returns on the Awake that saves 10. The
        // count is then reset to 1 and the answer to 0.
        if (PlayerPrefs.GetInt("RateNumber",0) >= 10 &&
            PlayerPrefs.GetInt("RateDialog", 0) != 1 &&
            PlayerPrefs.GetInt("RateDialog", 0) == 2)
        {
            RatePanel.SetActive(true);
            PlayerPrefs.SetInt("RateNumber", 1);
            PlayerPrefs.SetInt("RateDialog", 0);
        }
        // After "Remind me later", the prompt returns sooner, once the count reaches 4.
        if (PlayerPrefs.GetInt("RateNumber",0) >= 4 &&
           PlayerPrefs.GetInt("RateDialog", 0) != 1 &&
           PlayerPrefs.GetInt("RateDialog", 0) == 3)
        {
            RatePanel.SetActive(true);
            PlayerPrefs.SetInt("RateNumber", 1);
            PlayerPrefs.SetInt("RateDialog", 0);
        }      
    }

    public void ClickYes()
    {
        RateUs();
        RatePanel.SetActive(false);
        PlayerPrefs.SetInt("RateDialog", 1);
    }

    public void ClickNo()
    {
        RatePanel.SetActive(false);
        PlayerPrefs.SetInt("RateDialog", 2);
    }

    public void ClickRemindMeLater()
    {
        RatePanel.SetActive(false);
        PlayerPrefs.SetInt("RateDialog", 3);
    }

    public void Reset()
    {
        // This clears every PlayerPrefs key, not only the ones this class uses.
        PlayerPrefs.DeleteAll();
    }

    public void Share()
    {
        MobileNative.ShareMessage("Download this FREE game: \nhttps://play.google.com/store/apps/details?id=" + packageName);
    }
    public void MoreGames()
    {
        Application.OpenURL("market://search?q=pub:" + developerName);
    }

    public void RateUs()
    {
        Application.OpenURL("market://details?id=" + packageName);
    }

}
