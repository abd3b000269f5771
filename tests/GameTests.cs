/*
 * These tests check the game scripts against the stubbed engine. Each test builds a scene by hand,
 * advances it with Engine.Step and asserts on scores, kill counts, spawned copies and stored
 * preferences. The constructor runs before every test and clears the static scene, pending
 * invokes, engine time and PlayerPrefs, so no state leaks between tests. Prefabs are inactive
 * objects, so only their copies count, and those are found by the "(Clone)" name suffix. Any value
 * that a component reads in Start must be set before the first Engine.Step, because that step
 * calls Start.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
    }

    static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name);
        // An inactive prefab's own components are never started or updated, and its Transform is
        // left out of Copies.
        prefab.SetActive(false);
        return prefab;
    }

    static Transform[] Copies(string name)
    {
        // Every GameObject gets a Transform when it is constructed, so this yields one entry per
        // live, active copy. A destroyed copy has already left the scene.
        return Object.FindObjectsOfType<Transform>().Where(transform => transform.gameObject.name == name + "(Clone)").ToArray();
    }

    static getScoreEmotion Menu(string detected, float currentScore)
    {
        PlayerPrefs.SetString("Pop Emotion", detected);
        PlayerPrefs.SetFloat("Current Score", currentScore);
        // The high score is fixed at 100, so a current score of 100 ties it and a score of 50
        // falls below it; the Deny theory cases depend on this.
        PlayerPrefs.SetFloat("High Score", 100f);
        getScoreEmotion menu = new GameObject("Main Menu").AddComponent<getScoreEmotion>();
        // The two Text components are assigned by field, because GetComponent would only return
        // the first of them.
        menu.emotionStatus = menu.gameObject.AddComponent<Text>();
        menu.highScoreEmotionStatus = menu.gameObject.AddComponent<Text>();
        // This one frame runs getScoreEmotion's Start, which fills both texts.
        Engine.Step(0.1f);
        return menu;
    }

    [Fact]
    public void KillingAnAppleAShooterAndARoamerScoresCountsAndDestroysThem()
    {
        GameObject controller = new GameObject("GameController") { tag = "GameController" };
        ScoreManager scoreManager = controller.AddComponent<ScoreManager>();
        KillCounter killCounter = controller.AddComponent<KillCounter>();
        GameObject[] prefabs = { Prefab("Apple"), Prefab("Shooter"), Prefab("Roamer") };
        link appleLink = prefabs[0].AddComponent<link>();
        // Clone remaps references to the prefab onto each copy, so a copy's link refers to that
        // copy.
        appleLink.apple = appleLink.enemy = prefabs[0];
        link2 shooterLink = prefabs[1].AddComponent<link2>();
        shooterLink.apple = shooterLink.enemy = prefabs[1];
        link3 roamerLink = prefabs[2].AddComponent<link3>();
        roamerLink.apple = roamerLink.enemy = prefabs[2];
        foreach (GameObject prefab in prefabs)
        {
            prefab.AddComponent<Health>();
        }
        // Instantiate gives active copies, and each Health is taken from a copy, not from the
        // prefab.
        Health[] healths = prefabs.Select(prefab => Object.Instantiate(prefab).GetComponent<Health>()).ToArray();
        // A stored high score of 300 sits above the first two totals (75 and 225) and below the
        // third (400).
        PlayerPrefs.SetFloat("High Score", 300f);
        // The step runs Health.Start, which sets currentHealth to the default maxHealth of 10.
        Engine.Step(0.1f);

        // The first hit takes health from 10 to 0 and raises onDie. The second takes it to -10,
        // but m_IsDead blocks a second onDie, so the apple scores and counts only once.
        healths[0].TakeDamage(10f, controller);
        healths[0].TakeDamage(10f, controller);
        Assert.Equal((75f, 1, 0, 0), (scoreManager.score, killCounter.apples, killCounter.shooters, killCounter.roamers));
        // The destroyed copy compares equal to null through the stub's == operator, while the
        // prefab is untouched.
        Assert.True(healths[0].gameObject == null && prefabs[0] != null);
        healths[1].TakeDamage(10f, controller);
        // The shooter kill adds 150, taking the score from 75 to 225.
        Assert.Equal((225f, 2, 1, 0), (scoreManager.score, killCounter.apples, killCounter.shooters, killCounter.roamers));
        // 225 is still below 300, so only the current score has changed.
        Assert.Equal((225f, 300f), (PlayerPrefs.GetFloat("Current Score"), PlayerPrefs.GetFloat("High Score")));
        healths[2].TakeDamage(10f, controller);
        // The roamer kill adds 175, and the total of 400 now beats the stored 300, so both keys
        // read 400.
        Assert.Equal((400f, 3, 1, 1), (scoreManager.score, killCounter.apples, killCounter.shooters, killCounter.roamers));
        Assert.True(healths[1].gameObject == null && healths[2].gameObject == null);
        Assert.Equal((400f, 400f), (PlayerPrefs.GetFloat("Current Score"), PlayerPrefs.GetFloat("High Score")));
    }

    [Fact]
    public void ALinkOnAnObjectWithNoHealthLogsAnError()
    {
        new GameObject("GameController") { tag = "GameController" };
        GameObject apple = new GameObject("Bare Apple");
        apple.AddComponent<link>().apple = apple;
        // The stub's Debug.LogError writes to Console.Error, so the error stream is swapped out to
        // capture the message and restored afterwards.
        StringWriter error = new StringWriter();
        TextWriter standardError = System.Console.Error;
        System.Console.SetError(error);
        Engine.Step(0.1f);
        System.Console.SetError(standardError);
        // The message follows DebugUtility's pattern: the source type name, its object name, the
        // missing component's type name and the object that was searched.
        Assert.Contains("link on Bare Apple found no Health on Bare Apple", error.ToString());
    }

    [Fact]
    public void TheAppleSpawnerPlacesOneAppleAndAnotherOnlyWhenItIsGoneAndTheWaitIsOver()
    {
        new GameObject("Spawner").AddComponent<spawn_apples>().enemyPrefab = Prefab("Apple");
        Engine.Step(0.1f);
        Transform apple = Assert.Single(Copies("Apple"));
        Assert.InRange(apple.position.x, 30f, 40f);
        Assert.InRange(apple.position.z, 8f, 35f);
        Assert.Equal((2f, -90f), (apple.position.y, apple.rotation.eulerAngles.y));

        Object.Destroy(apple.gameObject);
        // Engine time runs 0.1, then 1.1, then 3.1, then 7.1. No apple is back at 1.1, one is back
        // by 3.1, and there is still only one at 7.1 although it was never destroyed.
        Engine.Step(1f);
        Assert.Empty(Copies("Apple"));
        Engine.Step(2f);
        Assert.Single(Copies("Apple"));
        Engine.Step(4f);
        Assert.Single(Copies("Apple"));
    }

    [Fact]
    public void TheShooterSpawnerWaitsThenPlacesOneShooterAtATime()
    {
        new GameObject("Spawner").AddComponent<spawn_shooters>().enemyPrefab = Prefab("Shooter");
        // At time 6 no shooter exists, at 8 exactly one stands at x 30, and at 16 there is still
        // only that one.
        Engine.Step(6f);
        Assert.Empty(Copies("Shooter"));
        Engine.Step(2f);
        Assert.Equal(30f, Assert.Single(Copies("Shooter")).position.x);
        Engine.Step(8f);
        Assert.Single(Copies("Shooter"));
    }

    [Fact]
    public void TheHealthPackSpawnersPlaceOneAtStartAndOneMoreEachWait()
    {
        new GameObject("Spawner").AddComponent<spawn_health>().enemyPrefab = Prefab("Pack");
        new GameObject("Spawner 2").AddComponent<spawn_health_2>().enemyPrefab = Prefab("Pack 2");
        Engine.Step(0.1f);
        // Each health spawner places one copy on its first frame and one more after another 15
        // seconds.
        Assert.Equal((1, 1), (Copies("Pack").Length, Copies("Pack 2").Length));
        Engine.Step(15f);
        Assert.Equal((2, 2), (Copies("Pack").Length, Copies("Pack 2").Length));
    }

    [Fact]
    public void TheRandomSpawnerCopiesOneOfItsObjectsEverySpawnTime()
    {
        GameObject roamer = Prefab("Roamer");
        // The prefab is turned 45 degrees about y, and the test expects the copy to keep that
        // angle.
        roamer.transform.Rotate(0, 45, 0);
        new GameObject("Spawner").AddComponent<Spawn>().objects = new[] { roamer };
        Engine.Step(1f);
        Engine.Step(5f);
        // At time 6 nothing has spawned; at time 7 exactly one roamer copy exists.
        Assert.Empty(Copies("Roamer"));
        Engine.Step(1f);
        Transform copy = Assert.Single(Copies("Roamer"));
        Assert.Equal((0.5f, 45f), (copy.position.y, copy.rotation.eulerAngles.y));
        Assert.InRange(copy.position.x, -17f, 16f);
        Assert.InRange(copy.position.z, -17f, 16f);
        // The x position has to be a whole number.
        Assert.Equal(copy.position.x, (int)copy.position.x);
    }

    [Fact]
    public void StartShowsTheStoredEmotionsAndConfirmTakesTheDetectedOne()
    {
        // Start is expected to show the stored current emotion, and "unknown" where no high-score
        // emotion is stored.
        PlayerPrefs.SetString("Current Emotion", "Happy");
        getScoreEmotion menu = Menu("Sad", 100f);
        Assert.Equal(("Happy", "unknown"), (menu.emotionStatus.text, menu.highScoreEmotionStatus.text));
        // Confirm takes the detected "Sad". Because a score of 100 ties the stored high score, the
        // high-score emotion becomes "Sad" too.
        menu.Confirm();
        Assert.Equal(("Sad", "Sad"), (menu.emotionStatus.text, menu.highScoreEmotionStatus.text));
        Assert.Equal(("Sad", "Sad"), (PlayerPrefs.GetString("Current Emotion"), PlayerPrefs.GetString("High Score Emotion")));
    }

    [Theory]
    [InlineData("Normal", 100f, "Stressed", "Stressed")]
    [InlineData("Stressed", 50f, "Normal", "")]
    [InlineData("Happy", 100f, "", "")]
    public void DenyTurnsNormalAndStressedAroundAndTheHighScoreEmotionFollowsOnlyTheHighScore(string detected, float currentScore, string emotion, string highScoreEmotion)
    {
        // "Normal" and "Stressed" are swapped, while "Happy" leaves nothing stored, which reads
        // back as the empty default. At a score of 50, below the high score, no high-score emotion
        // is stored.
        Menu(detected, currentScore).Deny();
        Assert.Equal((emotion, highScoreEmotion), (PlayerPrefs.GetString("Current Emotion"), PlayerPrefs.GetString("High Score Emotion")));
    }

    [Fact]
    public void SettingsLoadTheStoredValues()
    {
        PlayerPrefs.SetFloat("Master Volume", 0.5f);
        PlayerPrefs.SetInt("Quality", 2);
        // Each key is set with the type it is read back as, since the stub returns the default on
        // a type mismatch. An isFull of 1 is expected to read as true.
        PlayerPrefs.SetInt("isFull", 1);
        PlayerPrefs.SetInt("Resolution", 3);
        getSettings settings = new GameObject("Settings").AddComponent<getSettings>();
        Engine.Step(0.1f);
        Assert.Equal((0.5f, 2, true, 3), (settings.volume, settings.qualityIndex, settings.isFullScreen, settings.resolutionIndex));
    }
}
