/*
 * Encrypts strings with an RSA public key by cutting their UTF-32 bytes into small OAEP blocks,
 * reversing each ciphertext and joining the Base64 of every block; it also builds random uppercase
 * strings from a cryptographic generator. RandomFlavoredPassword chains RandomString, the device
 * identifier and EncryptString. DecryptString can read the output only after GenerateKeys has set
 * the private key.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

namespace PlayerIOManagment
{
	/// <summary>
	/// Encryptor.
	/// </summary>
	public static class PlayerIOEncryption
	{
		private const int KEY_SIZE = 384;
		private static string _privateKey;
		private static string _publicKey =
"<RSAKeyValue><Modulus>p2pc4k0RKKmtcF4OPt8I6cXZLLvu15aRaQ7mxc/QN6Tro2zz8ym4kW/OpTxjyR+/</Modulus><Exponent>EQ==</Exponent></RSAKeyValue>";
		
		private static string PublicKey
		{
			get 
			{
				return _publicKey;
			}
		}
                       
		public static string EncryptString(string inputString)
		{
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
		    rsa.FromXmlString(PublicKey);

		    // A 384-bit key gives 48-byte blocks; OAEP with SHA-1 needs 42 bytes of padding, so
		    // each block holds at most 6 bytes.
		    int bufferSize = KEY_SIZE / 8;
            byte[] bytes = Encoding.UTF32.GetBytes(inputString);
            int maxLength = bufferSize - 42;
            int dataLength = bytes.Length;
            int iterations = dataLength / maxLength;
            StringBuilder stringBuilder = new StringBuilder();
            // The loop runs iterations + 1 times, so 3 characters (12 bytes) give blocks of 6, 6
            // and 0 bytes, and the empty last block is still encrypted.
            for (int i = 0; i <= iterations; i++)
            {
                byte[] tempBytes = new byte[
						(dataLength - maxLength * (i) > maxLength) ? maxLength : dataLength - maxLength * (i)];
                BlockCopy(bytes, maxLength * i, ref tempBytes, 0, tempBytes.Length);
                byte[] encryptedBytes = rsa.Encrypt(tempBytes, true);
                //Include an inversion prior to Base64 encoding...
                Array.Reverse(encryptedBytes);
                // Each 48-byte ciphertext becomes exactly 64 Base64 characters, the piece size
                // DecryptString splits on.
                stringBuilder.Append(Convert.ToBase64String(encryptedBytes));
            }

            return stringBuilder.ToString();
		}
		
		/// <summary>
		/// dst must already hold at least dstOffset + count bytes.
		/// </summary>
		static void BlockCopy(byte[] src, int srcOffset, ref byte[] dst, int dstOffset, int count) 
		{	
			int index = dstOffset;
			for(int i = srcOffset; i < srcOffset + count; i++)
			{
				dst[index] = src[i];
				index++;	
			}
		}
		
		private static string RandomPassword()
		{
			return RandomString(PlayerIOData.RANDOM_PASSWORD_LENGTH);
		}
		
		public static string RandomFlavoredPassword()
		{
			return SpiceUpPassword(RandomPassword());
		}
		
		public static string SpiceUpPassword(string password)
		{
			// The device identifier is appended before encrypting, so the same password gives
			// different input on each device.
			return EncryptString(password + SystemInfo.deviceUniqueIdentifier);
		}
		
		public static string RandomString(int size)
		{
			RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
			byte[] buffer = new byte[4];
	        StringBuilder builder = new StringBuilder();
	        for(int i = 0; i < size; i++)
			{
				random.GetBytes(buffer);
				// Dividing by 2^32 maps the four random bytes into [0, 1).
				double value = BitConverter.ToUInt32(buffer, 0) / ((double)uint.MaxValue + 1);
				// The result floors to 65..90, 'A' to 'Z'; for example, a value of 0.5 gives 78,
				// which is 'N'.
				char ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * value + 65)));
	            builder.Append(ch);
	        }
	        return builder.ToString();
		}
		
		#region Obsolete Code
		private static string PrivateKey
		{
			get 
			{
				return _privateKey;
			}
		}
		
		public static void TestEncryption()
		{	
			string encrypted = EncryptString("TEST_STRING_OMG");
			string decrypted = DecryptString(encrypted);
				
			Debug.Log(encrypted);
			Debug.Log(decrypted);
		}
		
		public static void GenerateKeys()
		{
			var csp = new RSACryptoServiceProvider(KEY_SIZE);
			var privateKey = csp.ToXmlString(true);
			var publicKey = csp.ToXmlString(false);
			
			Debug.Log("[Private]>>>>>>" + privateKey + "<<<<<<<<");
			Debug.Log("[Public]>>>>>>" + publicKey + "<<<<<<<<");
			
			_privateKey = privateKey;
			// Replacing the public key too means later EncryptString output matches the new
			// private key.
			_publicKey = publicKey;
		}
		
		public static string DecryptString(string inputString)
		{
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(PrivateKey);	
			
			int bufferSize = 64;
			int iterations = inputString.Length / bufferSize;
			ArrayList arrayList = new ArrayList();
			
			for (int i = 0; i < iterations; i++)
			{
				var encryptedBytes = Convert.FromBase64String(inputString.Substring(bufferSize * i, bufferSize));
				
				// This undoes the reversal done in EncryptString before OAEP decryption.
				Array.Reverse( encryptedBytes );
				arrayList.AddRange(rsa.Decrypt(encryptedBytes, true));
			}
			
			return Encoding.UTF32.GetString(arrayList.ToArray(Type.GetType( "System.Byte" )) 
							as byte[]);
		}
		#endregion
		
	}
}
