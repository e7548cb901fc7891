/*
 * Reports a carrier name and an ISO country code, both always the empty string.
 */
using UnityEngine;

public class CarrierInfo
{
	public static string GetCarrierName()
	{
		return string.Empty;
	}

	public static string GetIsoCountryCode()
	{
		return string.Empty;
	}
}
