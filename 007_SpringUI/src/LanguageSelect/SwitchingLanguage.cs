/*
 * Overlay shown while a language font loads. It draws a BlackOut background at 0.8 alpha, an
 * animated wait text and an animated icon. UpdateSwitchingLanguage must run every frame to drive
 * both animations. SetSuccess or SetError stop the icon and swap it to a fixed sprite.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
using Spring.UI.Generic;
using Spring.UI.Localization;

namespace Spring.UI.LanguageSelect
{
	internal class SwitchingLanguage : GameObject
	{
		BlackOut Bg;

		string WaitString;

		WaitIcon waiticon;
		
		AnimatedGameObject icon;
		
		public SwitchingLanguage()
		{
			waiticon = new WaitIcon( );
			
			Bg = new BlackOut();

			Bg.SetAlpha( 0.8f);
            
            icon = new AnimatedGameObject();
			
			icon.DrawRect = new Rectangle( 0, 253, 35, 35);
			icon.SetDrawOriginToCentre();

			// Each overlay creates its own Random for the animation setup.
			icon.SetUpSimpleAnimation( 8, 0.12f, new Random());
			
			icon.IsAnimating = true;
			
			// The initial scale and position come from the same routine used on rotation.
			SetPositionsOnRotate();
		}
		
		public void SetNewText( string Txt)
		{
			// This replaces the animated text and stops its dot cycle.
			waiticon.SetNewText( Txt);
		}
		
		public void UpdateSwitchingLanguage( float DeltaTime)
		{ 
			waiticon.UpdateWaitIcon( DeltaTime);
			icon.UpdateAnimation( DeltaTime);
		}
		
		public void SetSuccess()
		{
			icon.IsAnimating = false;
			
			icon.DrawRect = new Rectangle( 652, 653, 26, 20);
			icon.SetDrawOriginToCentre();
		}
		
		public void SetError()
		{
			icon.IsAnimating = false;
			
			icon.DrawRect = new Rectangle( 626, 648, 25, 25);
			icon.SetDrawOriginToCentre();
		}
		
		public void DrawSwitchingLanguage( Vector2 Offset, SpriteBatch spritebatch,
		                                   Texture2D SocialUISheet, SpringFont springfont)
		{
			Bg.DrawBlackOut( Offset, spritebatch);

			waiticon.DrawWaitIcon( Offset, spritebatch, springfont);
			
            // Unlike the background and text, the icon is drawn without Offset.
            icon.Draw( spritebatch, SocialUISheet);
		}

		public void SetPositionsOnRotate()
		{
			waiticon.SetPositionsOnRotate();
			
			icon.scale = OrientationMath.GetScaleToMatchRotation( 3f);
			icon.vLocation = new Vector2( 512, 450);
		}
	}
}
