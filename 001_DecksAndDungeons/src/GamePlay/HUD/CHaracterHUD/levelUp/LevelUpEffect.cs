/*
 * Plays a one-shot level-up banner above the hero once the static ActivateEffect flag is set.
 * UpdateLevelUpHUD consumes the flag, plays a bell, and builds a fresh pop lerper and spinning
 * backdrop. Both then update and draw only while the banner's alpha is above zero.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.levelUp
{
    class LevelUpEffect : GameObject
    {


        internal static bool ActivateEffect;



        GalvoVio.Lerp.PopLerper poppy; 
        CardShop.CardReveal.CardsForReveal.SpinnyStuff spinner;


       public LevelUpEffect()
        {
            DrawRect = new Rectangle(153, 141, 41, 9);
            SetDrawOriginToCentre();
            SetAlpha(0);

            scale = RenderMath.GetPixelSizeBestMatch(2);

           
        }


       public void UpdateLevelUpHUD(float DeltaTime)
       {

           // Clearing the flag at once keeps a single request from restarting the effect on later
           // frames.
           if (ActivateEffect == true)
           {
               ActivateEffect = false;
               Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Bell, 0, 1, 0);
               poppy = new GalvoVio.Lerp.PopLerper(0, 1.5f, 1f, .4f, .2f, 0f, null);
               SetAlpha(false, 1f, 1f, 0);
               SetColourDelay(3);
               spinner = new CardShop.CardReveal.CardsForReveal.SpinnyStuff(RarityType.Common, true, true);
               spinner.StartFlip();
           }

           if (fAlpha > 0)
           {

               spinner.UpdateSpinnySTuff(DeltaTime);
               UpdateColours(DeltaTime);
               poppy.OnUpdate(DeltaTime);
            
           }

       }

       public void DrawLevelUpHUD( Vector2 HeroLocation)
       {


           if (fAlpha > 0)
           {

               Vector2 drawloc = RenderMath.TranslateWorldSpaceToScreenSpace(HeroLocation);
               // Places the banner 54 world units above the hero, scaled by the world scale and
               // the upward screen ratio.
               drawloc.Y -= (54) * Galvovio.WorldOriginandScale.Z * Galvovio.ScreenRatioUpwardsMultiplier.Y;


               // The spinner is drawn first, so it sits behind the banner at half its alpha; both
               // grow with the pop lerper's current value.
               spinner.DrawSpinnySTuff(drawloc, fAlpha * .5f, AssetContainer.pointspritebatch, scale * poppy.CurrentValue);


               base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, drawloc, scale * poppy.CurrentValue, fAlpha);


           }

       }




    }
}
