/*
 * Sends the player's collected gift count to a remote leaderboard, then loads the leaderboard text
 * into scores. PublishScore posts only when FacebookControl has a non-empty first name and email;
 * otherwise it goes straight to GetScores by name. PostScore sends the SHA-256 token with the
 * form, and it calls GetScores whether or not the post failed. scores is cleared before each
 * request and is filled only by a successful fetch.
 */
using UnityEngine;
using System.Collections;

public class WebControl : MonoBehaviour
{
    public static WebControl instance;
    public string scores;
    private int secretKey = 1000000; //between 1000000-9999999,  your score is your current score multiplied by this
    public string URL = "https://games.scoreboard.example/scoreboards/2/scores.json";

    private void Awake ()
    {
        instance = this;
    }

    //call this function to publish your score and get the leaderboard
    public void PublishScore ()
    {
        //only send high score to server if user has signed up
        if (FacebookControl.instance.firstname != string.Empty &&
            FacebookControl.instance.email != string.Empty)
        {
            scores = string.Empty;
            StartCoroutine (PostScore (FacebookControl.instance.firstname,
                                       FacebookControl.instance.email,
                                       EngineControl.instance.giftsCollected));
        }
        else
        {
            if (instance != null)
            {
                instance.SendMessage ("GetScores");
            }
        }
    }

    //sends highscore to the leaderboard
    private IEnumerator PostScore (string name, string email, int score)
    {
        // The cast to long comes before the multiply, so 3000 × 1000000 = 3,000,000,000 fits
        // instead of overflowing int.
        long encryptedScore = (long)score * secretKey;
        string toEncrypt = encryptedScore.ToString ();
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes (toEncrypt);
        System.Security.Cryptography.SHA256Managed sha = new System.Security.Cryptography.SHA256Managed ();
        byte[] hash = sha.ComputeHash (bytes);
        string hashString = string.Empty;
        foreach (byte x in hash)
        {
            // Each byte becomes two lowercase hex digits, so the 32-byte hash gives a 64-character
            // token.
            hashString += string.Format ("{0:x2}", x);
        }
        WWWForm form = new WWWForm ();
        form.AddField ("player_name", name);
        form.AddField ("player_email", email);
        form.AddField ("player_score", score.ToString ());
        form.AddField ("token", hashString);
        WWW w = new WWW (URL + "?limit=0", form);
        yield return w;
        if (w.error != null)
        {
            print ("There was an error posting the high score: " + w.error);
        }
        else
        {
            print (w.text);
        }
        if (instance != null)
        {
            instance.SendMessage ("GetScores");
        }
    }

    IEnumerator GetScores()
    {
        scores = string.Empty;
        // The fetch asks for ten entries.
        WWW w = new WWW (URL + "?limit=10");
        yield return w;
        if (w.error != null)
        {
            print ("There was an error getting the high scores: " + w.error);
        }
        else
        {
            scores = w.text;
        }
    }
}
