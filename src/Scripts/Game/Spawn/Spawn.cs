/*
 * Every spawnTime seconds, starting one interval after Start, clones a random prefab from objects
 * at a random x and z and a fixed height.
 */
using UnityEngine;

public class Spawn : MonoBehaviour
{
    public float spawnTime = 6.0f;
    public GameObject[] objects;
    private Vector3 spawnPosition;

    // Start is called before the first frame update
    void Start()
    {
        //Spawn
        InvokeRepeating("respawn", spawnTime, spawnTime);
    }

    void respawn()
    {
        // The int overload excludes the upper bound, so x and z are whole numbers from -17 to 16.
        spawnPosition.x = Random.Range(-17, 17);
        spawnPosition.y = 0.5f;
        spawnPosition.z = Random.Range(-17, 17);

        // objects must not be empty, and the int overload yields an index from 0 to Length-1.
        GameObject original = objects[Random.Range(0, objects.Length)];
        Instantiate(original, spawnPosition, original.transform.rotation);
    }
}
