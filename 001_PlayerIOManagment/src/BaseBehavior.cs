/*
 * Common base of some game behaviours; it adds nothing to MonoBehaviour.
 */
using UnityEngine;

public class BaseBehavior : MonoBehaviour {
}
