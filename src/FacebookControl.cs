/*
 * Keeps a static reference to the last instance awakened, holding two strings that start empty.
 */
using UnityEngine;

public class FacebookControl : MonoBehaviour
{
    public static FacebookControl instance;
    public string firstname = string.Empty;
    public string email = string.Empty;

    private void Awake ()
    {
        instance = this;
    }
}
