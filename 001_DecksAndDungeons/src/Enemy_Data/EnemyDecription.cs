/*
 * Builds a character's description as one string whose entries are joined by "~" markers, with
 * labels from localized text. There are three branches. A Hero gets a level, health over max
 * health, block and absorb, all read from the passed status. A pet of the player gets pet damage
 * and health. Any other enemy gets a longer list read mostly from its EnemyData profile. In the
 * PVP modes the damage shown comes from the passed AttackValues instead of the player's live enemy
 * stats.
 */
using DecksAndDungeons.GamePlay.Characters.Hero;
using GalvoVio.Localization;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.Characters;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.Enemy_Data
{
    class EnemyDecription
    {
        internal static string GetEnemyDescription(CharacterType charactertype, CharacterStatus Ref_characterstatus, Player player,bool IsPlayerCharacter, AttackValues Ref_AttackvaluesForPVPEnemy)
        {
            // The profile supplies moves per turn, move timing, consecutive moves, move sequence
            // and attack limits, and only the enemy branch reads them. The second argument is
            // passed as null.
            var enemyprofile = EnemyData.GetEnemyProfile(charactertype, null);
            string Text = ("");

            if (charactertype == CharacterType.Hero)
            {
                player.GetHeroInfo();
                // lvl stays 0, so the level entry shows 1 (lvl + 1).
                int lvl = 0;
                Text += "~";
                Text += Localization.GetText( 420) + (lvl + 1);
                Text += "~";
                Text += Localization.GetText( 421) + Ref_characterstatus.Health + "/" + Ref_characterstatus.MaxHealth;
                Text += "~";
                Text += Localization.GetText( 422)+ Ref_characterstatus.BlockValue;
                Text += "~";
                Text += Localization.GetText( 423) + Ref_characterstatus.Absorb;
            }
            else
            {
                if (IsPlayerCharacter == true)
                {

                    Text += "~";
                    Text += Localization.GetText( 424) + PlayerLiveStats.PetDamage;
                    Text += "~";
                    Text += Localization.GetText( 421) + Ref_characterstatus.Health + "/" + Ref_characterstatus.MaxHealth;
                }
                else
                {
                    // Outside PVP, damage comes from the player's live per-enemy stats. The mode
                    // check below can replace it.
                    int DMG = player.livestats.GetEnmy(charactertype).DMG;

                    // In both PVP and PVPTest the damage is read from Ref_AttackvaluesForPVPEnemy,
                    // so that argument must be non-null in those modes. In other modes it is never
                    // read.
                    if (PlayerLiveStats.GameMode == GameType.PVP || PlayerLiveStats.GameMode == GameType.PVPTest)
                    {
                        DMG = Ref_AttackvaluesForPVPEnemy.GetDamage();
                    }

                    // The trapped entry is added only while the freeze counter is positive, and it
                    // comes before every other enemy stat.
                    if (Ref_characterstatus._FrozenForThisManyTurns > 0)
                    {
                        Text += "~";
                        int turnsRemaining = Ref_characterstatus._FrozenForThisManyTurns;

                        Text += "Trapped turns remaining: " + turnsRemaining;
                    }

                    Text += "~";
                    Text += Localization.GetText( 420) + enemyprofile.TotalMovesPerTurn;
                    Text += "~";
                    Text += Localization.GetText( 424) + DMG;
                    Text += "~";
                    Text += Localization.GetText( 421) + Ref_characterstatus.Health + "/" + Ref_characterstatus.MaxHealth;
                    Text += "~";
                    Text += Localization.GetText( 425) + enemyprofile.TimeBetweenMoves;

                    Text += "~";
                    Text += Localization.GetText( 426) + enemyprofile.ConsecutiveMoves;

                    Text += "~";

                    // A non-null move sequence adds texts 427 and 428 as two entries. Otherwise
                    // text 430 is added alone.
                    if (enemyprofile.movesequence != null)
                    {

                        Text += (Localization.GetText( 427));
                        Text += "~";

                        Text += (Localization.GetText( 428));
                    }
                    else
                    {
                        Text += (Localization.GetText( 430));
                    }

                    Text += "~";
                    Text += Localization.GetText( 431) + enemyprofile.OpportunistAttacks;

                    Text += "~";
                    // A value of -1 or below skips the attack-cap text, but the "~" before it has
                    // already been added, which leaves an empty entry.
                    if (enemyprofile.MaximumAttacksIncludingOpportunist > -1)
                    {
                        Text += (Localization.GetText( 432) + enemyprofile.MaximumAttacksIncludingOpportunist);
                    }

                    // Only BossCacodemon gets this extra note, placed after a doubled marker.
                    if (charactertype == CharacterType.BossCacodemon)
                    {
                        Text += "~~Has absorb skill when yellow.";
                    }
                }
            }
            return Text;
        }
    }
}
