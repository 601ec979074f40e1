using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.StandardSkills.Buff;
using DecksAndDungeons.StandardSkills.Interaction;
using DecksAndDungeons.Traps;
using GalvoVio;

namespace DecksAndDungeons.PVPResults.BuffPicker
{
	/// <summary>
	/// Holds no members here.
	/// </summary>
	internal class BuffPickerManager
	{
	}
}
