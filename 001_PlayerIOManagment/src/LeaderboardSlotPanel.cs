/*
 * Rebuilds a scrollable grid of leaderboard rows from an array, one prefab instance per entry.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LeaderboardSlotPanel : MonoBehaviour {
	public GameObject leaderBoardSlotPrefab;
	public UIGrid leaderBoardSlotGrid;

	public void AddToItems(LeaderboardData[] highScores, Action onComplete = null)
	{
		// RemoveAllItems calls back synchronously, so rows are rebuilt and the grid and scroll
		// position reset before onComplete runs.
		RemoveAllItems( 
		delegate {			
			foreach(LeaderboardData data in highScores)
			{
				AddItem( data );				
			}

			leaderBoardSlotGrid.Reposition();
			this.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
		});
		
		if( onComplete != null )
		{
			onComplete();
		}
	}

	void AddItem(LeaderboardData data)
	{
		GameObject lb = NGUITools.AddChild( leaderBoardSlotGrid.gameObject, leaderBoardSlotPrefab );
		LeaderboardSlot slot = lb.GetComponent<LeaderboardSlot>();
		slot.SetData( data );
	}

	public void RemoveAllItems(Action onComplete = null)
	{
		List <GameObject> _leaderboardSlots = new List<GameObject>();
		foreach( Transform slot in leaderBoardSlotGrid.transform )
		{
			_leaderboardSlots.Add( slot.gameObject );
		}
		
		// Children are gathered first because destroying while iterating the transform would
		// change it; DestroyImmediate removes them at once so Reposition does not lay out rows
		// pending destruction.
		_leaderboardSlots.ForEach(child => DestroyImmediate(child));
		
		if( onComplete != null )
		{
			onComplete();
		}
	}
}
