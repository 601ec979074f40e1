using System;

namespace GalvoVio.Objects
{

/// <summary>
/// An int that is never held plainly in memory, so a memory editor cannot find it by its value. It
/// is kept twice, each copy masked with its own random key; when the copies disagree the value was
/// changed from outside. A QuickGet skips that check.
/// </summary>
public class NumberObfiscatorV1
{
	int Key;
	int Masked;
	int CheckKey;
	int CheckMasked;

	public NumberObfiscatorV1()
	{
		ForceSetNewValue(0);
	}

	public NumberObfiscatorV1(int Value)
	{
		ForceSetNewValue(Value);
	}

	public NumberObfiscatorV1(Reader reader)
	{
		LoadObfiscatorValuesFromFile(reader);
	}

	/// <summary>
	/// Stores the value under fresh keys.
	/// </summary>
	public void ForceSetNewValue(int Value)
	{
		Key = Random.Shared.Next(int.MinValue, int.MaxValue);
		CheckKey = Random.Shared.Next(int.MinValue, int.MaxValue);
		Masked = Value ^ Key;
		CheckMasked = ~Value ^ CheckKey;
	}

	public int GetUnvallidatedValue()
	{
		return Masked ^ Key;
	}

	bool IsValid()
	{
		return (Masked ^ Key) == ~(CheckMasked ^ CheckKey);
	}

	/// <summary>
	/// Gives ValueIfChanged instead when the value was changed from outside (checked unless QuickGet).
	/// </summary>
	public int SmartGetValue(bool QuickGet = false, int ValueIfChanged = 0)
	{
		if (QuickGet == false && IsValid() == false)
		{
			return ValueIfChanged;
		}
		return GetUnvallidatedValue();
	}

	/// <summary>
	/// Adds ToAdd and keeps the result from MinimumThreshold up to MaximumThreshold (a maximum not
	/// above the minimum, such as 0 with 0, sets no cap). A value changed from outside starts again
	/// from MinimumThreshold.
	/// </summary>
	public void SmartAddValue_MinimumThreshold(bool QuickGet, int ToAdd, int MinimumThreshold, int MaximumThreshold = 0)
	{
		int newvalue = SmartGetValue(QuickGet, MinimumThreshold) + ToAdd;
		if (MaximumThreshold > MinimumThreshold && newvalue > MaximumThreshold)
		{
			newvalue = MaximumThreshold;
		}
		if (newvalue < MinimumThreshold)
		{
			newvalue = MinimumThreshold;
		}
		ForceSetNewValue(newvalue);
	}

	public void SaveObfiscator(Writer writer)
	{
		writer.WriteInt("n", GetUnvallidatedValue());
	}

	public void LoadObfiscatorValuesFromFile(Reader reader)
	{
		int value = 0;
		reader.ReadInt("n", ref value);
		ForceSetNewValue(value);
	}
}
}
