/*
 * Result of a prize drawing: winning ticket, ticket total, a low and high range, and winner name
 * and icon, with an empty constructor for field-by-field filling.
 */
using UnityEngine;

public class DrawingData {
	public int winningTicket;
	public int totalTickets;
	public int lowRange;
	public int highRange;
	public string winnerName;
	public string winnerIcon;
	
	public DrawingData() {
		
	}
	
	public DrawingData (int winningTicket, int totalTickets, int lowRange, int highRange, string winnerName, string winnerIcon)
	{
		this.winningTicket = winningTicket;
		this.totalTickets = totalTickets;
		this.lowRange = lowRange;
		this.highRange = highRange;
		this.winnerName = winnerName;
		this.winnerIcon = winnerIcon;
	}
}
