/*
 * Static helpers for reading loosely typed values, parsing dates, checking folders, and a
 * reversible character scramble. The DB_Read methods and StringToDate never throw: any conversion
 * failure returns a fixed default (0, "", or DateTime.MinValue). ListItem pairs a stored string
 * value with display text for list controls.
 */
using System;
using System.IO;

public class Library {
	/// <summary>
	/// Default returned by the date readers when conversion fails or the input is blank.
	/// </summary>
	static DateTime nullDate = DateTime.MinValue;

	/// <summary>
	/// Any value Convert.ToDateTime rejects yields nullDate.
	/// </summary>
	public static DateTime DB_ReadDate(object oDate) {
	   DateTime dRet = nullDate;
		try{
			dRet=Convert.ToDateTime(oDate);
		} catch (Exception) {}
	   return dRet;
	}
	public static string iif(bool condition, string trueValue, string falseValue) {
		if (condition) return trueValue;
		return falseValue;
	}

	/// <summary>
	/// Returns false whenever the folder was missing, even if it has just been created. An
	/// exception leaves the result as it stood at that point.
	/// </summary>
	public static bool CheckPath(string FilePath, bool CreateFolders){
		bool _bRet=true;
		try {
			string strDataDir = Path.GetDirectoryName(FilePath);
			if (!Directory.Exists(strDataDir)) {
				_bRet = false;
				if (CreateFolders) Directory.CreateDirectory(strDataDir);
			}
	   } catch (Exception) {}
		return _bRet;
	}

	public static short DB_ReadShort(object oShort){
		short sRet = 0;
		try{
			sRet=Convert.ToInt16(oShort);
		} catch (Exception) {}
		return sRet;
	}

	/// <summary>
	/// A null argument makes ToString throw, which is caught, so the result is "".
	/// </summary>
	public static string DB_ReadString(object sStr){
		string sRet = "";
		try{
			sRet=sStr.ToString();
		} catch (Exception) {}
		return sRet;
	}
	public static int DB_ReadInt(object oInt) {
	   int sRet = 0;
		try{
			sRet=Convert.ToInt32(oInt);
		} catch (Exception) {}
	   return sRet;
	}

	/// <summary>
	/// Uses the es-AR culture, so text is read day first. For example, "03/04/2020" becomes 3
	/// April. Blank text returns nullDate.
	/// </summary>
	public static DateTime StringToDate(string strDate){
		DateTime dRet = nullDate;
		try {
			if (strDate.Trim()!="")
			{
				System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("es-AR");
				dRet = Convert.ToDateTime(strDate, culture);
			}
		} catch (Exception) {}
		return dRet;
	}

	public class ListItem	{
		public ListItem(int id, string Display)	{
			this.id = id;
			this.Display = Display;
		}
		public ListItem(string Value, string Display)	{
			this.Value = Value;
			this.Display = Display;
		}
		/// <summary>
		/// The id is kept as the string Value, so a non-numeric Value reads back as 0.
		/// </summary>
		public int id {
			get { return Library.DB_ReadInt(Value); }
			set { Value = value.ToString(); }
		}
		public string Value = "";
		public string Display = "";
		public override string ToString()	{
			return Display;
		}
	}

	/// <summary>
	/// An empty input throws on cbuffer[0].
	/// </summary>
	public static string Encript(string strData) {
		char[] cbuffer = strData.ToCharArray();
		bool bAddPrefijo = false;
		// The low byte of the first char decides the mode: below 127 the output is reversed and
		// prefixed "K", otherwise it is kept in order and prefixed "X".
		if ((byte)cbuffer[0] < 127)
			bAddPrefijo = true;
		string strEncrypt = "";
		int intDelta = 13;
		for (int i = 0; i < strData.Length; i++) {
			// Swaps the low-byte nibbles, then XORs. For example, 0x41 becomes 0x14, and 0x14 XOR
			// 13 gives 0x19.
			byte byteData = (byte)(cbuffer[i] >> 4);
			byte byteData2 = (byte)((cbuffer[i] & 0x0F) << 4);
			cbuffer[i] = (char)(byteData | byteData2);
			cbuffer[i] = (char)(cbuffer[i] ^ (char)intDelta);
			intDelta++;
			// The key counts 13 to 119, then starts again at 13.
			if (intDelta == 120)
				intDelta = 13;
			if (bAddPrefijo) {
				strEncrypt = cbuffer[i] + strEncrypt;
			} else {
				strEncrypt = strEncrypt + cbuffer[i];
			}
		}
		if (bAddPrefijo)
			return "K" + strEncrypt;
		return "X" + strEncrypt;
	}

	/// <summary>
	/// Reverses Encript: it XORs first and swaps nibbles second, using the same key sequence, and
	/// skips the prefix at index 0.
	/// </summary>
	public static string Decript(string strEncript) {
		char[] cbuffer = strEncript.ToCharArray();
		string encDec = "";
		bool bRemovePrefijo = false;
		if (cbuffer[0] == 'K') {
			bRemovePrefijo = true;
		}
		int intDelta = 13;
		if (bRemovePrefijo) {
			// Walks backwards so that the characters, reversed by Encript, come out in their
			// original order with matching keys.
			for (int i = cbuffer.Length - 1; i > 0; i--) {
				cbuffer[i] = (char)(cbuffer[i] ^ (char)intDelta);
				intDelta++;
				if (intDelta == 120)
					intDelta = 13;

				byte byteData = (byte)(cbuffer[i] >> 4);
				byte byteData2 = (byte)((cbuffer[i] & 0x0F) << 4);
				cbuffer[i] = (char)(byteData | byteData2);
				encDec = encDec + cbuffer[i];
			}
		} else {
			for(int i = 1; i < cbuffer.Length; i++) {
				cbuffer[i] = (char)(cbuffer[i] ^ (char)intDelta);
				intDelta++;
				if (intDelta == 120)
					intDelta = 13;

				byte byteData = (byte)(cbuffer[i] >> 4);
				byte byteData2 = (byte)((cbuffer[i] & 0x0F) << 4);
				cbuffer[i] = (char)(byteData | byteData2);
				encDec = encDec + cbuffer[i];
			}
		}
		return encDec;
	}

	/// <summary>
	/// Returns the whole string when it is shorter than CountChars.
	/// </summary>
	public static string StrLeft(string strSource, int CountChars) {
		if ((strSource.Length >= CountChars))
			return strSource.Substring(0, CountChars);
		return strSource;
	}
}
