/*
 * Unlocks the configured achievement whenever an object tagged requiredTag hits or enters this
 * object.
 */
using UnityEngine;

public class AchievementCollisionHandler : MonoBehaviour {
    public AchievementType achievementToUnlock;
    public string requiredTag = "Ball";

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == requiredTag)
        {
            AchievementManager.Achieve(achievementToUnlock);
        }
    }

    /// <summary>
    /// Trigger contacts raise no OnCollisionEnter, so this callback repeats the same tag check for
    /// them.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == requiredTag)
        {
            AchievementManager.Achieve(achievementToUnlock);
        }
    }
}
