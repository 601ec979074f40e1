/*
 * Shows the featured monster-of-the-week screen: the monster from player.even.PSKIN beside its
 * skin variant, the player's key counts, the time left and one action button. The button either
 * starts an in-app purchase of keys or spends 100 keys to grant the event reward. Make builds all
 * of this state from current player data and runs again when the player reaches 100 keys or a
 * spend succeeds. A help text box opened by the question button takes over update and draw until
 * the next tap release. Standalone mode adds a background, particles and a close button.
 */
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.TopBarUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using SpringIAP;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.MNSTRIAP
{
    class MonsterOfTheWeekManager
    {
        GonkyBar gonkybar;
        BGImage bgimage;
        ScreenHeading screenheading;
        CloseButton close;
        bool Exiting;
        MonsterPair monsterpair;
        SimpleTextBox textbox;
        TextButton button;
        QuestionMarkButton question;
        SimpleTextBox textboxInfo;
        /// <summary>
        /// True when the reward is already owned or keys were at least 100 at build time. While
        /// false, the update checks the key count every frame.
        /// </summary>
        bool CaNAfford = false;
        CurrencyDisplay MonsterTokens;
        string KEYS;
        string TIMELEFT;
        SimpleTextHandler summary;
        SimpleTextHandler AddToBasement;
        /// <summary>
        /// Chooses the button's action: purchase keys when true, spend 100 keys when false.
        /// </summary>
        bool IsIAP ;
        SpinnyStuff spinthing;
        CurrencyDisplay MonsterTokensTop;
        string FEATURINGTHIS;
        /// <summary>
        /// The spinning effect is created and started only here, so rebuilds through Make do not
        /// restart it.
        /// </summary>
        public MonsterOfTheWeekManager(Player player, bool IsStandAlone)
        {
            Make(player, IsStandAlone);
            spinthing = new SpinnyStuff(Cards.RarityType.Common);
            spinthing.StartFlip();
        }
        void Make(Player player, bool IsStandAlone)
        {
            
            
            question = new QuestionMarkButton();
            // Close and background exist only in standalone mode; later Make calls pass close !=
            // null to keep the same mode.
            if (IsStandAlone)
            {
                close = new CloseButton();
                bgimage = new BGImage();
            }
            // The event is checked before PSKIN is read by MonsterPair and the texts below.
            player.even.CheckEvent(player);
            monsterpair = new MonsterPair(player.even.PSKIN, player);
            gonkybar = new GonkyBar(false, false, Localization.GetText(1271));
            textboxInfo= new SimpleTextBox(string.Format(GalvoVio.Localization.Localization.GetText(1272),EnemyData.GetEnemyDisplayName((CharacterType)player.even.PSKIN)), 500, true,3);
            FEATURINGTHIS = string.Format(Localization.GetText(1273), EnemyData.GetEnemyDisplayName((CharacterType)player.even.PSKIN));
            button = new TextButton(Localization.GetText(1274),150);
            AddToBasement = new SimpleTextHandler(GalvoVio.Localization.Localization.GetText(1277),false, 0.3F, 3);
            AddToBasement.AutoCompleteParagraph();
            AddToBasement.SetAllColours(ColourData.Gold);
            // Affordability here uses GetMonkey(), while the displayed count and the per-frame
            // check in the update use GetMonkey(true).
            int KeysLeft = player.stats.GetMonkey();
            KEYS = Localization.GetText(1275) + ": " + player.stats.GetMonkey(true);
            MonsterTokens = new CurrencyDisplay(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.MonsterKey, false);
            MonsterTokens.LerpOnAutoComplete();
            string textss = GalvoVio.Localization.Localization.GetText(1276);
            // An owned reward removes the button and keeps the default summary text; CaNAfford is
            // set true so the update does not rebuild.
            if (monsterpair.HasGotAlready())
            {
                CaNAfford = true;
                button = null;
            }
            else
            {
                // Below 100 keys, a blue purchase button shows the store price string formatted
                // with the 100 amount.
                if (KeysLeft < 100)
                {
                    CaNAfford = false;
                    button = new TextButton(string.Format(Localization.GetText(1269), 100,SpringIAPManager.Instance.GetCostString(AssetContainer.springFont, IAPHolder.GetIAPIDentifier(IAPTYPE.MonsterKeys))), 400);
                    button.SetBlue();
                    IsIAP = true;
                    textss = string.Format(Localization.GetText(1268), 100);
                }
                else
                {
                    textss=  string.Format(Localization.GetText(1267), 100);
                    CaNAfford = true;
                    button = new TextButton(string.Format(Localization.GetText(1270), 100), 400);
                    IsIAP = false;
                }
                // The button sits at x 150, y 180 + 20 × ratio; at a ratio of 1 that is y 200.
                float ScaleOffset = 20 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                button.vLocation.Y =180 + ScaleOffset;
                button.vLocation.X = 150;
            }
            summary = new SimpleTextHandler(textss, true, 0.3F, 3);
            summary.paragraph.linemaker.SetAllColours(ColourData.Gold);
            summary.AutoCompleteParagraph();
            MonsterTokensTop = new CurrencyDisplay(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.MonsterKey, false); 
            MonsterTokensTop.Location.X = 800;
        }

        /// <summary>
        /// While the help text box is open, only it is updated and everything else returns early.
        /// Otherwise it runs, in order: the affordability check, the button, the particles, the
        /// close button, the time-left text and the monster renderers.
        /// </summary>
        public void UpdateMonsterOfTheWeek(float DeltaTime, Player player, Vector2 OFFSET, ref IAPWaitManager iapwaitmanager)
        {
            spinthing.UpdateSpinnySTuff(DeltaTime);
            MonsterTokensTop.UpdateCurrencyDisplay(DeltaTime, player);
            MonsterTokens.UpdateCurrencyDisplay(DeltaTime, player, OFFSET);
            if (textbox != null)
            {
                textbox.UpdateSimpleTextBox(DeltaTime, player);
                // Any tap release with positive X closes the help box; a release moved off-screen
                // to -10000 does not.
                if(player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    textbox = null;
                }
               
                return;
            }
            
            textboxInfo.UpdateSimpleTextBox(DeltaTime, player);
            if(question.UpdateQuestionMarkButton(OFFSET, player)){
                textbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(1265), 800, true);
            }
            // Rebuilding once keys reach 100 switches the button from purchase to spend without
            // leaving the screen.
            if (!CaNAfford)
            {
                if (player.stats.GetMonkey(true) >= 100)
                {
                    Make(player, close != null);
                }
            }
            if (button != null)
            {
                if (button.UpdateTextButton(player, OFFSET, DeltaTime)){

                    if (IsIAP)
                    {
                        iapwaitmanager=new IAPWaitManager(IAPHolder.GetIAPIDentifier(IAPTYPE.MonsterKeys), player);
                       
                    }
                    else
                    {
                        // Keys are spent first, and the reward is given only when SpendMonkey
                        // reports success. The screen is then rebuilt and the player saved.
                        if (player.stats.SpendMonkey(100))
                        {
                            player.even.GiveMonkey(player);
                            Make(player, close != null);
                            player.SaveThisPlayer(false, false);
                        }
                        
                    }
                    
                }
            }
            
            
            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime);
            if (close != null)
            {
                close.UpdateCloseButton(Vector2.Zero, player);
            }
            bool Ender;
             // Refreshed every frame; the end flag returned through Ender is not used here.
             TIMELEFT = player.even.GetTimeUntilEventEnds(out Ender,player);
            monsterpair.UpdateMonsterPair(DeltaTime);
        }
        public void DrawMonsterOfTheWeek(Vector2 OFFSET)
        {
            // The background and particles are drawn before the early return, so they stay visible
            // behind the help box.
            if (bgimage!=null)
            {
                bgimage.DrawBGImage();
                TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointBlendBatch02, 1, 1);
            }
            if (textbox != null)
            {
                textbox.DrawSimpleTextBox(OFFSET);
                return;
            }
            float HeightOffsetMultiplied =50 * Galvovio.ScreenRationReductionMultiplier.Y;
            spinthing.DrawSpinnySTuff(OFFSET + new Vector2(0, -(HeightOffsetMultiplied+ 180)),2, AssetContainer.pointBlendBatch02,1*Galvovio.ScreenRationReductionMultiplier.Y);
            gonkybar.DrawGonkyBar(AssetContainer.pointspritebatch03, OFFSET+new Vector2(0,-350));
            TextFunctions.DrawTextWithDropShadow(FEATURINGTHIS, 3, new Vector2(-350, -100) + OFFSET, Color.Goldenrod, 1, AssetContainer.springFont, AssetContainer.pointspritebatch03);
            AddToBasement.DrawSimpleTextHandler(new Vector2(0, -60) + OFFSET,1);
            question.vLocation = new Vector2(320, -40*Galvovio.ScreenRationReductionMultiplier.Y);
            question.DrawQuestionMarkButton(OFFSET);
            summary.DrawSimpleTextHandler(OFFSET + new Vector2(150, 110));
            if (button != null)
            {
                button.DrawTextButton(OFFSET);
            }
            MonsterTokensTop.DrawCurrencyDisplay();
            float ScaleOffset = 30 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            // Set on every draw, so the location stays at x 150, y 10 + 30 × ratio, and hover is
            // forced off.
            MonsterTokens.Location = new Vector2(150, 10 + ScaleOffset);
            MonsterTokens.MouseOver = false;
            MonsterTokens.DrawCurrencyDisplay(OFFSET);
            ScaleOffset = 30 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            TextFunctions.DrawJustifiedText(GalvoVio.Localization.Localization.GetText(1266) + ": " + TIMELEFT, 3, new Vector2(150, 220+ScaleOffset)+OFFSET, Color.Goldenrod, 1, AssetContainer.springFont, AssetContainer.pointspritebatch03);
            // The pair's own location of (480, 330) is shifted by (-712, -200) plus OFFSET, which
            // places it on the left.
            monsterpair.DrawMonsterPair(new Vector2(-200,-200)+OFFSET+new Vector2(-512, 0));
            if(close!=null)
            close.DrawCloseButton(Vector2.Zero);
        }
    }
    /// <summary>
    /// Draws the featured monster together with its skin-1 variant: the base is blacked out if the
    /// monster has not been defeated, and a tick shows when skin 1 is owned. HasGotAlready returns
    /// that tick state, and Make uses it to decide whether to show the button.
    /// </summary>
    class MonsterPair
    {
        SimpleEnemyRenderer enemyrenderers;
        SimpleEnemyRenderer enemySkinrenderers;
        GreenTick ticks;
        public MonsterPair(int MNSTRINDEX, Player player)
        {
            ticks = new GreenTick();
            ticks.bActive = true;
            enemyrenderers = new SimpleEnemyRenderer((CharacterType)MNSTRINDEX,true);
            enemySkinrenderers = new SimpleEnemyRenderer((CharacterType)MNSTRINDEX, true,1 );
            if (!player.petmonsters.HasDefeatedThisMonster[MNSTRINDEX])
            {
                enemyrenderers.SetAllColours(0, 0, 0);
            }
            if (!player.petmonsters.PetSkins[MNSTRINDEX].HasThisSkin(1))
            {
               ticks.bActive = false;
            }
            // Base scale 3.5 and skin scale 5 are both multiplied by the ultra-wide factor; with a
            // factor of 1 they stay 3.5 and 5.
            enemyrenderers.scale = 3.5f;
            enemySkinrenderers.scale = 5f;
                enemyrenderers.scale *= Galvovio.UltraWideSreenDownardsMultiplier;
            enemySkinrenderers.scale *= Galvovio.UltraWideSreenDownardsMultiplier;
            enemyrenderers.vLocation = new Vector2(0, 330);
            enemyrenderers.vLocation.X += 480;
            // The skin is drawn 50 px right and 50 px down from the base, after it, so it sits in
            // front.
            enemySkinrenderers.vLocation = enemyrenderers.vLocation + new Vector2(50, 50);
        }
        
        public bool HasGotAlready() { return ticks.bActive; }
        public void UpdateMonsterPair(float DeltaTime)
        {
            enemySkinrenderers.UpdateSimpleEnemyRenderer(DeltaTime);
            enemyrenderers.UpdateSimpleEnemyRenderer(DeltaTime);
        }
        public void DrawMonsterPair(Vector2 OFFSET)
        {
            enemyrenderers.DrawSimpleEnemyRenderer(OFFSET, AssetContainer.pointspritebatch05);
            enemySkinrenderers.DrawSimpleEnemyRenderer(OFFSET, AssetContainer.pointspritebatch05);
            if (ticks.bActive)
            {
                ticks.DrawGreenTick(AssetContainer.pointspritebatch05, enemySkinrenderers.vLocation + OFFSET + new Vector2(-10, 20 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            }
           
        }

    }
}
