using System;
using GalvoVio;
using GalvoVio.Lerp;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Particles;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    /// <summary>
    /// A blast of Damage over every tile within range of where it goes off. The range is the
    /// card's extra value at its level (1 is the ring round the centre); a card with none, such as
    /// a bomb's blast card, reaches the ring round the centre. With the caster immune, tiles
    /// holding the player's own units are left alone.
    /// </summary>
    class Explosion
    {
        CardInfo card;
        int Level;
        int Damage;
        bool CasterIsImmune;
        /// <summary>
        /// Restarted by DoRangePulse so the range shown on the map pops and fades.
        /// </summary>
        public PopLerper rangepulse;

        public Explosion(CardInfo _card, int _Level, int _Damage, bool _CasterIsImmune)
        {
            card = _card;
            Level = _Level;
            Damage = _Damage;
            CasterIsImmune = _CasterIsImmune;
            rangepulse = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
        }

        public int GetDamageForInfo()
        {
            return Damage;
        }

        public int GetRange()
        {
            if (card.ExValue == 0 && card.ExValueMax == 0)
                return 1;
            return (int)Math.Round(card.ExValue + (card.ExValueMax - card.ExValue) * Level / 98f);
        }

        public void DoRangePulse()
        {
            rangepulse = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
        }

        /// <summary>
        /// PlusAndX reaches along the rows, columns and diagonals through the centre; Box covers
        /// the whole square. The centre is always hit.
        /// </summary>
        public void DoExplode(Vector2Int Centre, ExplosionShape shape)
        {
            int Range = GetRange();
            CardInfo blast = new CardInfo(card);
            blast.Damage = Damage;
            blast.DamageMax = Damage;
            AttackValues attackvalues = new AttackValues(blast);

            GamePlayManager.particlemanager.CreateParticles(ParticleType.Explosion_Main, 1, TileMath.GetTileToWorldSpace(Centre));

            for (int x = Centre.X - Range; x <= Centre.X + Range; x++)
            {
                for (int y = Centre.Y - Range; y <= Centre.Y + Range; y++)
                {
                    if (x < 0 || y < 0 || x >= TileMath.WidthAndHeight.X || y >= TileMath.WidthAndHeight.Y)
                        continue;

                    int dx = Math.Abs(x - Centre.X);
                    int dy = Math.Abs(y - Centre.Y);
                    if (shape == ExplosionShape.PlusAndX && dx != 0 && dy != 0 && dx != dy)
                        continue;

                    TileStatus tile = CurrentMapStatus.GetThisTile(x, y);
                    if (tile == null || tile.IsWall)
                        continue;
                    if (CasterIsImmune && tile.monsterrenderer != null && tile.monsterrenderer.IsPlayerCharacter)
                        continue;

                    if (dx != 0 || dy != 0)
                    {
                        GamePlayManager.particlemanager.CreateParticles(ParticleType.ExplosonDelayed, 1, TileMath.GetTileToWorldSpace(new Vector2Int(x, y)));
                    }
                    CurrentMapStatus.AttackedThisTile(true, new Vector2Int(x, y), attackvalues, 0, CharacterType.Hero, null, true);
                }
            }
        }
    }
}
