/*
 * Static helpers that keep spline indices and positions inside a spline's range. ClampIndex pins
 * an index to the ends, WrapIndex folds it around modulo the length, and WrapPosition maps a
 * distance along a spline of length len back into range by the chosen BaseSpline.SplineWrapMode.
 * None of them hold state.
 */
using UnityEngine;

public class SplineUtil
{
    /// <summary>
    /// Pins idx to [0, len-1]: with len 5, -2 becomes 0 and 9 becomes 4.
    /// </summary>
    public static int  ClampIndex(int idx, int len)
    {
        if ( idx < 0 )
        {
            idx = 0;
        }
        else if ( idx > len - 1 )
        {
            idx = len - 1;
        }

        return idx;
    }

    public static int WrapIndex(int idx, int len)
    {
        if (idx < 0)
        {
            // C# % keeps the sign of idx, so len is added to bring it up: with len 5, -2 % 5 is -2
            // and the result is 3; -5 gives 5, which the last % brings to 0.
            idx = (len + (idx % len)) % len;
        }
        else if ( idx >= len-1 )
        {
            idx = idx % len;
        }
        return idx;
    }

    public static float WrapPosition(BaseSpline.SplineWrapMode wrapmode, float pos, float len)
    {
        switch ( wrapmode )
        {
            case BaseSpline.SplineWrapMode.Loop:
            {
                if (pos < 0)
                {
                    // Adds one more whole length than fits in -pos: with len 10 and pos -3, loops
                    // is 1 and pos becomes 7.
                    var loops = ((int)(-pos / len)) + 1;
                    pos = pos + (loops * len);
                }
                else if (pos >= len)
                {
                    var loops = ((int)(pos / len));
                    pos = pos - (loops * len);
                }
                break;
            }
            case BaseSpline.SplineWrapMode.PingPong:
            {
                if (pos < 0)
                {
                    var loops = ((int)(-pos / len)) + 1;
                    if (loops % 2 == 0)
                    {
                        pos = pos + (loops * len);
                    }
                    else
                    {
                        // Odd lap counts run backwards: len 10 and pos -3 give loops 1 and 10 - 7
                        // = 3, a mirror at zero.
                        pos = len - (pos + (loops * len));
                    }
                }
                else if (pos >= len)
                {
                    var loops = ((int)(pos / len));
                    if (loops % 2 == 0)
                    {
                        pos = pos - (loops * len);
                    }
                    else
                    {
                        pos = len - (pos - (loops * len));
                    }
                }
                break;
            }
            case BaseSpline.SplineWrapMode.Repeat:
            {
                if (pos < 0)
                {
                    var loops = ((int)(-pos / len)) + 1;
                    pos = pos + (loops * len);
                }
                else if (pos >= len)
                {
                    var loops = ((int)(pos / len));
                    pos = pos - (loops * len);
                }
                break;
            }
            case BaseSpline.SplineWrapMode.Once:
            {
                // Once clamps to [0, len] with len itself allowed, while Loop and Repeat always
                // land below len when pos is positive.
                if ( pos < 0 )
                {
                    pos=0;
                }
                else if ( pos > len )
                {
                    pos = len;
                }
                break;
            }
        }
        return pos;
    }
}
