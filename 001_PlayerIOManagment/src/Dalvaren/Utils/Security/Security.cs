/*
 * String protection helpers: a one-byte additive checksum, a length-keyed character scramble, an
 * HMAC-SHA1 hex digest, and DES encryption to Base64 and back. Each overload without a key uses
 * the class's built-in key.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Dalvaren.Utils.Security{
	public static class Checksum{
		
		/// <summary>
		/// Sums the ASCII bytes and keeps the low 8 bits: "AB" is 65+66=131, written as "83".
		/// </summary>
		public static string CalculateChecksum(string dataToCalculate){
			byte[] byteToCalculate = System.Text.Encoding.ASCII.GetBytes(dataToCalculate);
			return CalculateChecksum(byteToCalculate);
   		}

   		public static string CalculateChecksum(byte[] byteToCalculate){
			int checksum = 0;
			foreach (byte b in byteToCalculate)
			  checksum += (int) b;

			checksum = checksum & 0x000000FF;

			return checksum.ToString("X2");
   		}
	}
	
	public  static class DalvarenEncryption{
		
		public static string SimpleEncrypt(string str){
		    int key = str.Length;
		    char[] chars = new char[key];
		    for (int i = 0; i < chars.Length; i++){
		        char c = str[i];
		        // Subtraction binds tighter than XOR, so the low byte is XORed with key-i and the
		        // high byte with i. For "ab": 'a' (0x61)^2 gives 0x0063, 'b' (0x62)^1 with high
		        // byte 0^1 gives 0x0163.
		        byte a = (byte)(c ^ key - i);
		        byte b = (byte)((c >> 8) ^ i);
		        chars[i] = (char)((b << 8) | a);
		    }
		    // Interning puts the result into the runtime's shared string pool.
		    return string.Intern(new string(chars));
		}
		
	
		public static class SHA1{
		    static readonly System.Text.Encoding encoding = System.Text.Encoding.UTF8;
		    static string defaultKey{ get { return default_key; } }
		    const string default_key = "KEY_HERE";
			
		    public static string Encrypt(string strString){
		        return Encrypt(strString, defaultKey);
		    }
		
		    public static string Encrypt(string strString, string key){
		        byte[] keyByte = encoding.GetBytes(key);
		        HMACSHA1 hmacsha1 = new HMACSHA1(keyByte);
		
		        byte[] byteString = encoding.GetBytes(strString);
		        hmacsha1.ComputeHash(byteString);
		
		        // HMAC-SHA1 yields 20 bytes, so the result is always 40 lowercase hex characters.
		        return ByteToString(hmacsha1.Hash);
		    }
		
		    static string ByteToString(byte[] buff){
		        string sbinary = string.Empty;
		
		        for (int i = 0; i < buff.Length; i++)
		            sbinary += buff[i].ToString("X2").ToLower();
		
		        return sbinary;
		    }
		}
		
		public static class Crypto3DES{
		    static System.Text.Encoding encoding = System.Text.Encoding.UTF8;
		    static string defaultKey{ get { return default_key; } }
		    const string default_key = "KEY_HERE";
	
		    public static string Encrypt(string strString){
		        return Encrypt(strString, defaultKey);
		    }
		
		    public static string Encrypt(string strString, string key){
		        DESCryptoServiceProvider tp = new DESCryptoServiceProvider();
		        // DES requires an 8-byte key, so the UTF-8 key must encode to exactly 8 bytes or
		        // this setter throws.
		        tp.Key = encoding.GetBytes(key);
		        tp.Mode = CipherMode.ECB;
		        // Input is zero-padded to a multiple of 8 bytes; Decrypt strips that padding, so a
		        // text that ends in '\0' characters loses them.
		        tp.Padding = PaddingMode.Zeros;
		
		        ICryptoTransform cryptoTransform = tp.CreateEncryptor();
		        byte[] source = encoding.GetBytes(strString);
		
		        return Convert.ToBase64String(cryptoTransform.TransformFinalBlock(source, 0, source.Length));
		    }
		
		    public static string Decrypt(string strString){
		        return Decrypt(strString, defaultKey);
		    }
		
		    public static string Decrypt(string strString, string key){
		        DESCryptoServiceProvider tp = new DESCryptoServiceProvider();
		        tp.Key = encoding.GetBytes(key);
		        tp.Mode = CipherMode.ECB;
		        tp.Padding = PaddingMode.Zeros;
		
		        ICryptoTransform cryptoTransform = tp.CreateDecryptor();
		        byte[] source = Convert.FromBase64String(strString);
		
		        return System.Text.Encoding.UTF8.GetString(cryptoTransform.TransformFinalBlock(source, 0,source.Length)).TrimEnd('\0');
		    }
		}
	}
}
