/*
 * Spawns one enemyPrefab in Start, then one more every waitTime seconds whether or not earlier
 * ones still exist. Each copy is placed with x between 15 and 19, y at 2 and z at 15, and is
 * turned -90 degrees about y. The enemy field only refers to the newest copy.
 */
using UnityEngine;

public class spawn_health_2 : MonoBehaviour
{
    Vector3 Min;
    Vector3 Max;

    float x;
    float y;
    float z;

    public GameObject enemyPrefab;
    GameObject enemy;

    [Tooltip("Spawn time duration")]
    public float waitTime = 15.0f;
    private float timer = 0.0f;

    // Start is called before the first frame update
    void Start()
    {
        Min = new Vector3(15, 2, 15);
        Max = new Vector3(19, 2, 15);


        x = Random.Range(Min.x, Max.x);
        y = Random.Range(Min.y, Max.y);
        z = Random.Range(Min.z, Max.z);

        enemy = Instantiate(enemyPrefab);
        enemy.transform.position = new Vector3(x, y, z);

        float angle = -90;
        enemy.transform.Rotate(0, angle, 0);

    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        // There is no check for an existing copy, so copies pile up for as long as nothing removes
        // them.
        if (timer > waitTime)
        {
            Min = new Vector3(15, 2, 15);
            Max = new Vector3(19, 2, 15);


            x = Random.Range(Min.x, Max.x);
            y = Random.Range(Min.y, Max.y);
            z = Random.Range(Min.z, Max.z);


            enemy = Instantiate(enemyPrefab);
            enemy.transform.position = new Vector3(x, y, z);

            float angle = -90;
            enemy.transform.Rotate(0, angle, 0);
            // Subtracting keeps the remainder, e.g. 15.2 leaves 0.2. At most one copy spawns per
            // frame, even after a long frame.
            timer = timer - waitTime;
        }
    }
}
