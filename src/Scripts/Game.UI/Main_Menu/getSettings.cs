/*
 * Reads the saved volume, quality, fullscreen and resolution settings into public fields at Start.
 * A missing key gives 0.
 */
using UnityEngine;

public class getSettings : MonoBehaviour
{
    public float volume;
    public int qualityIndex;
    public bool isFullScreen;
    public int resolutionIndex;

    // Start is called before the first frame update
    void Start()
    {
        volume = PlayerPrefs.GetFloat("Master Volume");
        qualityIndex = PlayerPrefs.GetInt("Quality");
        // Fullscreen is stored as an int, and only 1 counts as true.
        isFullScreen = PlayerPrefs.GetInt("isFull") == 1;
        resolutionIndex = PlayerPrefs.GetInt("Resolution");
    }
}
