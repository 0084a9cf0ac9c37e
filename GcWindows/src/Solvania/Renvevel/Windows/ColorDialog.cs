/*
 * Holds colour picker options: which tabs to show, the chosen Color and the IncludeByBlockByLayer
 * switch. The constructor enables all three tabs, sets the switch true and leaves Color null.
 * ShowModal throws Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using System;
using System.Windows;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows
{
   public sealed class ColorDialog
   {
      /// <summary>
      /// Each value is a distinct bit, so tabs combine with |. All three give 7, and ACITab |
      /// TrueColorTab gives 3.
      /// </summary>
      [Flags]
      public enum ColorTabs
      {
         ACITab = 0x0001,
         TrueColorTab = 0x0002,
         ColorBookTab = 0x0004,
      }

      public ColorDialog()
      {
         m_bIncludeByBlockByLayer = true;
         m_color = null;
         m_tabs = ColorTabs.ACITab | ColorTabs.TrueColorTab | ColorTabs.ColorBookTab;
      }
      /// <summary>
      /// Replaces the whole set rather than adding to it, so passing TrueColorTab alone leaves only
      /// that tab.
      /// </summary>
      public void SetDialogTabs(ColorTabs value)
      {
         m_tabs = value;
      }
      public Nullable<bool> ShowModal()
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }

      public Color Color
      {
         get { return m_color; }
         set { m_color = value; }
      }

      public bool IncludeByBlockByLayer
      {
         get { return m_bIncludeByBlockByLayer; }
         set { m_bIncludeByBlockByLayer = value; }
      }

      private bool m_bIncludeByBlockByLayer;
      private Color m_color;
      private ColorTabs m_tabs;
   }
}
