/*
 * Shows the player's current emotion and the emotion tied to the high score, both read from
 * PlayerPrefs in Start, and lets UI buttons accept or flip a suggested value stored under "Pop
 * Emotion". Confirm takes that value as it is, while Deny swaps Normal and Stressed. Both save it
 * as "Current Emotion" and then call updateHighScoreEmotion, which records it only when the loaded
 * high score equals the loaded current score.
 */
using UnityEngine;
using UnityEngine.UI;

public class getScoreEmotion : MonoBehaviour
{
    public static string emotion;
    public Text emotionStatus;
    public static float high_score;
    public static float current_score;
    public static string highScoreEmotion;
    public Text highScoreEmotionStatus;

    // Start is called before the first frame update
    void Start()
    {
        // "unknown" is the fallback both labels show when their key has never been saved.
        emotion = "unknown";
        emotionStatus.text = PlayerPrefs.GetString("Current Emotion", emotion);
        highScoreEmotionStatus.text = PlayerPrefs.GetString("High Score Emotion", emotion);
        // The field is passed as its own default, so a missing key keeps the static value, which
        // is 0 on a first load.
        high_score = PlayerPrefs.GetFloat("High Score", high_score);
        current_score = PlayerPrefs.GetFloat("Current Score", current_score);
       
    }

    public void updateHighScoreEmotion(string emotion)
    {
        // Exact float equality, so the emotion is stored only if this run's score is the high
        // score, e.g. both 900.
        if (high_score == current_score)
        {
            highScoreEmotion = emotion;
            highScoreEmotionStatus.text = highScoreEmotion;
            PlayerPrefs.SetString("High Score Emotion", highScoreEmotion);
            PlayerPrefs.Save();
        }
    }

    public void Deny()
    {
        if(PlayerPrefs.GetString("Pop Emotion", emotion)  == "Normal")  
        {
            emotion = "Stressed";
            emotionStatus.text = emotion;
            PlayerPrefs.SetString("Current Emotion", emotion);
            PlayerPrefs.Save();
            updateHighScoreEmotion(emotion);
            // Without this return, an unset "Pop Emotion" would fall back to the new "Stressed"
            // value and the next check would flip it straight back to Normal.
            return;
        }

        if (PlayerPrefs.GetString("Pop Emotion", emotion) == "Stressed")
        {
            emotion = "Normal";
            emotionStatus.text = emotion;
            PlayerPrefs.SetString("Current Emotion", emotion);
            PlayerPrefs.Save();
            updateHighScoreEmotion(emotion);
            return;
        }
    }

    public void Confirm()
    {
        emotion = PlayerPrefs.GetString("Pop Emotion");
        emotionStatus.text = emotion;
        PlayerPrefs.SetString("Current Emotion", emotion);
        PlayerPrefs.Save();
        updateHighScoreEmotion(emotion);
    }
}
