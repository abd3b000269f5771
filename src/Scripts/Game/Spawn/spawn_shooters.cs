/*
 * Without a Start spawn, the first copy appears only after waitTime seconds. After that there is
 * at most one copy alive, and a replacement appears once it is destroyed. x is always 30 because
 * Min.x equals Max.x.
 */
using UnityEngine;

public class spawn_shooters : MonoBehaviour
{
    Vector3 Min;
    Vector3 Max;

    float x;
    float y;
    float z;

    public GameObject enemyPrefab;
    GameObject enemy;

    [Tooltip("Spawn time duration")]
    public float waitTime = 7.0f;

    /// <summary>
    /// Because the timer is public, a value set in the Inspector shortens or lengthens the first
    /// wait.
    /// </summary>
    public float timer = 0.0f;

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        if (enemy == null && timer > waitTime)
        {
            Min = new Vector3(30, 2, 35);
            Max = new Vector3(30, 2, 8);


            x = Random.Range(Min.x, Max.x);
            y = Random.Range(Min.y, Max.y);
            z = Random.Range(Min.z, Max.z);

            enemy = Instantiate(enemyPrefab);
            enemy.transform.position = new Vector3(x, y, z);

            float angle = -90;
            enemy.transform.Rotate(0, angle, 0);

            timer = timer - waitTime;
        }
    }
}
