/*
 * Shared enumerations and small data structs, grouped by region: audio item picking, layers and
 * track states, coin amounts, spline clamping and orientation options, login results, ball motion,
 * flick states, progress counts, game modes, capture settings and jersey colours. The regions only
 * group the code.
 */
using UnityEngine;
using System;


    #region FMODAudioManager
	/// <summary>
	/// Specifies how sub items should be picked from the parent item
	/// </summary>
	[Serializable]
	public enum AudioPickSubItemMode
	{
		Disabled,
		Random,
		RandomNotSameTwice,
		Sequence,
		SequenceWithRandomStart,
		AllSimultaneously,
		TwoSimultaneously,
		StartLoopSequenceWithFirst
	}

	/// <summary>
	/// Specifies if a sub item is an audio clip or an item
	/// </summary>
	[Serializable]
	public enum AudioSubItemType
	{
		Clip,
		Item
	}

	/// <summary>
	/// Layer type
	/// </summary>
	[Serializable]
	public enum AudioTrackLayer
	{
		Undefined,
		Music,
		SFX,
		VoiceOver
	}


	/// <summary>
	/// State for a track
	/// </summary>
	public enum AudioTrackState
	{
		Playing,
		Paused,
		Stopped,
		Canceled
	}
    #endregion // FMODAudioManager

    #region TrickShot

[Serializable]
public enum CoinValues {
	/// <summary>
	/// Each member's value is the coin amount in its name, so casting to int gives the amount
	/// directly; none is 0.
	/// </summary>
	none = 0,
	Coins90 = 90,
	Coins500 = 500,
	Coins1200 = 1200,
	Coins2500 = 2500,
	Coins6500 = 6500,
	Coins14000 = 14000
}
#endregion // TrickShot

#region Curvy
public enum CurvyClamping
{
	Clamp,
	Loop,
	PingPong
}

public enum CurvyInitialUpDefinition
{
	ControlPoint,
	MinAxis
}

public enum CurvyInterpolation
{
	Linear,
	CatmulRom,
	TCB,
	Bezier
}

public enum CurvyOrientation
{
	None,
	Tangent,
	ControlPoints
}

public enum CurvyOrientationSwirl
{
	None,
	Segment,
	Spline
}
#endregion // Curvy
#region FacebookAccountLinkingController
	public enum FacebookLoginResponses
	{
		LoggedIn,
		AccountAlreadyLinked,
		Failed
	}
#endregion // FacebookAccountLinkingController
#region BallBehavior

	public enum BallMotion
	{
		Static,
		Rolling,
		Bouncing,
		Airborne
	}
#endregion // BallBehavior

#region Curve/Flick
	/// <summary>
	/// Holds only the curl force as a 2D vector, which is zero in a default instance.
	/// </summary>
	public struct CurlData
	{
		public Vector2 curlForce;
	}

	public enum FlickInterpState
	{
		Idle,
		PreKickImpact,
		PostKickImpact
	}
#endregion // Curve/Flick

#region GameProgressWindow
	public struct GameProgress {
		/// <summary>
		/// Both counts start at zero in a default instance.
		/// </summary>
		public int numTotalBalls;
		public int numEarnedBalls;
	}
#endregion // GameProgressWindow
#region GameMode

	public enum GameMode {
		Career,
		Blitz,
		Challenge
	}
#endregion // GameMode
#region Video Capture
    /// <summary>
    /// As a struct, it is copied with its location, size and framerate on every assignment.
    /// </summary>
    public struct CaptureInfo
    {
        public string frameDataLocation;
        public Vector2 videoSize;
        public int framerate;
    }
#endregion // Video Capture
#region Customizers
	public enum CustomJerseyColor
	{
		BLACK,
		WHITE,
		YELLOW,
		RED,
		GREEN,
		BLUE,
		PURPLE,
		RAINBOW
	}
#endregion
