using System;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.MapStatus;

namespace DecksAndDungeons.GamePlay.Characters.CharacterSkills
{
    /// <summary>
    /// A monster's healing skill from its profile: HealthUpPercent of the healed monster's max
    /// health (or HealthUpValue when no percent is set). Self, team-mate and all-round healers heal
    /// when their effects apply, unless frozen; a monster that heals everyone on death does so on
    /// the update after the blow that kills it.
    /// </summary>
    class CharacterSkillController
    {
        HealthMageType healthMageType;
        int HealthUpPercent;
        int HealthUpValue;
        bool HealOnDeathPending;
        bool HasHealedThisTurn;

        public CharacterSkillController(EnemyProfile enemyprofile)
        {
            healthMageType = enemyprofile.healthMageType;
            HealthUpPercent = enemyprofile.HealthUpPercent;
            HealthUpValue = enemyprofile.HealthUpValue;
        }

        int GetHeal(MonsterRenderer monster)
        {
            if (HealthUpPercent > 0)
                return Math.Max(1, (int)Math.Ceiling(monster.Ref_characterstatus.MaxHealth * HealthUpPercent * 0.01f));
            return HealthUpValue;
        }

        public void ApplyMageEffects(bool WasFrozen, MonsterRenderer renderer)
        {
            if (WasFrozen || HasHealedThisTurn)
                return;
            HasHealedThisTurn = true;
            switch (healthMageType)
            {
                case HealthMageType.HealSelf:
                    renderer.GiveHealth(GetHeal(renderer));
                    break;
                case HealthMageType.HealTeamMates:
                    HealMonsters(renderer, false);
                    break;
                case HealthMageType.HealAll:
                    HealMonsters(renderer, true);
                    break;
            }
        }

        void HealMonsters(MonsterRenderer healer, bool IncludingSelf)
        {
            for (int x = 0; x < TileMath.WidthAndHeight.X; x++)
            {
                for (int y = 0; y < TileMath.WidthAndHeight.Y; y++)
                {
                    TileStatus tile = CurrentMapStatus.GetThisTile(x, y);
                    if (tile == null || tile.monsterrenderer == null)
                        continue;
                    MonsterRenderer monster = tile.monsterrenderer;
                    if (monster.IsPlayerCharacter || monster.GetIsDead() || monster.CurrentlyOnThisTile == null || !monster.CurrentlyOnThisTile.CompareMatches(new GalvoVio.Vector2Int(x, y)))
                        continue;
                    if (monster == healer && !IncludingSelf)
                        continue;
                    monster.GiveHealth(GetHeal(monster));
                }
            }
        }

        public void TookDamage(ref int Damage, ref int Absorb, ref int MaxHealth, int Health)
        {
            if (healthMageType == HealthMageType.HealEveryoneOnDeath && Damage >= Health + Absorb)
            {
                HealOnDeathPending = true;
            }
        }

        public void StartTurn()
        {
            HasHealedThisTurn = false;
        }

        public void EndTurn()
        {
            HasHealedThisTurn = false;
        }

        public void UpdateCharacterSkillController(float DeltaTime, MonsterRenderer renderer)
        {
            if (HealOnDeathPending && renderer.GetIsDead())
            {
                HealOnDeathPending = false;
                HealMonsters(renderer, false);
            }
        }

        /// <summary>
        /// The healing skills have nothing of their own to draw; the heals show as the healed
        /// monsters' health particles.
        /// </summary>
        public void DrawCharacterSkillContainer(MonsterRenderer renderer)
        {
        }
    }
}
