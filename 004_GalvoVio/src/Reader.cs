using System;
using System.IO;

namespace GalvoVio
{

/// <summary>
/// Reads a save written by Writer, value by value in the order it was written. Each value carries
/// the tag it was written with; a tag that does not match, or running past the end, throws, so a
/// damaged save fails to load instead of loading wrong values.
/// </summary>
public class Reader
{
	/// <summary>
	/// Folder that holds the saves: "Saves" under the working folder unless set before use.
	/// </summary>
	public static string SaveFolder = Path.Combine(Environment.CurrentDirectory, "Saves");

	BinaryReader binaryreader;

	public Reader()
	{
		binaryreader = new BinaryReader(new MemoryStream(new byte[0]));
	}

	/// <summary>
	/// A missing file gives an empty reader. No caller asks for encryption, so the flag is not used.
	/// </summary>
	public Reader(string FileName, bool encrypted)
	{
		string path = GetFullPath(FileName, null);
		byte[] data = new byte[0];
		if (File.Exists(path))
		{
			data = File.ReadAllBytes(path);
		}
		binaryreader = new BinaryReader(new MemoryStream(data));
	}

	/// <summary>
	/// Reads from the string Writer.PrepareAndGetDataToWrite gave (a cloud save).
	/// </summary>
	public void FromString(string Data)
	{
		binaryreader = new BinaryReader(new MemoryStream(Convert.FromBase64String(Data)));
	}

	internal static string GetFullPath(string FileName, string SubFolder)
	{
		if (SubFolder == null)
		{
			return Path.Combine(SaveFolder, FileName);
		}
		return Path.Combine(SaveFolder, SubFolder, FileName);
	}

	public static bool DoesFileExist(string FileName, string SubFolder = null)
	{
		return File.Exists(GetFullPath(FileName, SubFolder));
	}

	public static string GetBackupFileName(string FileName)
	{
		return FileName + ".bak";
	}

	void CheckTag(string Tag)
	{
		string found = binaryreader.ReadString();
		if (found != Tag)
		{
			throw new InvalidDataException("Save data out of step: expected tag " + Tag + ", found " + found);
		}
	}

	public void ReadBool(string Tag, ref bool Value)
	{
		CheckTag(Tag);
		Value = binaryreader.ReadBoolean();
	}

	public void ReadInt(string Tag, ref int Value)
	{
		CheckTag(Tag);
		Value = binaryreader.ReadInt32();
	}

	public void ReadInt32(string Tag, ref int Value)
	{
		ReadInt(Tag, ref Value);
	}

	public void ReadUInt(string Tag, ref uint Value)
	{
		CheckTag(Tag);
		Value = binaryreader.ReadUInt32();
	}

	public void ReadLong(string Tag, ref long Value)
	{
		CheckTag(Tag);
		Value = binaryreader.ReadInt64();
	}

	public void ReadFloat(string Tag, ref float Value)
	{
		CheckTag(Tag);
		Value = binaryreader.ReadSingle();
	}

	public void ReadString(string Tag, ref string Value)
	{
		CheckTag(Tag);
		Value = binaryreader.ReadString();
	}

	public DateTime ReadDateTime(string Tag)
	{
		CheckTag(Tag);
		return DateTime.FromBinary(binaryreader.ReadInt64());
	}
}
}
