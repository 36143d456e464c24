/*
 * Connects UI buttons to the platform Social API and a Facebook feed share link. authenticateUser
 * activates the GPG object once the local user is signed in. unlockAchivements reports
 * achievements by number, and shareTOFB opens the feed dialog in the browser. Start copies the
 * achievement IDs into the array, so unlocking before Start runs finds empty slots.
 */
using UnityEngine;

public class mySocialMedia : MonoBehaviour {

    const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
    public GameObject GPG;
    public string appID;
    public string imageURL;
    public string GameName;
    public string GameDescription;
    public string GamePictureUrl;
    public string scoreWithTitle;

    string _1stAchivementID = "ACHIEVEMENT_ID_1";
    string _2ndAchivementID = "ACHIEVEMENT_ID_2";
    string _3rdAchivementID = "ACHIEVEMENT_ID_3";
    string _4thAchivementID = "ACHIEVEMENT_ID_4";
    string _5thAchivementID = "ACHIEVEMENT_ID_5";

    /// <summary>
    /// Slot 0 stays null, and numbers 1 to 5 map directly to indices; numbers above 5 or below 0
    /// throw.
    /// </summary>
    string[] AchivemntsIds = new string[6];

    // Use this for initialization
    void Start() {
        AchivemntsIds[1] = _1stAchivementID;
        AchivemntsIds[2] = _2ndAchivementID;
        AchivemntsIds[3] = _3rdAchivementID;
        AchivemntsIds[4] = _4thAchivementID;
        AchivemntsIds[5] = _5thAchivementID;
    }

    // Update is called once per frame
    void Update() {

    }

    public void authenticateUser()
    {
        string userAuthenticationStatus = Social.localUser.authenticated.ToString();
        print(userAuthenticationStatus);
        // bool.ToString yields "True", so an already signed-in user skips a new sign-in prompt.
        if (userAuthenticationStatus == "True")
        {
            GPG.SetActive(true);
        }
        else
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    GPG.SetActive(true);
                }
            });
        }
    }

    void authenticateUserForLeaderBoard(){
    }

    public void shareTOFB() {

        // Each value is URL-escaped so spaces and ampersands in the texts keep the query string
        // intact.
        Application.OpenURL(FACEBOOK_URL +
        "?app_id=" + appID +
        "&link=" + WWW.EscapeURL(imageURL) +
        "&name=" + WWW.EscapeURL(GameName) +
        "&caption=" + WWW.EscapeURL(scoreWithTitle) +
        "&description=" + WWW.EscapeURL(GameDescription) +
        "&picture=" + WWW.EscapeURL(GamePictureUrl) +
        "&redirect_uri=" + WWW.EscapeURL("https://www.facebook.com/"));
    }

    public void showMyLeaderBoard() {
        Social.ShowLeaderboardUI();
    }

    public void showMyAchivements() {
        Social.ShowAchievementsUI();
    }

    void reportScore(double score) {
    }

    public void unlockAchivements(int no) {

        // Without a signed-in user the report is skipped silently.
        if (Social.localUser.authenticated) {
            Social.ReportProgress(AchivemntsIds[no], 1000.0, onAchivementUnLock);
        }
    }

    void onAchivementUnLock(bool result) {
        
    }
  
}
