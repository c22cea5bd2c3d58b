/*
 * Keeps a static reference to the last instance awakened, holding one integer count.
 */
using UnityEngine;

public class EngineControl : MonoBehaviour
{
    public static EngineControl instance;
    public int giftsCollected;

    private void Awake ()
    {
        instance = this;
    }
}
