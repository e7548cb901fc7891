/*
 * One prize of the drawings: its title and the time of its next drawing. The rest of a listing
 * comes with its job (J14).
 */
using System;

public class PrizeData {
	public string Title;
	public DateTime dateTime;
}
