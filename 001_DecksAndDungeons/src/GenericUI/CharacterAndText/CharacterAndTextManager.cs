/*
 * Shows a character sprite with a speech bubble anchored to it, plus a modal pop-up that slides
 * such a pair across the screen. CharacterAndTextManager owns the bubble and the renderer,
 * replaces the bubble for each new line and toggles its visibility through DrawTextBox.
 * SimpleCharacterAndTextPopUp darkens the screen and slides the character in. It waits for input
 * to finish or dismiss the text, then slides the character out and fades the blackout. Its update
 * reports when both are done.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.FileInOut;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.Audio;
namespace DecksAndDungeons.GenericUI.CharacterAndText
{
    internal class CharacterAndTextManager
    {
        
        public SpeechBubble speechbubble;

        /// <summary>
        /// Added to the offset passed to DrawCharacterAndTextManager. The pop-up pins it to (100,
        /// 600).
        /// </summary>
        public Vector2 Location;
        public SimpleEnemyRenderer simplecharacterrenderer;
        public bool DrawTextBox;
        /// <summary>
        /// Kept so that bubbles made later by StartNewTextBox use the same paragraph width.
        /// </summary>
        float ParaWidth;
        public CharacterAndTextManager(CharacterType charactertype, string SayThis, float _ParaWidth = 0.3f, float TextScale = -1.0f, bool FacingUp = false)
        {
            ParaWidth = _ParaWidth;
            // A negative scale means the default is used. The premium PC build always uses the
            // default and ignores the argument.
            if (TextScale <0 || DebugFlags.IsPremiumPCVersion)
            TextScale = GameFlags.GetTextBubbleSize(false);

            speechbubble = new SpeechBubble(SayThis, ParaWidth, true, TextScale);
            DrawTextBox =true;
            simplecharacterrenderer = new SimpleEnemyRenderer(charactertype,true, 0, FacingUp);
            simplecharacterrenderer.scale = TextScale;
            simplecharacterrenderer.SetDrawOriginToPoint(DrawOriginPosition.Centre);

            // On the premium build, the sprite scale becomes a pixel-size match rather than
            // following the text scale.
            if (DebugFlags.IsPremiumPCVersion)
                simplecharacterrenderer.scale = GalvoVio.RenderMath.GetPixelSizeBestMatch(2);
        }

        /// <summary>
        /// Reports only the visibility flag; nothing checks the bubble against the screen bounds.
        /// </summary>
        public bool TextBoxIsOnScreen() => DrawTextBox;

        /// <summary>
        /// Passing false shows the bubble again.
        /// </summary>
        public void DeactivateTextBox(bool DEACTIVATE = true)
        {
            DrawTextBox =!DEACTIVATE;
        }


        public void OffsetTail(int MoveThisMuchRight_ScaleRelative)
        {
            speechbubble.OffsetTail(MoveThisMuchRight_ScaleRelative);
            
        }
        
        public bool IsComplete()
        {
            return speechbubble.IsComplete();
        }
        public bool TryToCompleteParagraphe()
        {
            return speechbubble.AutoCompleteParagraph();
        }
        
        /// <summary>
        /// Unlike the constructor, a negative scale reads GetTextBubbleSize(true). The new bubble
        /// is made visible even if text was blocked.
        /// </summary>
        public void StartNewTextBox(string SayThis, float OverrideTextScale = -1.0f, bool BlockSOund = false)
        {
            if (BlockSOund == false)
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.4f, 1.0f, 0.0f);
            if (OverrideTextScale < 0)
                OverrideTextScale = GameFlags.GetTextBubbleSize(true);

            DrawTextBox = true;
            speechbubble = new SpeechBubble(SayThis, ParaWidth, true, OverrideTextScale);
        }

        public void BlockText()
        {
            DrawTextBox = false;
        }
        public void UnBlockText()
        {
            DrawTextBox = true;
        }

        /// <summary>
        /// The sprite keeps animating even while text updates are held back.
        /// </summary>
        public void UpdateCharacterAndTextManager(float DeltaTime, bool AllowTextBoxUpdate = true)
        {
            if (AllowTextBoxUpdate)
            speechbubble.UpdateSpeechBubble(DeltaTime);
            simplecharacterrenderer.UpdateSimpleEnemyRenderer(DeltaTime);
        }

        public void DrawCharacterAndTextManager(Vector2 Offset,SpriteBatch spritebatch, bool DrawTExtBoxOnly = false)
        {
            Offset += Location;
            if (DrawTExtBoxOnly == false)
                simplecharacterrenderer.DrawSimpleEnemyRenderer(Offset, spritebatch);
            // The bubble is placed relative to the sprite's draw origin times the sprite scale.
            // This also happens in text-only mode, so the bubble stays where it would be beside
            // the sprite.
            Offset.X += simplecharacterrenderer.DrawOrigin.X* simplecharacterrenderer.scale *0.5f;
            Offset.Y -= simplecharacterrenderer.DrawOrigin.Y* simplecharacterrenderer.scale* Galvovio.ScreenRatioUpwardsMultiplier.Y;

            if (DrawTextBox)
                speechbubble.DrawSpeechBubble(spritebatch, Offset);
        }
    }
    internal class SimpleCharacterAndTextPopUp
    {
        public LerpHandler_Float lerper;
        public BlackOut blackout;
        CharacterAndTextManager character;

        public SimpleCharacterAndTextPopUp(CharacterAndTextManager _character)
        {
            blackout = new BlackOut(768);
            blackout.SetAlpha(false, 0.5f, 0.0f, 0.7f);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1.0f, 0, 3.0f);
            character = _character;
            // Replace applies the same fixed spot, so a swapped-in character appears in the same
            // place.
            character.Location = new Vector2(100, 600);
        }
        public void Replace(CharacterAndTextManager _character)
        {
            character= _character;
            character.Location = new Vector2(100, 600);
        }

        public bool UpdateSimpleCharacterAndTextPopUp(float DeltaTime, Player player, out bool StartedExit, bool BlockExit_CheckOnly = false)
        {
            StartedExit = false;
            lerper.UpdateLerpHandler(DeltaTime);
            // Input is read only once the slide-in has reached exactly 0. While sliding, the text
            // does not update.
            if (lerper.Value==0)
            {
                character.UpdateCharacterAndTextManager(DeltaTime,true);
                // A tap on the first touch point, or a press of either of the first two mapped
                // inputs, counts as input.
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.PressedThisFrame[0] == true || player.inputmap.PressedThisFrame[1] == true)
                {
                    // A TargetValue of -1 means the exit is already under way, so further presses
                    // do not restart it.
                    if(character.TryToCompleteParagraphe() && lerper.TargetValue != -1)
                    {
                        StartedExit = true;
                        // With BlockExit_CheckOnly, the caller learns that an exit would start.
                        // The paragraph call has still run, but neither the lerp nor the blackout
                        // changes.
                        if (BlockExit_CheckOnly == false)
                        {
                            lerper.SetLerp(false, 0.0f, -1.0f, 2.0f, true);
                            blackout.SetAlpha(false, 0.5f, 0.7f, 0.0f);
                        }
                    }
                }
            }
            blackout.UpdateColours(DeltaTime);
            // Exact comparisons: this is true only after the blackout has faded to 0 and the slide
            // has landed exactly on -1. While the pop-up opens, the lerp check fails, so it
            // returns false.
            return blackout.fAlpha == 0 && lerper.Value == -1.0f;
        }

        public void DrawSimpleCharacterAndTextPopUp()
        {
            // The blackout is drawn first so the character and bubble appear over it.
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
            // A Value of 1 places the pair one 1024-wide screen to the right, 0 places it on
            // screen, and −1 places it one screen to the left.
            character.DrawCharacterAndTextManager(new Vector2(lerper.Value* 1024f,0), AssetContainer.pointspritebatch05);
        }
    }

}
