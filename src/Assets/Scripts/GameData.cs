/*
 * Stores the saved game as one GameDataStruct in a file under Application.persistentDataPath. Save
 * turns data into a string, encodes it and writes it. Load reverses this and, if the file is
 * missing or decoding fails, leaves data as a fresh default instance.
 */
using System.IO;

using UnityEngine;
using UnityEngine.UI;

public class GameData : Singleton<GameData> {

	private static readonly string savePath = string.Concat (Application.persistentDataPath, "/gameData.slicer");

	public static string SavePath {
		get {
			return savePath;
		}
	}

	public static class Weapon {
		public const string Ak47 = "Ak47", AmericanWeapon = "AmericanWeapon", Outgame = "Outgame", M4s90 = "M4s90", R500 = "R500";
	}

	public GameDataStruct data = new GameDataStruct ();

	public void Init () {
		Load ();
	}

	public void Save () {
		var str = Utils.BinaryObject.BinaryToString<GameDataStruct> (data);
		Utils.Encryption encryption = new Utils.Encryption ();
		var reString = "";
		if (encryption.Encode (str, out reString) == false) {
			loge ("_encryption_decoded_failed");
		}
		File.WriteAllText (SavePath, reString);
		logw ("保存游戏", savePath, reString);
	}

	private void Load () {
		if (File.Exists (SavePath)) {
			logw ("加载游戏", savePath);
			var str = File.ReadAllText (SavePath);
			logi ("解密___加载字符串", str);
			// On a decode failure it returns early, so a damaged file never replaces data.
			if (!new Utils.Encryption ().Decode (str, out str)) {
				loge ("_encryption_decoded_failed");
				return;
			}
			this.data = Utils.BinaryObject.StringToObject<GameDataStruct> (str);
		} else {
			logw ("文件 " + SavePath + " 不存在");
		}
	}

}
