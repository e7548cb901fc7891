/*
 * Four purchase outcomes, with purchased as value 0 and orphaned as 3.
 */
using UnityEngine;

public enum PurchaseStatus
{
	purchased,
	canceled,
	failed,
	orphaned
}
