using UnityEngine;
using UnityEngine.Events;

public class Health : MonoBehaviour
{
    [Tooltip("Health at the start")]
    public float maxHealth = 10f;

    public float currentHealth;

    public UnityAction<float, GameObject> onDamaged;
    public UnityAction onDie;

    bool m_IsDead;

    // Start is called before the first frame update
    void Start()
    {
        currentHealth = maxHealth;
    }

    public void TakeDamage(float damage, GameObject damageSource)
    {
        // Not clamped, so health can go below zero.
        currentHealth -= damage;
        onDamaged?.Invoke(damage, damageSource);

        //onDie is raised only once, when health reaches 0
        if (currentHealth <= 0f && !m_IsDead)
        {
            // Set before onDie, so a handler that deals more damage cannot raise onDie again.
            m_IsDead = true;
            onDie?.Invoke();
        }
    }
}
