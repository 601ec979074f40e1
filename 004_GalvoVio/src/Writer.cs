using System;
using System.IO;

namespace GalvoVio
{

/// <summary>
/// Writes a save value by value, each behind its tag, for Reader to read back in the same order.
/// Nothing reaches the file until Close.
/// </summary>
public class Writer
{
	string FileName;
	MemoryStream memorystream;
	BinaryWriter binarywriter;

	/// <summary>
	/// No caller asks for encryption, so the flag is not used.
	/// </summary>
	public Writer(string FileName, bool encrypted)
	{
		this.FileName = FileName;
		memorystream = new MemoryStream();
		binarywriter = new BinaryWriter(memorystream);
	}

	public void Write(string Tag, int Value)
	{
		WriteInt(Tag, Value);
	}

	public void WriteBool(string Tag, bool Value)
	{
		binarywriter.Write(Tag);
		binarywriter.Write(Value);
	}

	public void WriteInt(string Tag, int Value)
	{
		binarywriter.Write(Tag);
		binarywriter.Write(Value);
	}

	public void WriteUInt(string Tag, uint Value)
	{
		binarywriter.Write(Tag);
		binarywriter.Write(Value);
	}

	public void WriteLong(string Tag, long Value)
	{
		binarywriter.Write(Tag);
		binarywriter.Write(Value);
	}

	public void WriteFloat(string Tag, float Value)
	{
		binarywriter.Write(Tag);
		binarywriter.Write(Value);
	}

	/// <summary>
	/// A null string is written as empty.
	/// </summary>
	public void WriteString(string Tag, string Value)
	{
		binarywriter.Write(Tag);
		binarywriter.Write(Value ?? "");
	}

	public void WriteDateTime(string Tag, DateTime Value)
	{
		binarywriter.Write(Tag);
		binarywriter.Write(Value.ToBinary());
	}

	/// <summary>
	/// The data written so far as a string (for a cloud save); Reader.FromString reads it.
	/// </summary>
	public string PrepareAndGetDataToWrite()
	{
		binarywriter.Flush();
		return Convert.ToBase64String(memorystream.ToArray());
	}

	/// <summary>
	/// Writes everything to the file in Reader.SaveFolder, replacing what was there.
	/// </summary>
	public void Close()
	{
		binarywriter.Flush();
		Directory.CreateDirectory(Reader.SaveFolder);
		File.WriteAllBytes(Reader.GetFullPath(FileName, null), memorystream.ToArray());
		binarywriter.Dispose();
	}
}
}
