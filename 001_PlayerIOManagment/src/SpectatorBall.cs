/*
 * Unlocks the SpectatorBall achievement when a collider tagged triggerTag enters a trigger on this
 * object.
 */
using UnityEngine;

public class SpectatorBall : MonoBehaviour {

    public string triggerTag = "Ball";

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == triggerTag)
        {
            AchievementManager.Achieve(AchievementType.SpectatorBall);
        }
    }
}
