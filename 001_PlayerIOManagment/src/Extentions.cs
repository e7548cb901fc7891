/*
 * String helpers: an array lookup, a pattern check for email-like text, and a test for characters
 * outside lowercase letters and digits.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public static class Extentions{
	
	/// <summary>
	/// Returns -1 for a null or empty array, otherwise the first position of item using
	/// List.IndexOf string equality.
	/// </summary>
	public static int indexOf(this string[] str, string item){
		if(str == null || str.Length == 0)
			return -1;
		List<string> list = new List<string>(str);
		return list.IndexOf(item);
	}
	
	public static bool IsEmail(this string str) {
        // The domain must end in a 2 to 4 letter top-level part, or be four dot-separated groups
        // of 1 to 3 digits; \z allows no trailing newline.
        string patternLenient = @"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))\z";
        Regex reLenient = new Regex(patternLenient);
        Match m = reLenient.Match(str);
        return m.Success;
    }
	
	public static bool HasSpecialCharacter(this string str){
		// Uppercase letters and spaces also match, so "Abc" returns true.
		Regex r = new Regex("[^a-z0-9]");
        return r.IsMatch(str);
	}
}
