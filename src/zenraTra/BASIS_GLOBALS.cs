#region Using-Direktiven

using System;
using System.Windows.Forms;

#endregion

namespace zenraTra
{
   /// <summary>
   /// Die globalen Werte des Basisprojekts, die jedes abgeleitete Programm teilt.
   /// </summary>
   [CLSCompliant(true)]
   public class BASIS_GLOBALS
   {
      #region Strukturen

      /// <summary>
      /// Ein Punkt im Raum mit Gleitkommakoordinaten.
      /// </summary>
      public struct PointF3D
      {
         public float X, Y, Z;
      }

      /// <summary>
      /// Ein Punkt im Raum mit ganzzahligen Koordinaten.
      /// </summary>
      public struct Point3D
      {
         public int X, Y, Z;
      }

      #endregion

      #region Attribute

      public BASISPROJEKT BPrj;

      /// <summary>
      /// 1..6 = Deutsch, Englisch, Spanisch, Portugiesisch, Italienisch, Französisch
      /// </summary>
      public int User_Language = 2;

      /// <summary>
      /// wie User_Language, 7 = jede andere Sprache
      /// </summary>
      public int Help_Language = 7;

      public bool TESTVERSION = true;
      public volatile bool Pause;
      public volatile bool Pause_Aussetzen;
      public bool Multimedia_Anzeige;
      public bool BasisHauptMenueAnzeige = true;

      public MainMenu BasisHauptMenue;
      public ContextMenu BasisKontextMenue;
      public StatusBar StBar;
      public Panel FormPanel;

      /// <summary>
      /// Position hinter dem Basisteil der Einstellungsdatei
      /// </summary>
      public long FileStreamPos;

      #endregion

      /// <summary>
      /// 
      /// </summary>
      /// <param name="BPrj"></param>
      public BASIS_GLOBALS(BASISPROJEKT BPrj)
      {
         this.BPrj = BPrj;
      }
   }
}
