/*
 * Rewrites text into leetspeak by swapping letters for digits and symbols, with a degree from 0 to
 * 100 choosing how many letters change. ToLeet is an extension that hands its arguments straight
 * to Translate, so both share the default of 30. Translate clamps the degree, returns the input
 * untouched at 0, and otherwise walks the text one char at a time through the switch of the one
 * tier the degree falls in. Every tier keeps all letters of the tier below, sometimes with a new
 * replacement, and adds more, so higher degrees change more of the text.
 */
using UnityEngine;
using System.Text;

public static class Leet
{
    /// <summary>
    /// Extension form, so callers can write "hello".ToLeet(50); it adds no logic of its own.
    /// </summary>
    public static string ToLeet(this string text, int degree = 30)
    {
        return Translate(text, degree);
    }

    // Leet text converter
    public static string Translate(string text, int degree = 30)
    {
        // 30 by default
		// 0-100 is the range
        degree = degree >= 100 ? 100 : degree <= 0 ? 0 : degree;
		
		// 0, you do not want leet
		if(degree == 0){
			// Degree 0 hands back the same string instance with no copy; this is also the only
			// path on which a null text does not reach text.Length and throw.
			return text;
		}
		
		// The capacity is only a starting size; multi-char replacements such as |\/| make the
		// builder grow past it.
		var leetText = new StringBuilder(text.Length);

        // Iterate over the text
        foreach (char wasChar in text)
        {
			// 01-16, low-level l33t.
            if (degree < 17 && degree > 0)
            {
                // The tier test sits inside the loop but degree never changes, so every char of
                // one call goes through the same switch. Matching is exact per char, so letters
                // without a case label, accented ones included, fall to default.
                switch (wasChar)
                {
					// Pick just one. Should be visible still.
					// Shouldn't be confused with 1337.
                    case 'e':
                        leetText.Append("3");
                        break;
                    case 'E':
                        leetText.Append("3");
                        break;
                    // Any char without a case, digits and spaces included, is copied unchanged;
                    // the same holds in every tier.
                    default:
                        leetText.Append(wasChar);
                        break;
                }
            }
			// 17-32, moderate-level l33t.
			// Normal Leetspeak.
            else if (degree < 33 && degree > 16)
            {
                // Adds a, i and o to the e swap, in both cases: "Hello" at the default degree 30
                // becomes "H3ll0".
                switch (wasChar)
                {
                    // Add them all. Look at it.
                    case 'a':
						leetText.Append("4");
						break;
                    case 'e':
                        leetText.Append("3");
                        break;
                    case 'i':
						leetText.Append("1");
						break;
                    case 'o':
                        leetText.Append("0");
                        break;

                    // Upper-case letters map to the same digits as lower-case, so case is lost for
                    // these letters in the output.
                    case 'A':
						leetText.Append("4");
						break;
                    case 'E':
                        leetText.Append("3");
                        break;
                    case 'I':
						leetText.Append("1");
						break;
                    case 'O':
                        leetText.Append("0");
                        break;
                    default:
                        leetText.Append(wasChar);
                        break;

                }
            }
			// 33-48, second level of moderate l33t.
            else if (degree < 49 && degree > 32)
            {
                // Keeps the four vowel swaps and adds s, l, c, y, u and d; "Dollars" at degree 40
                // becomes "Ð0££4r$".
                switch (wasChar)
                {						
                    case 'a':
						leetText.Append("4");
						break;
                    case 'e':
                        leetText.Append("3");
                        break;
                    case 'i':
						leetText.Append("1");
						break;
                    case 'o':
                        leetText.Append("0");
                        break;

                    case 'A':
						leetText.Append("4");
						break;
                    case 'E':
                        leetText.Append("3");
                        break;
                    case 'I':
						leetText.Append("1");
						break;
                    case 'O':
                        leetText.Append("0");
                        break;

                    // Both cases of s give the same $, so "Ss" turns into "$$".
                    case 's':
                        leetText.Append("$");
                        break;
                    case 'S':
                        leetText.Append("$");
                        break;
                    case 'l':
                        leetText.Append("£");
                        break;
                    case 'L':
                        leetText.Append("£");
                        break;
                    case 'c':
                        leetText.Append("(");
                        break;
                    case 'C':
                        leetText.Append("(");
                        break;
                    case 'y':
                        leetText.Append("¥");
                        break;
                    case 'Y':
                        leetText.Append("¥");
                        break;
					// u and U both give µ; every swap in this tier is a single char, so the output
					// has the same length as the input.
					case 'u':
						leetText.Append("µ");
						break;
					case 'U':
						leetText.Append("µ");
						break;
					case 'd':
						leetText.Append("Ð");
						break;
					case 'D':
						leetText.Append("Ð");
						break;
						
					default:
                        leetText.Append(wasChar);
                        break;
                }
            }
			// 49-64, high-level l33t.
            else if (degree < 65 && degree > 48)
            {
                // Adds g, t, z and f swaps and a k case flip to the degree-33 set; every swap is
                // still one char, so "Hello" at 50 becomes "H3££0" with its length kept.
                switch (wasChar)
                {
					case 'a':
						leetText.Append("4");
						break;
                    case 'e':
                        leetText.Append("3");
                        break;
                    case 'i':
						leetText.Append("1");
						break;
                    case 'o':
                        leetText.Append("0");
                        break;

                    case 'A':
						leetText.Append("4");
						break;
                    case 'E':
                        leetText.Append("3");
                        break;
                    case 'I':
						leetText.Append("1");
						break;
                    case 'O':
                        leetText.Append("0");
                        break;
						
                    // Here k is not replaced by a symbol but only flips case: "Kick" becomes
                    // "k1(K".
                    case 'k':
                        leetText.Append("K");
                        break;
                    case 'K':
                        leetText.Append("k");
                        break;
					case 's':
                        leetText.Append("$");
                        break;
                    case 'S':
						leetText.Append("$");
						break;
					// g and t become digits, so "get" comes out as "937".
					case 'g':
						leetText.Append("9");
						break;
					case 'G':
						leetText.Append("9");
						break;
                    case 'l':
                        leetText.Append("£");
                        break;
                    case 'L':
                        leetText.Append("£");
                        break;
                    case 'c':
                        leetText.Append("(");
                        break;
                    case 'C':
                        leetText.Append("(");
                        break;
					case 't':
						leetText.Append("7");
						break;
					case 'T':
						leetText.Append("7");
						break;
					// z becomes 2 here and in every tier above.
					case 'z':
						leetText.Append("2");
						break;
					case 'Z':
						leetText.Append("2");
						break;
                    case 'y':
                        leetText.Append("¥");
                        break;
                    case 'Y':
                        leetText.Append("¥");
                        break;
					case 'u':
						leetText.Append("µ");
						break;
					case 'U':
						leetText.Append("µ");
						break;
					// f maps to the hooked ƒ, so the output is no longer plain ASCII.
					case 'f':
						leetText.Append("ƒ");
						break;
					case 'F':
						leetText.Append("ƒ");
						break;
					case 'd':
						leetText.Append("Ð");
						break;
					case 'D':
						leetText.Append("Ð");
						break;			
					default:
                        leetText.Append(wasChar);
                        break;
                }
            }
			// 65-80, yeah this is getting weird.
            else if (degree < 81 && degree > 64)
            {
                // Keeps the degree-49 letters, changes k to the two-char |{ and adds multi-char
                // drawings for n, w, h, v and m, so one letter can grow to four chars; "Hi" at 70
                // becomes "|-|1".
                switch (wasChar)
                {
					case 'a':
						leetText.Append("4");
						break;
                    case 'e':
                        leetText.Append("3");
                        break;
                    case 'i':
						leetText.Append("1");
						break;
                    case 'o':
                        leetText.Append("0");
                        break;

                    case 'A':
						leetText.Append("4");
						break;
                    case 'E':
                        leetText.Append("3");
                        break;
                    case 'I':
						leetText.Append("1");
						break;
                    case 'O':
                        leetText.Append("0");
                        break;
						
                    // Unlike the tier below, both cases of k become |{ here, so the case flip is
                    // gone.
                    case 'k':
                        leetText.Append("|{");
                        break;
                    case 'K':
                        leetText.Append("|{");
                        break;
					case 's':
                        leetText.Append("$");
                        break;
                    case 'S':
						leetText.Append("$");
						break;
					case 'g':
						leetText.Append("9");
						break;
					case 'G':
						leetText.Append("9");
						break;
                    case 'l':
                        leetText.Append("£");
                        break;
                    case 'L':
                        leetText.Append("£");
                        break;
                    case 'c':
                        leetText.Append("(");
                        break;
                    case 'C':
                        leetText.Append("(");
                        break;
					case 't':
						leetText.Append("7");
						break;
					case 'T':
						leetText.Append("7");
						break;
						
					case 'z':
						leetText.Append("2");
						break;
					case 'Z':
						leetText.Append("2");
						break;
                    case 'y':
                        leetText.Append("¥");
                        break;
                    case 'Y':
                        leetText.Append("¥");
                        break;
					case 'u':
						leetText.Append("µ");
						break;
					case 'U':
						leetText.Append("µ");
						break;
					case 'f':
						leetText.Append("ƒ");
						break;
					case 'F':
						leetText.Append("ƒ");
						break;
					case 'd':
						leetText.Append("Ð");
						break;
					case 'D':
						leetText.Append("Ð");
						break;
						
					// Backslashes are escaped in the literals; the text appended for n is the
					// three chars |, \ and |.
					case 'n':
						leetText.Append("|\\|");
						break;
					case 'N':
						leetText.Append("|\\|");
						break;
					// w is drawn as two v shapes, the four chars \/\/, so "wow" grows from three
					// chars to nine.
					case 'w':
						leetText.Append("\\/\\/");
						break;
					case 'W':
						leetText.Append("\\/\\/");
						break;
					// h is drawn as |-|, three chars for one.
					case 'h':
						leetText.Append("|-|");
						break;
					case 'H':
						leetText.Append("|-|");
						break;
					case 'v':
						leetText.Append("\\/");
						break;
					case 'V':
						leetText.Append("\\/");
						break;
					// m is one of the longest swaps at four chars, |\/|; "mom" becomes
					// "|\/|0|\/|".
					case 'm':
						leetText.Append("|\\/|");
						break;
					case 'M':
						leetText.Append("|\\/|");
						break;
						
					default:
                        leetText.Append(wasChar);
                        break;
					
                }
            }
			// 81-99, extra-violent leet.
            else if (degree > 80 && degree < 100)
            {
                // Keeps every degree-65 letter and adds r, b, q and x; "box" at 90 becomes "ß0)(".
                switch (wasChar)
                {
					case 'a':
						leetText.Append("4");
						break;
                    case 'e':
                        leetText.Append("3");
                        break;
                    case 'i':
						leetText.Append("1");
						break;
                    case 'o':
                        leetText.Append("0");
                        break;

                    case 'A':
						leetText.Append("4");
						break;
                    case 'E':
                        leetText.Append("3");
                        break;
                    case 'I':
						leetText.Append("1");
						break;
                    case 'O':
                        leetText.Append("0");
                        break;
						
					case 's':
                        leetText.Append("$");
                        break;
                    case 'S':
						leetText.Append("$");
						break;
					case 'g':
						leetText.Append("9");
						break;
					case 'G':
						leetText.Append("9");
						break;
                    case 'l':
                        leetText.Append("£");
                        break;
                    case 'L':
                        leetText.Append("£");
                        break;
                    case 'c':
                        leetText.Append("(");
                        break;
                    case 'C':
                        leetText.Append("(");
                        break;
					case 't':
						leetText.Append("7");
						break;
					case 'T':
						leetText.Append("7");
						break;
					case 'z':
						leetText.Append("2");
						break;
					case 'Z':
						leetText.Append("2");
						break;
                    case 'y':
                        leetText.Append("¥");
                        break;
                    case 'Y':
                        leetText.Append("¥");
                        break;
					case 'u':
						leetText.Append("µ");
						break;
					case 'U':
						leetText.Append("µ");
						break;
					case 'f':
						leetText.Append("ƒ");
						break;
					case 'F':
						leetText.Append("ƒ");
						break;
					case 'd':
						leetText.Append("Ð");
						break;
					case 'D':
						leetText.Append("Ð");
						break;
						
					case 'n':
						leetText.Append("|\\|");
						break;
					case 'N':
						leetText.Append("|\\|");
						break;
					case 'w':
						leetText.Append("\\/\\/");
						break;
					case 'W':
						leetText.Append("\\/\\/");
						break;
					case 'h':
						leetText.Append("|-|");
						break;
					case 'H':
						leetText.Append("|-|");
						break;
					case 'v':
						leetText.Append("\\/");
						break;
					case 'V':
						leetText.Append("\\/");
						break;
						
                    case 'k':
                        leetText.Append("|{");
                        break;
                    case 'K':
                        leetText.Append("|{");
                        break;
					// r and R both become the registered sign ®.
					case 'r':
						leetText.Append("®");
						break;
					case 'R':
						leetText.Append("®");
						break;
					case 'm':
						leetText.Append("|\\/|");
						break;
					case 'M':
						leetText.Append("|\\/|");
						break;
					// b and B both become ß, one char each.
					case 'b':
						leetText.Append("ß");
						break;
					case 'B':
						leetText.Append("ß");
						break;
					// q only turns upper-case, while Q gains a trailing cedilla char, so the two
					// cases still differ in the output.
					case 'q':
						leetText.Append("Q");
						break;
					case 'Q':
						leetText.Append("Q¸");
						break;
					// x is drawn as two facing brackets, )(, two chars for one.
					case 'x':
						leetText.Append(")(");
						break;
					case 'X':
						leetText.Append(")(");
						break;
						
					default:
                        leetText.Append(wasChar);
                        break;
					
                }
            }
			// 100, i present you the wall of symbols.
			// REALLY!?!??!?!
            else if (degree > 99)
            {
                // Reached only at exactly 100, which any larger degree is clamped to; keeps the
                // degree-81 letters, changes q to the pilcrow ¶ and adds j and p.
                switch (wasChar)
                {
					case 'a':
						leetText.Append("4");
						break;
                    case 'e':
                        leetText.Append("3");
                        break;
                    case 'i':
						leetText.Append("1");
						break;
                    case 'o':
                        leetText.Append("0");
                        break;

                    case 'A':
						leetText.Append("4");
						break;
                    case 'E':
                        leetText.Append("3");
                        break;
                    case 'I':
						leetText.Append("1");
						break;
                    case 'O':
                        leetText.Append("0");
                        break;	
					
					case 's':
                        leetText.Append("$");
                        break;
                    case 'S':
						leetText.Append("$");
						break;
					case 'g':
						leetText.Append("9");
						break;
					case 'G':
						leetText.Append("9");
						break;
                    case 'l':
                        leetText.Append("£");
                        break;
                    case 'L':
                        leetText.Append("£");
                        break;
                    case 'c':
                        leetText.Append("(");
                        break;
                    case 'C':
                        leetText.Append("(");
                        break;
					case 't':
						leetText.Append("7");
						break;
					case 'T':
						leetText.Append("7");
						break;
					case 'z':
						leetText.Append("2");
						break;
					case 'Z':
						leetText.Append("2");
						break;
                    case 'y':
                        leetText.Append("¥");
                        break;
                    case 'Y':
                        leetText.Append("¥");
                        break;
					case 'u':
						leetText.Append("µ");
						break;
					case 'U':
						leetText.Append("µ");
						break;
					case 'f':
						leetText.Append("ƒ");
						break;
					case 'F':
						leetText.Append("ƒ");
						break;
					case 'd':
						leetText.Append("Ð");
						break;
					case 'D':
						leetText.Append("Ð");
						break;
						
					case 'n':
						leetText.Append("|\\|");
						break;
					case 'N':
						leetText.Append("|\\|");
						break;
					case 'w':
						leetText.Append("\\/\\/");
						break;
					case 'W':
						leetText.Append("\\/\\/");
						break;
					case 'h':
						leetText.Append("|-|");
						break;
					case 'H':
						leetText.Append("|-|");
						break;
					case 'v':
						leetText.Append("\\/");
						break;
					case 'V':
						leetText.Append("\\/");
						break;
						
                    case 'k':
                        leetText.Append("|{");
                        break;
                    case 'K':
                        leetText.Append("|{");
                        break;
					case 'r':
						leetText.Append("®");
						break;
					case 'R':
						leetText.Append("®");
						break;
					case 'm':
						leetText.Append("|\\/|");
						break;
					case 'M':
						leetText.Append("|\\/|");
						break;
					case 'b':
						leetText.Append("ß");
						break;
					case 'B':
						leetText.Append("ß");
						break;
					// j becomes the two chars _|, so "jo" at 100 reads "_|0".
					case 'j':
						leetText.Append("_|");
						break;
					case 'J':
						leetText.Append("_|");
						break;
					// p and P share one case label, the only stacked labels in this file, and both
					// give |°.
					case 'p':
					case 'P':
						leetText.Append("|°");
						break;
					case 'q':
						leetText.Append("¶");
						break;
					// Q keeps the extra cedilla char as at degree 81, now after ¶.
					case 'Q':
						leetText.Append("¶¸");
						break;
					case 'x':
						leetText.Append(")(");
						break;
					case 'X':
						leetText.Append(")(");
						break;
						
					default:
                        leetText.Append(wasChar);
                        break;
					
                }
            }
        }
        // Returns a new string even when no char was replaced, as with "123" at any degree above
        // 0.
        return leetText.ToString();
    }
}
