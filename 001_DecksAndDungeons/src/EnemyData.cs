/*
 * Part of EnemyData that gives each enemy type its idle frame count.
 */
using DecksAndDungeons.Characters;
namespace DecksAndDungeons
{
	internal partial class EnemyData
	{
		static EnemyProfile[] profiles;

		internal static int GetIdleFrames(CharacterType enemytype)
		{
			// Only BossCacodemon gets five; every other value falls through to four.
			if (enemytype == CharacterType.BossCacodemon)
				return 5;
			else
				return 4;
		}
	}

}
