/*
 * Builds the store sidebar: an ordered list of page types, with one IAPButton per page stacked 140
 * units apart. It picks the page shown first and adds spring-drag scrolling when the stack grows
 * past 600. Update returns the page chosen this frame, or IAPPageType.Count when none is chosen. A
 * page requested through player.livestats.StoreGoToThis is returned by the first update. Draw uses
 * the same scroll offset as update, so clicks line up with what is drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.IAPStore.IAPSideBar;


namespace DecksAndDungeons.IAPStore.IAPSideBar
{
    class IAPSideBarManager
    {
        /// <summary>
        /// Count means no forced page.
        /// </summary>
        IAPPageType ForceThis = IAPPageType.Count;

        

        List<IAPPageType> pages;
        List<IAPButton> iapbuttons;

        GalvoVio.DragHandlers.SpringDrag_ZoneManager springdragzone;

        

        public IAPSideBarManager(Player player, out IAPPageType SelectedIAP)
        {
            pages = new List<IAPPageType>();

            // Each active offer adds its own TimeLimitedOffer entry, so two offers give two tabs.
            if (player.offers.OfferOneActive == true)
            {
                pages.Add(IAPPageType.TimeLimitedOffer);
            }

            if (player.offers.OfferTwoActive == true)
            {
                pages.Add(IAPPageType.TimeLimitedOffer);
            }

            bool DoWeeklyMonster = false;

            if (player.offers.HasWeeklyMonsterIAP(player))
            {
                DoWeeklyMonster = true;
            }


            bool ShowAdverts = true;
            // Adds the first five IAPPageType values in numeric order. If adverts are already
            // disabled, NoAdverts is held back and appended last, ticked. WeeklyMonster is
            // inserted right after NoAdverts' position, even when NoAdverts itself was held back.
            for (int i = 0; i < 5; i++)
            {
                if (i == (int)IAPPageType.NoAdverts && player.stats.ADisab())
                {
                    ShowAdverts = false;
                }
                else
                {
                    pages.Add((IAPPageType)i);
                }
               
                if (DoWeeklyMonster)
                {
                    if ((int)i == (int)IAPPageType.NoAdverts)
                    {
                        pages.Add(IAPPageType.WeeklyMonster);
                    }
                }

                

            }
            if (ShowAdverts == false)
            {
                pages.Add(IAPPageType.NoAdverts);
            }



            SelectedIAP = IAPPageType.Count;

            iapbuttons = new List<IAPButton>();
            // Button i is centred at X 90 (half of 180) and Y 70 + 140 * i; for example, three
            // buttons sit at Y 70, 210 and 350.
            float gap = 140;

            for (int i = 0; i < pages.Count; i++)
            {
                iapbuttons.Add(new IAPButton(pages[i],player));

                iapbuttons[i].Location.X = iapbuttons[i].VSCale.X * 0.5f;
                iapbuttons[i].Location.Y = gap * 0.5f;
                iapbuttons[i].Location.Y += gap * i;
            }

            if (pages.Count > 0)
           {
                SelectedIAP = pages[0];

                // During the first card draw tutorial, Cards is selected instead of the first
                // page.
                if (TutorialManager.ActiveTutorial == TutorialType.DoFirstCardDraw)
                {
                    for (int i = 0; i < pages.Count; i++)
                    {
                        if (pages[i] == IAPPageType.Cards)
                        {
                            SelectedIAP = pages[i];
                        }
                    }
                }
               
               
                // Scrolling only exists when the last button's centre is below 600. For example,
                // six buttons end at Y 770, giving a lower drag limit of -170 in a zone one button
                // wide and 768 tall.
                if (iapbuttons[iapbuttons.Count-1].Location.Y - 600>0)
                {
                    float lowerX = (iapbuttons[iapbuttons.Count - 1].Location.Y - 600) * -1;
                    springdragzone = new GalvoVio.DragHandlers.SpringDrag_ZoneManager(lowerX,Vector2.Zero, new Vector2(iapbuttons[0].VSCale.X, 768), true);
                }

            }
            
            // The requested page is copied and then cleared, so it only applies to this opening of
            // the store.
            if (player.livestats.StoreGoToThis != IAPPageType.Count)
            {
                ForceThis = player.livestats.StoreGoToThis;
            }
            player.livestats.StoreGoToThis = IAPPageType.Count;

            if (ShowAdverts == false)
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    if (pages[i] == IAPPageType.NoAdverts)
                    {
                        iapbuttons[i].AddTick();
                    }
                }
            }
        }

        public IAPPageType UpdateIAPSideBarManager(Player player, float DeltaTime)
        {
            IAPPageType Selected = IAPPageType.Count;
            // A forced page is returned once, skipping input for that frame.
            if (ForceThis != IAPPageType.Count)
            {
                Selected = ForceThis;
                ForceThis = IAPPageType.Count;
                return Selected;
            }

            Vector2 Offset = Vector2.Zero;

        
          
            if(springdragzone!=null)         
            {
                springdragzone.UpdateSpringDrag_ZoneManager(player.player.touchinput, 100);
                Offset = springdragzone.CurrentOffset;
            }

            for (int i = 0; i < pages.Count; i++)
            {
                // If several buttons report a click, the last one in the list wins.
                if (iapbuttons[i].UpdateIAPButton(player, Offset,DeltaTime))
                {
                    // While the free card reminder or the Quantonium advert highlight is active,
                    // clicks on the sidebar are ignored and hover is cleared.
                    if (player.livestats.ShowFreeCardReminder == true || player.livestats.HighlightQuantoniumAdvert==true)
                    {
                        iapbuttons[i].MouseOver = false;
                    }
                    else
                    {
                        Selected = iapbuttons[i].iaptype;
                    }
                }
                              
            }
            return Selected;
        }

        public void DrawIAPSideBarManager(IAPPageType Selected,Player player)
        {
            Vector2 Offset = Vector2.Zero;
            if (springdragzone != null)
            {
                Offset = springdragzone.CurrentOffset;

            }
            for (int i = 0; i < pages.Count; i++)
            {


                // Hover is suppressed in draw under the same reminder conditions as in update.
                if (player.livestats.ShowFreeCardReminder==true || player.livestats.HighlightQuantoniumAdvert == true)
                {
                    iapbuttons[i].MouseOver = false;
                }

                iapbuttons[i].DrawIAPButton(Offset, Selected);
            }
        }
    }
}
