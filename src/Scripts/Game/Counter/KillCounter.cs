/*
 * Keeps one public tally per enemy kind; each tally is raised by one through its own method and
 * read directly from the field.
 */
using UnityEngine;

public class KillCounter : MonoBehaviour
{
    public int apples;
    public int shooters;
    public int roamers;

    public void IncrementByOneApples()
    {
        apples++;
    }

    public void IncrementByOneShooters()
    {
        shooters++;
    }

    public void IncrementByOneRoamers()
    {
        roamers++;
    }
}
