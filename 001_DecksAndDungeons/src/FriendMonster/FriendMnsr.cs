/*
 * Converts a friend's monster, given by its type and level, into battle data. Both methods read
 * the same level stats. One returns a hero info that carries only the rounded health. The other
 * returns an enemy profile whose single attack copies the generic monster slide card and overrides
 * its damage.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Projectiles;

namespace DecksAndDungeons.FriendMonster
{
	internal class FriendMnsr
    {
        public Characters.CharacterType monster;

        public int SKIN;

        public int Level;

        public string DisplayNameOfFriend;

        public string PIXID;

        public bool WasWin;

        public PlayerDir.Mnstr.HeroInfo GetSelectedPetMonsterHeroInfo()
        {
            PlayerDir.Mnstr.HeroInfo heroInfo = new PlayerDir.Mnstr.HeroInfo();
            Utils.MNSTLVL monsterStats = Utils.lvlsim.GetMonsterStats(monster, Level);
            heroInfo.Health = (int)System.Math.Round(monsterStats.HP);
            return heroInfo;
        }

        public EnemyProfile GetSelectedMonsterProfile(bool DoHalfDamage = false)
        {
            Utils.MNSTLVL monsterStats = Utils.lvlsim.GetMonsterStats(monster, Level);
            // Damage is rounded to a whole number before the optional halving, and the cast below
            // then truncates, so a stat of 6.6 becomes 7, then 3.5, then 3.
            float Damage = (int)System.Math.Round(monsterStats.Damage);
            float hP = monsterStats.HP;
            CardInfo cInfo = new CardInfo(CardData.GetCardInfo(CardType.GenericMonsterSlide));
            if (DoHalfDamage)
            {
                Damage *= 0.5f;
            }

            // Minimum and maximum are set equal, so the attack has no damage spread.
            cInfo.Damage = (int)Damage;
            cInfo.DamageMax = (int)Damage;
            return new EnemyProfile((int)System.Math.Round(hP), new AttackValues(cInfo))
            {
                attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.MonsterSlide, true)
            };
        }
    }
}
