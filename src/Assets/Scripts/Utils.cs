/*
 * Helpers: Unix time in seconds, object strings made of JSON bytes in Base64 with public fields
 * included, and a repeating-key XOR over UTF-8 bytes carried in Base64.
 */
using System;
using System.Text;
using System.Text.Json;

public static class Utils {

	public static int GetTimestamp () {
		return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds ();
	}

	public static class BinaryObject {
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string BinaryToString<T> (T obj) {
			return Convert.ToBase64String (JsonSerializer.SerializeToUtf8Bytes (obj, options));
		}

		public static T StringToObject<T> (string str) {
			return JsonSerializer.Deserialize<T> (Convert.FromBase64String (str), options);
		}
	}

	public class Encryption {
		private static readonly byte[] key = Encoding.UTF8.GetBytes ("slicer++");

		private static byte[] Xor (byte[] bytes) {
			for (int i = 0; i < bytes.Length; i++) {
				// Works in place; byte 9 meets key byte 1 of the 8, and applying Xor twice
				// restores the input, which Decode depends on.
				bytes[i] ^= key[i % key.Length];
			}
			return bytes;
		}

		public bool Encode (string str, out string reString) {
			reString = Convert.ToBase64String (Xor (Encoding.UTF8.GetBytes (str)));
			return true;
		}

		public bool Decode (string str, out string reString) {
			try {
				// The throwing UTF8Encoding rejects invalid bytes, so bad Base64 or non-UTF-8
				// results return false with an empty string.
				reString = new UTF8Encoding (false, true).GetString (Xor (Convert.FromBase64String (str)));
				return true;
			} catch (Exception) {
				reString = "";
				return false;
			}
		}
	}
}
