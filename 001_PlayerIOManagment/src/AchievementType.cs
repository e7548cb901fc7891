/*
 * Lists the achievements as an enum whose members take implicit values from 0 upward in order, so
 * inserting or reordering members changes the number that every later member stands for.
 */
using UnityEngine;

public enum AchievementType
{
	CarFire,
	WaterJug,
	GangnamStyle,
	SpectatorBall,
	MultiplePowerups,
	CrotchShot,
	GoalieHeadShot,
	Strikeout,
	Trickshot,
	HitCamera,
	BlitzThreeTimes,
	CornerKick,
	HitFrozenDefender,
	HitYourself,
	PerfectFTUE,
	GreatAim,
	FirstEquip,
	UnlockAllVideos,
	WaitForBlitz,
	BlitzTopScore,
	TicketCollector,
	ScoreHundred,
	ScoreThousand,
	ScoreTenThousand,
	LookingGood,
	LoginWeek,
	LoginMonth,
	FireballFrozenDefender,
	FavelaFinish,
	JuniorFinish,
	NationalFinish,
	WorldFinish,
	DevNameJersey,
	WorldCupReady,
    ScorePele,
}
