/*
 * Draws one social network's icon from the shared social sprite sheet and acts as a tap target for
 * it. The constructor that takes a social manager decides whether the user has that network
 * linked: the two platform game services use their sign-in state, and the other types use the
 * user's stored social pairs. Unlinked icons are dimmed. Each frame UpdateSocialIcon tracks
 * whether the first touch is over the icon and returns true once, when the touch ends while over
 * it. DrawSocialIcon darkens and nudges the icon while it is hovered.
 */
using Microsoft.Xna.Framework;
using BrasaVel;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Utils;

namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    class SocialIcon : GameObject
    {
        /// <summary>
        /// Colour and alpha pairs for linked (bright) and unlinked (dark) icons, shared by every
        /// instance.
        /// </summary>
        internal static Vector3 IconColourBright = Vector3.One;
        internal static Vector3 IconColourDark = new Vector3(0.5f, 0.5f, 0.5f);

        internal static float IconAlphaBright = 1f;
        internal static float IconAlphaDark = 0.6f;
      

        SocialType socialType;
        bool MouseOver;
        bool HasThisSocial;

        public SocialIcon(SocialType type, SocialManagerMain socialmanager)
        {
            socialType = type;

            if (socialType == SocialType.IOS_GAMECENTER || socialType == SocialType.Google )
            {
                // Game Center and Google report live sign-in status from the social manager.
                HasThisSocial = socialmanager.GetIsSignedIn(socialType);
            }
            else
            {
                // Every other type reads its linked state from the user's stored social pairs
                // through the out parameter.
                socialmanager.GetUser().GetThisSocialPair(socialType, out HasThisSocial);
            }
                    
            this.InitDrawRect();           
            // Scale and the centred draw origin are set only in this constructor; the
            // single-argument constructor sets neither.
            this.scale = 3f;
            SetDrawOriginToCentre();

            if (!HasThisSocial)
            {

                this.SetAllColours(IconColourDark);
                this.SetAlpha(IconAlphaDark);
            }

        }

        /// <summary>
        /// Lighter constructor: it only picks the sprite rectangle and does no link check, scaling
        /// or colouring.
        /// </summary>
        public SocialIcon(SocialType type)
        {
            socialType = type;
            InitDrawRect();
        }

        /// <summary>
        /// Maps the type to its sprite rectangle; types with no icon, listed or not, leave DrawRect
        /// unchanged.
        /// </summary>
        void InitDrawRect()
        {
            switch (socialType)
            {
                case SocialType.Facebook: DrawRect = AssetContainer.FacebookIconDrawRect;  break;
                case SocialType.Google: DrawRect = AssetContainer.GooglePlayIconDrawRect;  break;
                case SocialType.IOS_GAMECENTER: DrawRect = AssetContainer.IOSGameCenterIconDrawRect;  break;
                case SocialType.SELVANEX: DrawRect = AssetContainer.SelvanexIconDrawRect;  break;
                case SocialType.VIKINGS: DrawRect = AssetContainer.VikingsIconDrawRect; break;
                case SocialType.CAMPAIGNCLICKER_CAMPAIGN: DrawRect = AssetContainer.CampaignClickerIconDrawRect;  break;
                case SocialType.CAMPAIGNCLICKER_FISHING: DrawRect = AssetContainer.FishingIconDrawRect;  break;
                case SocialType.DISCORD:
                    DrawRect = AssetContainer.DiscordDrawRect; break;
                case SocialType.TINYDICE_DONJON:
                    DrawRect = AssetContainer.TinyDiceDungeonIconDrawRect;  break;

                case SocialType.REVELARE:
                case SocialType.UDID:
                case SocialType.Twitter:
                case SocialType.FACEBOOK_ENGLISH:
                case SocialType.GOOGLE_PLUS_MYDIGI:
                case SocialType.FACEBOOK_SPAIN:
                case SocialType.GOOGLE_PLUS_MYDIGO_SPAIN:
                    break;

            }
        }

        public bool UpdateSocialIcon(GalvoVio.Player.Player player, float DeltaTime, Vector2 Offset, bool DisableTouch = false)
        {

            // A positive X in the first touch slot means a finger is down, and hover is
            // recalculated only then.
            if (player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {

                if (!DisableTouch)
                {
                    // Only the hit box height is scaled, by a multiplier that depends on
                    // orientation; the width uses the raw rectangle width.
                    float yMultiplier = GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    if (!GalvoVio.Orientation.IsLandscape)
                    {
                        yMultiplier = GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y;
                    }
                    if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, ((float)DrawRect.Height) * yMultiplier, player.touchinput.MultiTouchTouchLocations[0]))
                    {
                        MouseOver = true;
                    }
                    else
                    {
                        MouseOver = false;
                    }
                }

            }
            else if (MouseOver)
            {
                MouseOver = false;
                return true;
            }
            
            return false;
        }

        public void DrawSocialIcon(Vector2 Offset, SpriteBatch spritebatch)
        {
           Color colour = GetColour();

            if (MouseOver)
            {
                // Halving each channel darkens the icon (255 becomes 127), and the 2,2 shift gives
                // a pressed look.
                colour.R /= 2;
                colour.G /= 2;
                colour.B /= 2;
                Offset += new Vector2(2,2);
            }

             base.Draw(spritebatch, AssetContainer.SocialSprite, vLocation + Offset, scale, Rotation, true, DrawRect, fAlpha, colour);
        }

        public SocialType GetSocialType()
        {
            return socialType;
        }

        public bool GetHasSocial()
        {
            return HasThisSocial;
        }

        /// <summary>
        /// Re-applies the bright or dark look so the icon follows link changes made after
        /// construction.
        /// </summary>
        public void SetHasSocial(bool hasSocial)
        {
            HasThisSocial = hasSocial;

            if (HasThisSocial)
            {
                this.SetAllColours(IconColourBright);
                this.SetAlpha(IconAlphaBright);
            }
            else
            {
                this.SetAllColours(IconColourDark);
                this.SetAlpha(IconAlphaDark);
            }
        }

        public void SetPositionsOnRotate(float scale)
        {
            // Scale is recomputed from the given base value to match the current orientation.
            this.scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(scale, false);
        }
    }
}
