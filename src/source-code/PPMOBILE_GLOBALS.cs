#region Using-Direktiven

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using zenraTra;

#endregion

namespace PPM
{
   /// <summary>
   /// Die globalen Werte des Perpetuum mobile: Einstellungen, Raum, Blocker, Stifte und Pinsel, Klang und Zeichnung.
   /// </summary>
   [CLSCompliant(true)]
   public class PPMOBILE_GLOBALS
   {
      #region Attribute

      public const int PPMBACKBUFFERANZ = 4;

      public PERPETUUM_MOBILE Perpetuum_Mobile;
      public BASIS_GLOBALS BGlobals;

      public int PPMKUGELMAX_ANZ = 20;
      public int PPMKUGELANF_ANZ = 5;

      public string PPM_Daten_FileNamePath;

      /// <summary>
      /// 1: die Bälle werden neu erzeugt
      /// </summary>
      public volatile int PPM_Init;

      #region Einstellungen
      public int Kugelmax;
      public int Kugel_v = 3;
      public int KgGrFaktor = 4;
      public bool Mit_Schwerkraft = true;
      public int PPMSchwerkraftfaktor = 1;
      public BASIS_GLOBALS.PointF3D Ballbewegung;
      public int HatchStyle = (int)System.Drawing.Drawing2D.HatchStyle.DiagonalCross;
      public int Klangthema;
      public bool Klang3D = true;
      public bool Formgroesse_aktiv;
      public int Raumumdrehungen = 1;

      /// <summary>
      /// X, Y: Größe des Raums, Z: Tiefe, jeweils in 25steln
      /// </summary>
      public BASIS_GLOBALS.Point3D Raumfaktor;
      #endregion

      #region nur in der Einstellungsdatei
      public bool Kv_impulsiv;
      public int Kv_dynamisch;
      public int Ballanordnung;
      public bool Bbw_zufaellig;
      public int Rotation;
      public bool Rotat_Zufall;
      public BASIS_GLOBALS.Point3D Drehachse;
      public int Objekt_Art;
      public int KgGrvariabel;
      public bool SynchronSignal;
      public bool int_Arithmetik;
      public int Grafikausgabemodus;
      public bool Raumrotation_Impulsiv;
      #endregion

      #region Raum und Blocker
      /// <summary>
      /// die Vorderseite des Raums in der Zeichenfläche
      /// </summary>
      public Rectangle KugelRect;

      /// <summary>
      /// X: Maßstab der Rückwand, Y: Tiefe in Pixeln
      /// </summary>
      public PointF Raumtiefe;

      public Rectangle CursorRect;
      public Rectangle ScrClRect;
      public Size BlGr;
      public bool Mit_Blocker;

      /// <summary>
      /// Tiefe des Blockers
      /// </summary>
      public int CursorPos_Diff;

      public volatile int Showraum_zeichnen;
      public volatile int Raumfaktor_Neu;
      public volatile int Gr_Init;
      public int Umgebungslichtwert;
      public volatile bool neuer_Umgebungslichtwert;
      #endregion

      public Pen BlackPen;
      public Pen WhitePen;
      public HatchBrush HatchBrush;
      public SolidBrush SolidWhiteBrush;
      public SolidBrush SolidBlackBrush;

      public DIRECTSOUND DSound;
      public DIRECTDRAW DDraw;

      private bool showablauf;
      private bool raumrotation;
      private int raumgrafik = (int)PPM_RAUMGR.Farben;
      private int positionsmodus = (int)PPM_POSITIONSMODUS.Bildschirm;

      #endregion

      /// <summary>
      /// 
      /// </summary>
      /// <param name="Perpetuum_Mobile"></param>
      /// <param name="BGlobals"></param>
      public PPMOBILE_GLOBALS(PERPETUUM_MOBILE Perpetuum_Mobile, BASIS_GLOBALS BGlobals)
      {
         this.Perpetuum_Mobile = Perpetuum_Mobile;
         this.BGlobals = BGlobals;

         new PPM_MENUE_TEXTE();

         Kugelmax = PPMKUGELANF_ANZ;
         Raumfaktor.X = Raumfaktor.Y = Raumfaktor.Z = 25;
      }

      #region Eigenschaften mit Menühaken

      /// <summary>
      /// Showablauf: der Zuschauer steht, wo der Hörer ist; ein- und ausgeschaltet wird der Raum neu gezeichnet
      /// </summary>
      public bool Showablauf
      {
         get { return showablauf; }
         set
         {
            if (showablauf != value)
            {
               Gr_Init |= 1;
            }
            showablauf = value;
            Menuehaken(PPM_MENUE_TEXTE.Showablauf, PPM_MENUE_TEXTE.K_Showablauf, -1, value);
         }
      }

      /// <summary>
      /// der Raum dreht sich um die z-Achse
      /// </summary>
      public bool Raumrotation
      {
         get { return raumrotation; }
         set
         {
            raumrotation = value;
            Menuehaken(PPM_MENUE_TEXTE.Raumrotation, PPM_MENUE_TEXTE.K_Raumrotation, -1, value);
         }
      }

      /// <summary>
      /// PPM_RAUMGR
      /// </summary>
      public int Raumgrafik
      {
         get { return raumgrafik; }
         set
         {
            raumgrafik = value;
            Menuehaken(PPM_MENUE_TEXTE.Raumgrafik, PPM_MENUE_TEXTE.K_Raumgrafik, value, true);
         }
      }

      /// <summary>
      /// PPM_POSITIONSMODUS
      /// </summary>
      public int Positionsmodus
      {
         get { return positionsmodus; }
         set
         {
            positionsmodus = value;
            Menuehaken(PPM_MENUE_TEXTE.Raumposition, PPM_MENUE_TEXTE.K_Raumposition, value - 1, true);
         }
      }

      /// <summary>
      /// setzt den Haken des Punkts im Programm- und im Kontextmenü, sobald es sie gibt;
      /// mit Auswahl >= 0 den Radiohaken auf diesen Unterpunkt
      /// </summary>
      private void Menuehaken(int Index, int K_Index, int Auswahl, bool Wert)
      {
         if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
         {
            Haken(BGlobals.BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[Index], Auswahl, Wert);
            Haken(BGlobals.BasisKontextMenue.MenuItems[K_Index], Auswahl, Wert);
         }
      }

      private static void Haken(MenuItem Punkt, int Auswahl, bool Wert)
      {
         if (Auswahl < 0)
         {
            Punkt.Checked = Wert;
         }
         for (int k = 0; k < Punkt.MenuItems.Count; k++)
         {
            Punkt.MenuItems[k].Checked = k == Auswahl;
         }
      }

      #endregion
   }
}
