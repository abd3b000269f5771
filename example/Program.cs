// Plays the Unity host's part: a minute of the level, then the main menu.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Score and kill counts live on this one object, and it carries the tag that
// GameObject.FindGameObjectWithTag matches.
GameObject controller = new GameObject("GameController") { tag = "GameController" };
ScoreManager scoreManager = controller.AddComponent<ScoreManager>();
KillCounter killCounter = controller.AddComponent<KillCounter>();
GameObject player = new GameObject("Player");

// Enemy prefabs get a link component whose references point back at the prefab itself.
GameObject apple = Prefab("Apple", true);
link appleLink = apple.AddComponent<link>();
// Pointing apple and enemy at the prefab is what makes each copy's link refer to that copy,
// because GameObject.Clone remaps any field that holds the original object onto its copy.
appleLink.apple = appleLink.enemy = apple;
GameObject shooter = Prefab("Shooter", true);
link2 shooterLink = shooter.AddComponent<link2>();
shooterLink.apple = shooterLink.enemy = shooter;
GameObject roamer = Prefab("Roamer", true);
link3 roamerLink = roamer.AddComponent<link3>();
roamerLink.apple = roamerLink.enemy = roamer;
GameObject healthPack = Prefab("HealthPack", false);

// Each spawner's prefab has to be set before the first Engine.Step, because Start runs on that
// step and reads it.
controller.AddComponent<spawn_apples>().enemyPrefab = apple;
controller.AddComponent<spawn_shooters>().enemyPrefab = shooter;
controller.AddComponent<spawn_health>().enemyPrefab = healthPack;
// Both health spawners copy the same prefab, so their copies share the name "HealthPack(Clone)"
// that the count after the loop looks for.
controller.AddComponent<spawn_health_2>().enemyPrefab = healthPack;
controller.AddComponent<Spawn>().objects = new[] { roamer };

// 3600 frames of 1/60 s each make 60 seconds of engine time.
for (int frame = 1; frame <= 60 * 60; frame++)
{
    Engine.Step(1f / 60);
    // The condition holds on every 60th frame, so a kill wave comes once per simulated second.
    if (frame % 60 == 0)
    {
        // A Health that has not started yet has none to lose
        foreach (Health health in Object.FindObjectsOfType<Health>().Where(health => health.currentHealth > 0))
        {
            // A hit of maxHealth takes a started Health from maxHealth to 0, so onDie fires.
            // FindObjectsOfType returns an array, so copies destroyed during the loop do not
            // disturb it.
            health.TakeDamage(health.maxHealth, player);
        }
    }
}
System.Console.WriteLine("Score: " + scoreManager.score + "\nKills: apples " + killCounter.apples + ", shooters " + killCounter.shooters + ", roamers " + killCounter.roamers);
// Health packs have no Health and are never hit, so this counts every pack copy still in the
// scene.
System.Console.WriteLine("Health packs: " + Object.FindObjectsOfType<Transform>().Count(transform => transform.gameObject.name == "HealthPack(Clone)"));

// The main menu is another scene
Engine.Clear();
// The first command-line argument stands for the detected emotion, and "Normal" is used when none
// is given.
PlayerPrefs.SetString("Pop Emotion", args.Length > 0 ? args[0] : "Normal");
GameObject menu = new GameObject("Main Menu");
getScoreEmotion scoreEmotion = menu.AddComponent<getScoreEmotion>();
// Both Text components sit on one object, so they are handed over by field; GetComponent would
// only ever return the first one.
scoreEmotion.emotionStatus = menu.AddComponent<Text>();
scoreEmotion.highScoreEmotionStatus = menu.AddComponent<Text>();
getSettings settings = menu.AddComponent<getSettings>();
// One frame is enough for the Start of both menu components to run before Deny or Confirm is
// called.
Engine.Step(1f / 60);
// Only a second argument of exactly "deny" chooses Deny; anything else confirms.
if (args.Length > 1 && args[1] == "deny")
{
    scoreEmotion.Deny();
}
else
{
    scoreEmotion.Confirm();
}
System.Console.WriteLine("Emotion: " + scoreEmotion.emotionStatus.text + "\nHigh score emotion: " + scoreEmotion.highScoreEmotionStatus.text);
System.Console.WriteLine("Settings: volume " + settings.volume + ", quality " + settings.qualityIndex + ", full screen " + settings.isFullScreen + ", resolution " + settings.resolutionIndex);

// A prefab: an inactive object that only its copies bring into the level
static GameObject Prefab(string name, bool enemy)
{
    GameObject prefab = new GameObject(name);
    // Inactive, the prefab is skipped by Engine.Step, FindObjectsOfType and FindGameObjectWithTag,
    // while its copies start active.
    prefab.SetActive(false);
    if (enemy)
    {
        // Only enemies are made damageable.
        prefab.AddComponent<Health>();
    }
    return prefab;
}
