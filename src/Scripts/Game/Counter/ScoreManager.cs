using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    public float score;

    // Stores the score as "Current Score", and as "High Score" when it beats the stored one
    public void AddScore(float amount)
    {
        score += amount;
        PlayerPrefs.SetFloat("Current Score", score);

        // An unset High Score reads 0, so any positive score becomes the high score.
        if (score > PlayerPrefs.GetFloat("High Score"))
        {
            PlayerPrefs.SetFloat("High Score", score);
        }

        PlayerPrefs.Save();
    }
}
