/*
 * Declares an empty internal class with no fields or methods.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using GalvoVio;

namespace DecksAndDungeons.PVPResults.BuffPicker
{
	internal class BuffPickerManager
	{
	}
}
