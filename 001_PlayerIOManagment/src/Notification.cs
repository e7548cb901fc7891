/*
 * Enum of notification kinds covering blitz events, prize drawing timing and engagement intervals.
 */
using UnityEngine;

public enum Notification
{
    BlitzPlaced,

    BlitzResult,

    BlitzNew,

    PrizeDrawingSoon,

    PrizeDrawingTomorrow,

    PrizeDrawingToday,

    PrizeDrawingAnnounced,

    Engagement14Days,

    Engagement7Days,

    Engagement3Days,
}
