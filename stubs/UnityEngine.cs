// Stand-in for the Unity engine: only the members the scripts call.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    public MonoBehaviour ()
    {
        SendMessage ("Awake");
    }

    public static void print (object message)
    {
        Console.WriteLine (message);
    }

    /// <summary>
    /// Runs the whole routine at once, ignoring yields, whereas Unity resumes it frame by frame.
    /// </summary>
    public void StartCoroutine (IEnumerator routine)
    {
        while (routine.MoveNext ())
        {
        }
    }

    public void SendMessage (string methodName)
    {
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        if (GetType ().GetMethod (methodName, flags).Invoke (this, null) is IEnumerator routine)
        {
            StartCoroutine (routine);
        }
    }
}

public class WWWForm
{
    public Dictionary<string, string> fields = new ();

    public void AddField (string fieldName, string value)
    {
        fields[fieldName] = value;
    }
}

public class WWW
{
    static HttpClient client = new ();
    public string text, error;

    /// <summary>
    /// Blocks until the reply arrives, unlike Unity's WWW, which loads in the background.
    /// </summary>
    public WWW (string url, WWWForm form = null)
    {
        var response = form == null ? client.GetAsync (url).Result
            : client.PostAsync (url, new FormUrlEncodedContent (form.fields)).Result;
        text = response.Content.ReadAsStringAsync ().Result;
        if (!response.IsSuccessStatusCode)
        {
            error = (int)response.StatusCode + " " + response.ReasonPhrase;
        }
    }
}
