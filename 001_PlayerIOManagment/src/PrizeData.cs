/*
 * One prize of the drawings, as the prize listings data file (PrizeListings) gives it: its id (the
 * name of its art), texts, prize and ticket types and the times of its drawings. numLeft and
 * dateTime are worked out by PrizeManager.UpdateListings: the drawings still to come and the time
 * of the next one.
 */
using System;

[Serializable]
public class PrizeData {
	public string idString;
	public string Title;
	public string Description;
	public string Info;
	public PrizeType prizeType;
	public TicketType ticketType;
	public DateTime[] times;
	[NonSerialized]
	public int numLeft;
	[NonSerialized]
	public DateTime dateTime;
}
