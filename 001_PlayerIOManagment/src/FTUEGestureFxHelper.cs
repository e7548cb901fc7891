/*
 * On enable, clears the walker's spline; after that, each physics step copies in the gesture
 * panel's spline while the walker has none.
 */
using UnityEngine;

public class FTUEGestureFxHelper : MonoBehaviour {

    public GesturePanel gesturePanel;
    public SplineWalker splineWalker;

    void OnEnable()
    {
        splineWalker.Spline = null;
    }
    
	void FixedUpdate () {
	    if(splineWalker.Spline == null)
        {
            splineWalker.Spline = gesturePanel.spline;
        }	
	}
}
