using UnityEngine;

/// <summary>
/// Keeps a single music player alive across scene loads so the soundtrack plays without restarting.
/// </summary>
public class MusicLoop : MonoBehaviour
{

	// Use this for initialization
    void Awake()
    {
        //Allows us to have our background soundtrack carry over from other scenes
        if (GameObject.FindGameObjectsWithTag("Music").Length > 1)
        {
            // Destroy takes effect at the end of the frame, so the DontDestroyOnLoad call below
            // still runs on the doomed copy without harm.
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(transform.gameObject);
    }
}
