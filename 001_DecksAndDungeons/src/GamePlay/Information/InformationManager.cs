using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Information.Enemies;
using DecksAndDungeons.GamePlay.Information.InfoGuy;
using DecksAndDungeons.GamePlay.Information.Items;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay.Information
{
    /// <summary>
    /// The information pop-up: one monster, the things on a tile, a card, the info character on a
    /// topic (or a plain text), or a reward just won. It slides in from the right over a dark backdrop and slides
    /// out on a tap, confirm or back, or when the info character asks to close. It counts as open
    /// until it has slid out, and Update says so, so callers hold the screen behind it.
    /// </summary>
    class InformationManager
    {
        public LerpHandler_Float lerper;
        public bool PopUpIsActive;
        bool IsClosing;
        EnemyInfoManager enemyinfo;
        ItemInfoManager iteminfo;
        CardInfoManager cardinfo;
        InfoManManager infoman;
        Q_Shard lootshard;
        SimpleTextHandler loottext;
        BlackOut blackout;

        public InformationManager()
        {
            lerper = new LerpHandler_Float();
            blackout = new BlackOut();
        }

        public void ActivateInformationManager(MonsterRenderer monsterrenderer, Player player)
        {
            Open();
            enemyinfo = new EnemyInfoManager(monsterrenderer, player);
        }

        public void ActivateInformationManager(List<TileItem_Or_Effect> tileobjects, Player player)
        {
            Open();
            iteminfo = new ItemInfoManager(tileobjects, player);
        }

        public void ActivateInformationManager(Held_Card card)
        {
            Open();
            cardinfo = new CardInfoManager(card);
        }

        public void ActivateInformation(string Text)
        {
            Open();
            infoman = new InfoManManager(Text);
        }

        public void ActivateInformationForInfo(InfoManInfoType infotype, Player player)
        {
            Open();
            infoman = new InfoManManager(infotype, player);
        }

        /// <summary>
        /// Shows the reward's icon with the amount won beneath it.
        /// </summary>
        public void ActivateLootReward(RewardType reward, int Amount)
        {
            Open();
            lootshard = new Q_Shard(reward, 6f);
            lootshard.vLocation = new Vector2(512f, 330f);
            loottext = new SimpleTextHandler("+" + Amount + " " + RewardPackage.GetRewardTypeToString(reward), true, 0.8f, 4f);
            loottext.Location = new Vector2(512f, 450f);
            loottext.AutoCompleteParagraph();
        }

        void Open()
        {
            enemyinfo = null;
            iteminfo = null;
            cardinfo = null;
            infoman = null;
            lootshard = null;
            loottext = null;
            PopUpIsActive = true;
            IsClosing = false;
            lerper.SetLerp(false, 0f, 1f, 8f);
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.menuWooshLite, 0f, 0.5f);
        }

        /// <summary>
        /// True while the pop-up is open or still sliding out.
        /// </summary>
        public bool UpdateInformationManager(Player player, float DeltaTime)
        {
            if (!PopUpIsActive)
                return false;

            lerper.UpdateLerpHandler(DeltaTime);

            if (IsClosing)
            {
                if (lerper.IsComplete())
                {
                    PopUpIsActive = false;
                    enemyinfo = null;
                    iteminfo = null;
                    cardinfo = null;
                    infoman = null;
                    lootshard = null;
                    loottext = null;
                }
            }
            else
            {
                bool ForceExit = false;
                if (enemyinfo != null) enemyinfo.UpdateEnemyInfoManager(DeltaTime);
                if (iteminfo != null) iteminfo.UpdateEnemyInfoManager(DeltaTime);
                if (cardinfo != null) cardinfo.UpdateCardInfoManager();
                if (infoman != null) infoman.UpdateInfoManManager(DeltaTime, lerper.IsComplete(), player, ref ForceExit);
                if (lootshard != null) lootshard.UpdateQ_Shard();

                if (lerper.IsComplete() && (ForceExit
                    || player.player.touchinput.ReleaseTapArray[0].X > 0
                    || player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm]
                    || player.inputmap.PressedThisFrame[(int)ButtonPressed.Back]))
                {
                    IsClosing = true;
                    lerper.SetLerp(false, 1f, 0f, 8f);
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.menuWooshLite, -0.2f, 0.5f);
                }
            }

            // The closing tap is spent here, so the screen behind does not take it too.
            player.inputmap.ClearAllInput(player);
            player.player.touchinput.ReleaseTapArray[0].X = -10000;
            return true;
        }

        public void DrawInformationManager(SpriteBatch spritebatch)
        {
            if (!PopUpIsActive)
                return;

            blackout.DrawBlackOut(Vector2.Zero, spritebatch, lerper.Value * 0.8f);
            Vector2 Offset = new Vector2((1 - lerper.Value) * 1024, 0);
            if (enemyinfo != null) enemyinfo.DrawEnemyInfoManager(Offset);
            if (iteminfo != null) iteminfo.DrawEnemyInfoManager(Offset);
            if (cardinfo != null) cardinfo.DrawCardInfoManager(Offset);
            if (infoman != null) infoman.DrawInfoManManager(Offset, spritebatch);
            if (lootshard != null) lootshard.DrawQ_Shard(Offset, spritebatch);
            if (loottext != null) loottext.DrawSimpleTextHandler(Offset, 1f, spritebatch);
        }
    }
}
