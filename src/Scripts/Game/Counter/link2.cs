using UnityEngine;
using TMPro;
using UnityEngine.UI;
using NetMQ;
using NetMQ.Sockets;
using AsyncIO;

public class link2 : MonoBehaviour
{
    [Header("Apple")]
    public GameObject apple;

    [Header("Enemy")]
    public GameObject enemy;

    private ScoreManager scoreManager;
    private KillCounter killCounter;

    private float scoreAddAmount = 150f;

    Health m_Health;

    // Start is called before the first frame update
    void Start()
    {
        // ScoreManager and KillCounter must both be on the object tagged GameController, or OnDie
        // fails when it uses them.
        scoreManager = GameObject.FindGameObjectWithTag("GameController").GetComponent<ScoreManager>();
        killCounter = GameObject.FindGameObjectWithTag("GameController").GetComponent<KillCounter>();

        m_Health = GetComponent<Health>();


        //HandleErrorIfNullGetComponent is a method that is called to check if a particular item or component has been correctly assigned
        DebugUtility.HandleErrorIfNullGetComponent<Health, Destructable>(m_Health, this, apple);

        //onDamaged is an event that has 2 parameters, float and GameObject
        m_Health.onDamaged += OnDamaged;

        //onDie is an event that doesn't have any parameters
        m_Health.onDie += OnDie;

    }

    void OnDamaged(float damage, GameObject damageSource)
    {
    }

    void OnDie()
    {
        // Each death adds 150 to the score and counts as both a shooter and an apple.
        scoreManager.AddScore(scoreAddAmount);
        killCounter.IncrementByOneShooters();
        killCounter.IncrementByOneApples();
        Destroy(enemy);
    }
}
