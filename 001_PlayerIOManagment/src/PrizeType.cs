/*
 * Seven prize kinds, ordered from signed photo to World Cup final.
 */
using UnityEngine;

public enum PrizeType
{
    PrizeSignedPhoto,

    PrizeSignedBall,

    PrizeSignedJersey,

    PrizeWorldCupGroup,

    PrizeMoviePremiere,

    PrizeProContract,

    PrizeWorldCupFinal,
}
