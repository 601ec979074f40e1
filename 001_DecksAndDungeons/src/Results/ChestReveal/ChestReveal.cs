/*
 * Runs the chest-opening reward screen. It steps a chest, glow and hero animation one frame every
 * 0.2 seconds, reveals a LootThing at frame 4, and shows the reward amount in a text box. For coin
 * or Q rewards it can double the amount: either at once, for free, or after a successful advert
 * started from a watch-advert button. It also moves the shared world origin and scale in Galvovio,
 * and eases them back while exiting. Update must run before Draw each frame, because Update sets
 * the animation rectangles and the world scale that Draw uses.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay;
using GalvoVio;
using GalvoVio.Lerp;
using Localization = GalvoVio.Localization;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.TitleScreen;
using static DecksAndDungeons.Results.XPDisplay.SimpleCharacterRenderer;
using Microsoft.Xna.Framework.Media;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.Results.ChestReveal
{
    /// <summary>
    /// The reward icon that pops out of the chest. It stays hidden and frozen until Start is
    /// called, then grows, bobs on a sine curve and can slide off-screen.
    /// </summary>
    class LootThing
    {
        Q_Shard qshard;
        SpinnyStuff spinnystuff;
        PopLerper OpjectSize;
        SinLerper SInLerp;
        bool Started;
        public LootThing(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType reward, int TotalLoot, bool IsPill, bool IsMerc)
        {
            this.qshard = new Q_Shard(reward, 3f, false);
            this.spinnystuff = new SpinnyStuff(RarityType.Common, true, false);
            // Grows the shard's draw size; its current value is passed as the scale when the shard
            // is drawn.
            OpjectSize = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            SInLerp = new SinLerper();
            SInLerp.SetLerp(SinCurveType.Full, 0.3f, 0f, 1f, true);
            exitlerper = new LerpHandler_Float();

        }
        public void Start()
        {
            Started = true;
            spinnystuff.StartFlip();
        }
        LerpHandler_Float exitlerper;
        public void Exit()
        {
            // Starts a 0→1 lerp; while drawing, this slides the loot left by up to 1024 units.
            exitlerper.SetLerp(false, 0f, 1f, 3f);
        }
        public void UpdateLootThing(float DeltaTime)
        {
            if (Started)
            {
                exitlerper.UpdateLerpHandler(DeltaTime);
                spinnystuff.UpdateSpinnySTuff(DeltaTime);
                SInLerp.UpdateSinLerper(DeltaTime);
                OpjectSize.OnUpdate(DeltaTime);
            }

        }
        public void DrawLootThing(Vector2 ChestLocation)
        {
            DrawLootThing(ChestLocation, AssetContainer.pointspritebatch03, AssetContainer.pointBlendBatch02);
        }
        public void DrawLootThing(Vector2 ChestLocation, SpriteBatch DrawWithThs, SpriteBatch DrawEffectsWithThis)
        {
            if (Started)
            {
                if (!DebugFlags.IsPremiumPCVersion)
                {
                    // On the premium PC build the exit lerp is ignored, so the loot stays in
                    // place.
                    ChestLocation.X += exitlerper.Value * -1024f;
                }
                // The bob height is 30 units multiplied by the current world scale, so it stays in
                // proportion as the camera zooms.
                ChestLocation.Y -= SInLerp.CurrentValue * 30f *Galvovio.WorldOriginandScale.Z;
                // The spinning effect is drawn first with the effects batch, and the shard goes on
                // top of it.
                spinnystuff.DrawSpinnySTuff(ChestLocation, 1, DrawEffectsWithThis);
                qshard.DrawQ_Shard(ChestLocation, DrawWithThs,OpjectSize.CurrentValue, false);
            }
        }
    }

    class RevealingChestManager
    {
        GameObject Chest;
        GameObject ChestGlow;
        GameObject Hero;
        /// <summary>
        /// The *Base rectangles are the first animation frames on their sheets; later frames are
        /// found by stepping right by width + 1 pixels for each frame.
        /// </summary>
        Rectangle HeroBase;
        Rectangle ChestBase;
        Rectangle ChestGlowBase;
        ChestyText chestytext;
        /// <summary>
        /// Animation step from 0 to 8; 8 is the final frame, where the hero may go into idle.
        /// </summary>
        int ThisFrame;
        float FrameTimer;
        float WorldScale;
        /// <summary>
        /// Drives the exit zoom: WorldScale becomes 2 plus its value, and the world origin Y is
        /// scaled by it.
        /// </summary>
        public SinLerper slerper;
        public bool DrawingHeroHere;

        int IdleFrame;
        float IdleFloat;
        Rectangle HeroIdleBase;
        Texture2D herotexture;
        /// <summary>
        /// Base world-origin Y; Update recalculates it every frame from the screen-ratio
        /// multiplier.
        /// </summary>
        float Original;
        public bool Exiting;
        LootThing loot;
        SimpleTextBox simpletextbox;
        float MusicDelay;
        SimpleEnemyRenderer Eric;
        ADplayer.TDAdvertPlayer tdadvertplayer;
        GenericUI.WatchAdvertButton watchadvertbutton;
        DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType reward;
        /// <summary>
        /// The loot is stored as TotalLoot * -2, so TTLLoot / 2 * -1 gives back TotalLoot. For
        /// example, with 50 loot, TTLLoot is -100: 50 is granted again and the text shows 100.
        /// After a double it is set to 0, so any further double grants nothing.
        /// </summary>
        int TTLLoot;
        bool BlockDouble;
        public RevealingChestManager(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType rewardtype, int TotalLoot, Player player, bool ISMerc = false, bool IsPills = false, bool _BlockDouble = false)
        {

            BlockDouble = _BlockDouble;
            reward = rewardtype;
            TTLLoot = TotalLoot*-2;
            // Each time this screen is built, one more battle won is counted.
            player.stats.BattlesWon++;
            Exiting = false;
            IdleFrame = -1;
            DrawingHeroHere = true;
            slerper = new SinLerper();
            // Also controls which hero is drawn: when this lerp finishes during exit,
            // DrawingHeroHere is cleared.
            slerper.SetLerp(SinCurveType.Full, 1, 1f, 0f, true);
            Chest = new GameObject();

            ChestBase = new Rectangle(549, 510, 48, 41);
            Chest.DrawRect = ChestBase;
            WorldScale = 3f;

            MusicDelay = 2.5f;
            ChestGlow = new GameObject();
            ChestGlowBase = new Rectangle(825, 464, 54, 45);
            ChestGlow.DrawRect = ChestGlowBase;

            HeroBase = new Rectangle(1343, 1025, 32, 39);
            Hero = new GameObject();
            Hero.DrawRect = HeroBase;

            Chest.DrawOrigin = new Vector2(19f, 19f);

            Chest.vLocation = TileMath.GetPlayCenter();
            Chest.vLocation.Y += 19f;

            ChestGlow.SetAlpha(0);
            HeroIdleBase = CharacterData.GetCharacterInfo(Characters.CharacterType.Hero).Base_Down;
            Hero.SetDrawOriginToCentre();
            Hero.DrawOrigin.Y += 18f;

            // The vault coin text is shown only in Daily Vault mode and only when coins were
            // earned there.
            if (player.livestats.coinsEarnedInLootVault > 0 && PlayerLiveStats.GameMode == GameType.DailyVault)
            {
                chestytext = new ChestyText(player);
            }
            herotexture = AssetContainer.Interiors;
            loot = new LootThing(rewardtype, TotalLoot, false, false);
            Original = 150 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            // Moves the shared world origin down; from the first Update on, the value is computed
            // directly.
            Galvovio.WorldOriginandScale.Y += 200f *Galvovio.ScreenRationReductionMultiplier.Y;
            // The default label formats TotalLoot with text 137. The branches below replace it for
            // Q, clan, pill, merc and axe rewards; the clan reward uses a fixed English string.
            string ThisBoomer =string.Format(Localization.Localization.GetText(137), TotalLoot);
            if (rewardtype == DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q)
            {
                ThisBoomer = string.Format(Localization.Localization.GetText(138), TotalLoot);
            }
            else
                if (rewardtype == DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.ClanReward)
            {
                ThisBoomer = "Clan Reward";
            }
            else
            if (rewardtype == DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Pill)
            {
                ThisBoomer = string.Format(Localization.Localization.GetText(139), TotalLoot);
            }
            else
                if (rewardtype == DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Merc)
            {
                ThisBoomer = string.Format(Localization.Localization.GetText(140), TotalLoot);
            }
            else
            if (rewardtype == DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Axe)
            {
                ThisBoomer = Localization.Localization.GetText(761);
            }
            float Scale = 3f;
            if(DebugFlags.IsPremiumPCVersion)
            {
                Scale = RenderMath.GetPixelSizeBestMatch(2f);
            }
            simpletextbox = new SimpleTextBox(ThisBoomer, 500, true, Scale, true);
            simpletextbox.Location = new Vector2(512, 300);
            if (player.livestats.AutoPlay)
            {
                Eric = new SimpleEnemyRenderer(CharacterType.Eric, true, 0, false);
            }
            // When both flags are set, the challenge-level character replaces the autoplay one,
            // because this check runs second.
            if (player.livestats.ChallengeLevel && !DebugFlags.IsPremiumPCVersion)
            {
                Eric = new SimpleEnemyRenderer(CharacterType.Summer, true,0,false);
            }
            // When ADisab() is true, coin and Q rewards are doubled at once, for free, and no
            // advert button is made.
            if(player.stats.ADisab())
            {
                if (rewardtype == DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q||rewardtype == DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin)
                {
                    DoDouble(player, true);
                    return;
                }
            }
            if (!player.stats.ADisab())
            {
                if (rewardtype == DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q|| rewardtype == DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin)
                {
                    // Players with more than 20 battles started are offered an advert to double;
                    // newer players get the double for free.
                    if (player.stats.TotalBattlesStarted > 20)
                    {
                        watchadvertbutton = new GenericUI.WatchAdvertButton(Localization.Localization.GetText(762) + " X2", player, 200);
                        watchadvertbutton.Location = new Vector2(900, 400f);
                        AnnalyticsEvents.AdvertFunnel_DoubleReward_Show(player);
                        watchadvertbutton.FadeIn();
                    }
                    else
                    {
                        DoDouble(player, true);
                    }
                }
            }
   

        }
        /// <summary>
        /// Grants the reward a second time and changes the text to count up to the doubled total.
        /// It returns early, granting nothing, when doubling is blocked or on the premium PC build.
        /// It drops the advert button and the advert player, so the offer cannot be used again.
        /// </summary>
        void DoDouble(Player player, bool IsfreeDbl = false)
        {
            if (BlockDouble)
            {
                return;
            }
            if (DebugFlags.IsPremiumPCVersion)
            {
                return;
            }
            string x= "x";
            string LatestBit = Localization.Localization.GetText(763);
            if (IsfreeDbl)
            {
                // A free double uses a literal "(2x) " prefix in place of the localized text.
                LatestBit= "(2x) ";
            }
            // When the text box's lerp value is -1, it is replaced by a smaller box at (256, 50)
            // before the new text is set.
            if(simpletextbox.lerpontoscreen.Value==-1)
            {
                simpletextbox = new SimpleTextBox(x, 200, false, 3);
                simpletextbox.Location = new Vector2(256, 50);
            }
            switch (reward)
            {
                case DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin:
                    player.stats.Givegc(TTLLoot / 2 * -1);
                    NumberLerper = new SinLerper();
                    // Counts the number from the single amount up to double, after a 0.3 s delay.
                    // For example, with TTLLoot -100 it goes 50→100.
                    NumberLerper.SetLerp(SinCurveType.Full, 0.7f, TTLLoot / 2 * -1, TTLLoot/2 * -2, true);
                    USETHISTOFORMAT = LatestBit+Localization.Localization.GetText(137);
                    x = string.Format(USETHISTOFORMAT, TTLLoot / 2 * -2);
                    NumberLerper.SetDelay(0.3f);
                    TTLLoot = 0;
                    break;
                case DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q:
                    player.stats.Givepc(TTLLoot / 2 * -1);
                    NumberLerper = new SinLerper();
                    NumberLerper.SetLerp(SinCurveType.Full, 0.7f, TTLLoot / 2 * -1, TTLLoot / 2 * -2, true);
                    USETHISTOFORMAT = LatestBit + Localization.Localization.GetText(138);
                    NumberLerper.SetDelay(0.3f);
                    x = string.Format(USETHISTOFORMAT, TTLLoot / 2 * -2);
                    TTLLoot = 0;
                    break;
            }
            simpletextbox.SetNewText(x);
            simpletextbox.FrameForWHoleThing.SetAllColours(ColourData.Gold);
            simpletextbox.text.paragraph.linemaker.SetAllColours(ColourData.Gold);
            watchadvertbutton = null;
            tdadvertplayer = null;
            
        }
        public bool CheckForTaps(Player player)
        {
            Chest.vLocation = TileMath.GetPlayCenter();
            Chest.vLocation.Y += 19f;

            // A tap counts as a hit when it lands near the chest's screen position; the hit box is
            // the chest rectangle with its height doubled, scaled by the chest and world scale.
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, RenderMath.TranslateWorldSpaceToScreenSpace(Chest.vLocation + new Vector2(0, -(Chest.DrawOrigin.Y * 0.1f))), Chest.scale * Galvovio.WorldOriginandScale.Z, Chest.DrawRect.Width, Chest.DrawRect.Height * 2, player.player.touchinput.MultiTouchTapArray[0]))
            {
                return true;
            }
            return false;
        }
        SinLerper NumberLerper;
        /// <summary>
        /// Format string for the doubling count; it is filled with the rounded NumberLerper value
        /// every frame.
        /// </summary>
        string USETHISTOFORMAT;

        public void UpdateRevealingChestManager(float DeltaTime, bool HeroShouldBeInIdle, Player player)
        {

            if (DebugFlags.IsPremiumPCVersion)
            {
                // On the premium PC build the chest is moved back to the play centre every frame,
                // so it follows changes to the play area.
                Chest.vLocation = TileMath.GetPlayCenter();
                Chest.vLocation.Y += 19f;
            }
            if (tdadvertplayer != null)
            {
                tdadvertplayer.UpdateAdvertPlayer(DeltaTime);
                // Once the advert is done, success doubles the reward and saves the player at
                // once. Failure or timeout waits for a tap or press so that the message can be
                // read, and then records the result.
                if (!tdadvertplayer.IsWaiting)
                {
                    if (tdadvertplayer.WasSuccess)
                    {
                        AnnalyticsEvents.AdvertFunnel_DoubleReward_Success(player);
                        DoDouble(player);
                        player.SaveThisPlayer(false,false);
                        tdadvertplayer = null;
                    }
                    else
                    {


                        if (player.player.touchinput.ReleaseTapArray[0].X > 0f || player.inputmap.PressedThisFrame[1] || player.inputmap.PressedThisFrame[0])
                        {
                            if (tdadvertplayer.WasTimeout)
                            {
                                AnnalyticsEvents.AdvertFunnel_DoubleReward_TimeOut(player);
                            }
                            else
                            {
                                AnnalyticsEvents.AdvertFunnel_DoubleReward_Fail(player);
                            }
                            // Clears the press so the same input does not also trigger the exit
                            // check below this frame.
                            player.inputmap.PressedThisFrame[1] = false;
                            tdadvertplayer = null;
                        }
                    }


                }
                // While an advert is active, the tap is wiped every frame so it cannot reach the
                // exit or button logic below.
                player.player.touchinput.ReleaseTapArray[0].X = -10000;
            }
            if (MusicDelay > 0)
            {
                MusicDelay -= DeltaTime;
                // The victory song starts once, 2.5 s after the screen opens, when the delay first
                // reaches zero or below.
                if (MusicDelay <= 0)
                {
                    if (!DebugFlags.IsPremiumPCVersion)
                    {
                        MusicManager.playsong(SongTitle.TheVictoryGuitars, true);
                    }
                }
            }
            if (chestytext != null)
            {
                chestytext.UpdateChestyText(DeltaTime, player);
            }
            loot.UpdateLootThing(DeltaTime);
            if(Eric!=null)
            {
                Eric.UpdateSimpleEnemyRenderer(DeltaTime);
            }
            // The timer stops once frame 8 is reached, so the animation holds on its last frame.
            // Reaching it takes about 8 × 0.2 = 1.6 s.
            if (ThisFrame < 8)
            {
                FrameTimer += DeltaTime;

            }

            if (FrameTimer > 0.2f)
            {
                FrameTimer = 0;

                ThisFrame++;
                if (ThisFrame > 8)
                {
                    ThisFrame = 8;
                }
                Chest.DrawRect = ChestBase;
                Hero.DrawRect = HeroBase;
                // Steps along the sheet. For example, at frame 5 the chest rectangle X is 549 + 49
                // × 5 = 794.
                Chest.DrawRect.X += (ChestBase.Width + 1) * ThisFrame;
                Hero.DrawRect = HeroBase;
                // The hero's own animation starts only at frame 3, so the hero uses its first
                // frame until then.
                if (ThisFrame > 2)
                {
                    Hero.DrawRect.X += (HeroBase.Width + 1) * (ThisFrame - 3);
                }

                if (ThisFrame < 4)
                {
                    ChestGlow.SetAlpha(0);

                }
                else
                     if (ThisFrame == 4)
                {
                    // Frame 4 shows the loot and the glow. Glow frames 4–6 step through the glow
                    // strip, and at frame 7 the glow begins fading out.
                    loot.Start();
                    ChestGlow.SetAlpha(1);

                }
                if (ThisFrame < 2)
                {
                    ChestGlow.DrawRect = ChestGlowBase;
                }
                if (ThisFrame >= 4 && ThisFrame <= 6)
                {
                    int checkFRame = ThisFrame - 4;
                    ChestGlow.DrawRect = ChestGlowBase;
                    ChestGlow.DrawRect.X += (ChestGlowBase.Width + 1) * checkFRame;
                    ChestGlow.SetAllColours(new Vector3(1f, 1f, 1f));
                }
                else if (ThisFrame == 7)
                {
                    ChestGlow.SetAlpha(true, 2f, 1, 0);
                }

              
              
            }
            if(NumberLerper!=null)
            {
                // The count only moves when the screen fade is fully clear and the text box has
                // finished moving onto the screen.
                if (Game1.screenfade.fAlpha == 0 && simpletextbox.lerpontoscreen.Value == 0)
                {
                    NumberLerper.UpdateSinLerper(DeltaTime);
                }
                string ChangeThisText = string.Format(USETHISTOFORMAT, (int)Math.Round((double)NumberLerper.CurrentValue));
                simpletextbox.SetNewText(ChangeThisText);
            }
            ChestGlow.UpdateColours(DeltaTime);
            float Horizontalnverse = -35 * Galvovio.ScreenRationReductionMultiplier.Y;
            Original = 45 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            // The world origin is set again every frame, which replaces the offset applied in the
            // constructor.
            Galvovio.WorldOriginandScale.Y = Original + Horizontalnverse; ;
            if (ThisFrame > 4)
            {
                simpletextbox.UpdateSimpleTextBox(DeltaTime,player);
            }
            // Input is handled only after the final frame 8. A button press starts an advert and
            // wipes the tap so the same tap does not also count as an exit.
            if (ThisFrame > 7)
            {
                if (watchadvertbutton!=null && watchadvertbutton.UpdateWatchAdvertButton(Vector2.Zero, player, DeltaTime))
                {
                    if (!player.stats.ADisab())
                    {
                        AnnalyticsEvents.AdvertFunnel_DoubleReward_Click(player);
                    }
                    tdadvertplayer = new ADplayer.TDAdvertPlayer(false, player, false);
                    player.player.touchinput.ReleaseTapArray[0].X = -1000f;
                }

                // Any tap or press starts the exit: the text box moves off, the loot slides away,
                // and the camera zoom below begins.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0f || player.inputmap.PressedThisFrame[1] || player.inputmap.PressedThisFrame[0])
                {
                    Exiting = true;
                    simpletextbox.LerpOff();
                    loot.Exit();
                }
                if (Exiting)
                {
                    slerper.UpdateSinLerper(DeltaTime);
                    // With a slerper value of 1 this matches the non-exiting origin and the
                    // starting scale of 3; as the value changes, both follow it.
                    Galvovio.WorldOriginandScale.Y = Original + (Horizontalnverse * slerper.CurrentValue);
                    WorldScale = 2 + ((slerper.CurrentValue));
                    if(slerper.IsComplete)
                    {
                        DrawingHeroHere = false;
                    }
                }
            }
            // World scale is written to the shared setting every frame, so all world drawing uses
            // this screen's zoom.
            Galvovio.WorldOriginandScale.Z = WorldScale;
            if (HeroShouldBeInIdle)
            {
                if (ThisFrame == 8)
                {
                    // The first idle frame switches the hero to the idle strip. It then cycles
                    // frames 0–3 every 0.2 s, with a fixed origin Y of 37.5.
                    if (IdleFrame < 0)
                    {

                        IdleFrame = 0;
                        herotexture = AssetContainer.Interiors;
                        Hero.DrawRect = HeroIdleBase;
                    }
                    IdleFloat += DeltaTime;
                    if (IdleFloat > 0.2f)
                    {
                        IdleFloat = 0;
                        IdleFrame++;
                        if (IdleFrame > 3)
                            IdleFrame = 0;
                        Hero.DrawRect = HeroIdleBase;
                        Hero.DrawRect.X += (HeroIdleBase.Width + 1) * IdleFrame;
                        Hero.SetDrawOriginToCentre();


                    }
                    Hero.DrawOrigin.Y = 37.5f;
                }
            }
        }

        public void DrawRevealingChestManager()
        {
            // The glow, hero and companion are placed from the chest's position every draw, so
            // they follow any chest movement from Update.
            ChestGlow.vLocation = Chest.vLocation;

            Chest.SetDrawOriginToCentre();
            Chest.DrawOrigin.Y += 37f;
            ChestGlow.SetDrawOriginToCentre();
            ChestGlow.DrawOrigin.Y += 38f;





                Hero.vLocation = Chest.vLocation;
            if (Eric != null)
            {
                Eric.vLocation = Hero.vLocation;
                // The companion is drawn 32 units to the left of the hero.
                Eric.vLocation.X -= 32;
                Eric.WorldDrawSimpleEnemyRenderer(AssetContainer.pointspritebatch03);
            }

            Chest.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonSheet);

            // The loot is drawn in screen space 40 units (screen-adjusted) above the chest, so it
            // sits between the chest and the glow layers.
            loot.DrawLootThing(RenderMath.TranslateWorldSpaceToScreenSpace(Chest.vLocation + new Vector2(0, -40*Galvovio.UltraWideSreenUpwardsMultiplier)));
            
            ChestGlow.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.DungeonSheet);

            ChestGlow.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.DungeonSheet);
            ChestGlow.scale = 1;
            Hero.WorldOffsetDraw(AssetContainer.pointspritebatch03, herotexture);
            simpletextbox.DrawSimpleTextBox(new Vector2(0, 300));
            if(watchadvertbutton!=null)
            {
                watchadvertbutton.DrawWatchAdvertButton(Vector2.Zero, AssetContainer.pointspritebatch03);
            }
            if (chestytext != null)
            {
                chestytext.DrawChestyText();
            }
            if (tdadvertplayer != null)
            {
                tdadvertplayer.DrawAdvertPlayer();
            }
        }



    }
}
