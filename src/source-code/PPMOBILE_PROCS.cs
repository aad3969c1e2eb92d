/*
 * Derives the room, its depth and the blocker from the drawing panel's size, turns mouse and key
 * input into blocker and ball-count changes, projects room points onto the panel in perspective,
 * and paints the walls into the room image. Aufbauen must run first: it creates the pens and
 * brushes that Showraum uses, calls Groessen and marks the balls for creation through PPM_Init.
 * All state lives in PPMGlobals, and PPMOBILE.PPMobile calls Showraum whenever Groessen or a
 * setting has flagged a redraw. Groessen and Showraum run inside the BPrj
 * ThreadSynchroStart/ThreadSynchroEnde bracket.
 */
#region Using-Direktiven

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using zenraTra;

#endregion

namespace PPM
{
   /// <summary>
   /// Die Prozeduren des Perpetuum mobile: Aufbau und Größen, Maus und Tastatur, Statusleiste,
   /// die Perspektive und die Grafik des Raums.
   /// </summary>
   [CLSCompliant(true)]
   public class PPMOBILE_PROCS
   {
      #region Attribute

      private BASIS_GLOBALS BGlobals;
      private PPMOBILE_GLOBALS PPMGlobals;
      private Random Zufall = new Random();
      /// <summary>
      /// Set only while this class has hidden the cursor, so Cursor.Hide and Cursor.Show stay
      /// paired however often the mouse buttons are pressed.
      /// </summary>
      private bool Cursor_versteckt;

      /// <summary>
      /// der Drehwinkel des Raums in Grad
      /// </summary>
      public float Raumwinkel;

      /// <summary>
      /// Wände: 0 links, 1 rechts, 2 oben, 3 unten, 4 hinten; je 4 Ecken, Bit 1: rechts, 2: unten, 4: hinten
      /// </summary>
      private static readonly int[,] Wandecken = { { 0, 4, 6, 2 }, { 1, 5, 7, 3 }, { 0, 1, 5, 4 }, { 2, 3, 7, 6 }, { 4, 5, 7, 6 } };

      /// <summary>
      /// One colour for each of the five drawn walls (left, right, top, bottom, back); the open
      /// front has none.
      /// </summary>
      private Color[] Wandfarben = new Color[5];

      /// <summary>
      /// ein Strich oder eine Form des Kandinsky-Bildes, in Wandkoordinaten 0..1
      /// </summary>
      private struct PINSELSTRICH
      {
         public int Wand, Art;
         public PointF[] Punkte;
         public Color Farbe;
         public float Breite;
      }

      /// <summary>
      /// Built again by Neue_Farben, so the picture changes only when Showraum is called with Neu.
      /// </summary>
      private List<PINSELSTRICH> Kandinsky = new List<PINSELSTRICH>();

      #endregion

      /// <summary>
      /// 
      /// </summary>
      /// <param name="BGlobals"></param>
      /// <param name="PPMGlobals"></param>
      public PPMOBILE_PROCS(BASIS_GLOBALS BGlobals, PPMOBILE_GLOBALS PPMGlobals)
      {
         this.BGlobals = BGlobals;
         this.PPMGlobals = PPMGlobals;
         // Fills Wandfarben and Kandinsky so that a Showraum call without Neu still has colours
         // and strokes to draw.
         Neue_Farben();
      }

      #region Aufbau und Größen

      /// <summary>
      /// Stifte und Pinsel, Größen, Hörer und Statusleiste; danach werden die Bälle erzeugt
      /// </summary>
      public void Aufbauen()
      {
         PPMGlobals.BlackPen = new Pen(Color.Black);
         PPMGlobals.WhitePen = new Pen(Color.White);
         PPMGlobals.HatchBrush = new HatchBrush((HatchStyle)PPMGlobals.HatchStyle, Color.FromArgb(110, Color.Black), Color.Transparent);
         PPMGlobals.SolidWhiteBrush = new SolidBrush(Color.FromArgb(150, Color.White));
         PPMGlobals.SolidBlackBrush = new SolidBrush(Color.Black);

         Groessen();
         // The listener is placed only after Groessen, because it reads the KugelRect and
         // Raumtiefe that Groessen has just computed.
         PPMGlobals.DSound.Set3DListener(PPMGlobals.KugelRect, PPMGlobals.Positionsmodus, PPMGlobals.Raumtiefe);
         StatusBarText_Init();

         // Setting 1 here asks for the balls to be created, now that sizes, pens and the listener
         // exist.
         PPMGlobals.PPM_Init = 1;
      }

      /// <summary>
      /// Raum, Tiefe, Blocker und Zeichenpuffer nach der Größe der Zeichenfläche
      /// </summary>
      public void Groessen()
      {
         // The finally block guarantees that ThreadSynchroEnde follows this call even if a step
         // throws.
         BGlobals.BPrj.ThreadSynchroStart();
         try
         {
            Rectangle Flaeche = BGlobals.FormPanel.ClientRectangle;
            if (PPMGlobals.Formgroesse_aktiv)
            {
               PPMGlobals.KugelRect = Flaeche;
            }
            else
            {
               // Raumfaktor is in 25ths, so with an 800×600 panel and Raumfaktor.X = 20 the width
               // is 800·20/25 = 640 and the room is centred at left 80.
               int Breite = Flaeche.Width * PPMGlobals.Raumfaktor.X / 25;
               int Hoehe = Flaeche.Height * PPMGlobals.Raumfaktor.Y / 25;
               PPMGlobals.KugelRect = new Rectangle((Flaeche.Width - Breite) / 2, (Flaeche.Height - Hoehe) / 2, Breite, Hoehe);
            }

            // The lower bound of 1 on Groesste and on Raumtiefe.Y keeps the divisions here and in
            // Skalierung from hitting zero when the panel is empty.
            float Groesste = Math.Max(1, Math.Max(PPMGlobals.KugelRect.Width, PPMGlobals.KugelRect.Height));
            PPMGlobals.Raumtiefe.Y = Math.Max(1, Math.Min(PPMGlobals.KugelRect.Width, PPMGlobals.KugelRect.Height) * PPMGlobals.Raumfaktor.Z / 25f);
            // For an 800×600 room with depth factor 25, depth = 600 and the back-wall scale is
            // 800/1400 ≈ 0.571.
            PPMGlobals.Raumtiefe.X = Groesste / (Groesste + PPMGlobals.Raumtiefe.Y);
            // The blocker is a sixth of the room in each direction plus one pixel, e.g. 134×101
            // for 800×600.
            PPMGlobals.BlGr = new Size(PPMGlobals.KugelRect.Width / 6 + 1, PPMGlobals.KugelRect.Height / 6 + 1);

            // The buffers get the whole panel size, not just KugelRect.
            PPMGlobals.DDraw.Neue_Groesse(Flaeche.Size);
            Verschieben(PPMGlobals.BlGr, PPMGlobals.KugelRect, ref PPMGlobals.CursorRect, ref PPMGlobals.ScrClRect);

            // The value 2 makes the next PPMobile frame redraw the room with new colours and a new
            // Kandinsky picture.
            PPMGlobals.Showraum_zeichnen = 2;
            PPMGlobals.Raumfaktor_Neu = 0;
         }
         finally
         {
            BGlobals.BPrj.ThreadSynchroEnde();
         }
      }

      /// <summary>
      /// der Raum auf dem Bildschirm; mit Blocker bleibt der Mauszeiger darin gefangen
      /// </summary>
      public void Verschieben(Size BlGr, Rectangle KugelRect, ref Rectangle CursorRect, ref Rectangle ScrClRect)
      {
         ScrClRect = BGlobals.FormPanel.RectangleToScreen(KugelRect);
         if (PPMGlobals.Mit_Blocker)
         {
            Cursor.Clip = ScrClRect;
            // The blocker is rebuilt around the current cursor, so a resize cannot leave it
            // outside the new room.
            CursorRect = Blocker(BGlobals.FormPanel.PointToClient(Cursor.Position), BlGr, KugelRect);
         }
      }

      /// <summary>
      /// der Blocker um den Punkt, innerhalb des Raums
      /// </summary>
      private static Rectangle Blocker(Point Mitte, Size BlGr, Rectangle KugelRect)
      {
         // Clamps the blocker inside the room: with Left 0, Right 800, width 134 and a cursor at X
         // 10, 10 − 67 = −57 becomes 0.
         int X = Math.Max(KugelRect.Left, Math.Min(KugelRect.Right - BlGr.Width, Mitte.X - BlGr.Width / 2));
         int Y = Math.Max(KugelRect.Top, Math.Min(KugelRect.Bottom - BlGr.Height, Mitte.Y - BlGr.Height / 2));
         return new Rectangle(X, Y, BlGr.Width, BlGr.Height);
      }

      #endregion

      #region Maus und Tastatur

      /// <summary>
      /// der Mauszeiger wird zum Blocker
      /// </summary>
      public void LMausTaste(MouseEventArgs e)
      {
         if (!Cursor_versteckt)
         {
            Cursor.Hide();
            Cursor_versteckt = true;
         }
         // Recomputed on each click, so the clip rectangle matches the room's current place on the
         // screen.
         PPMGlobals.ScrClRect = BGlobals.FormPanel.RectangleToScreen(PPMGlobals.KugelRect);
         Cursor.Clip = PPMGlobals.ScrClRect;
         PPMGlobals.CursorRect = Blocker(e.Location, PPMGlobals.BlGr, PPMGlobals.KugelRect);
         PPMGlobals.Mit_Blocker = true;
      }

      /// <summary>
      /// der Blocker ist aus, der Mauszeiger wieder frei
      /// </summary>
      public void RMausTaste(MouseEventArgs e)
      {
         PPMGlobals.Mit_Blocker = false;
         if (Cursor_versteckt)
         {
            Cursor.Show();
            Cursor_versteckt = false;
         }
         // An empty rectangle lifts the clip, so the cursor can leave the room again.
         Cursor.Clip = Rectangle.Empty;
      }

      /// <summary>
      /// der Blocker folgt der Maus
      /// </summary>
      public void Mausbewegung(MouseEventArgs e)
      {
         if (PPMGlobals.Mit_Blocker)
         {
            PPMGlobals.CursorRect = Blocker(e.Location, PPMGlobals.BlGr, PPMGlobals.KugelRect);
         }
      }

      /// <summary>
      /// Esc: Blocker aus; + und -: ein Ball mehr oder weniger
      /// </summary>
      public void Tastatur(KeyEventArgs e)
      {
         int Anzahl = PPMGlobals.Kugelmax;
         switch (e.KeyCode)
         {
            case Keys.Escape:
               // RMausTaste ignores its argument, so null is enough here.
               RMausTaste(null);
               return;
            case Keys.Add:
            case Keys.Oemplus:
               // The ball count stays between 1 and PPMKUGELMAX_ANZ; any other key leaves it
               // unchanged, and nothing further happens.
               Anzahl = Math.Min(Anzahl + 1, PPMGlobals.PPMKUGELMAX_ANZ);
               break;
            case Keys.Subtract:
            case Keys.OemMinus:
               Anzahl = Math.Max(Anzahl - 1, 1);
               break;
         }
         if (Anzahl != PPMGlobals.Kugelmax)
         {
            PPMGlobals.Kugelmax = Anzahl;
            // Only an actual change asks for the balls to be created again and refreshes an open
            // dialog.
            PPMGlobals.PPM_Init = 1;
            if (PPMGlobals.Perpetuum_Mobile.PPMobile_Dialog != null)
            {
               PPMGlobals.Perpetuum_Mobile.PPMobile_Dialog.Basis_Init(true, false);
            }
         }
      }

      /// <summary>
      /// die Statuszeile des Programms
      /// </summary>
      public void StatusBarText_Init()
      {
         // The row is the user language minus one.
         BGlobals.StBar.Panels[0].Text = PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 2];
      }

      #endregion

      #region Perspektive

      /// <summary>
      /// der Maßstab in der Tiefe Z: 1 vorn, Raumtiefe.X an der Rückwand
      /// </summary>
      public float Skalierung(float Z)
      {
         // Linear in depth: with back scale 0.571 and depth 600, Z = 300 gives 1 − 0.429·0.5 ≈
         // 0.786.
         return 1 - (1 - PPMGlobals.Raumtiefe.X) * Z / PPMGlobals.Raumtiefe.Y;
      }

      /// <summary>
      /// ein Punkt des Raums auf der Zeichenfläche; im Showablauf steht der Zuschauer, wo der Hörer ist
      /// </summary>
      public PointF Projektion(float X, float Y, float Z)
      {
         Rectangle R = PPMGlobals.KugelRect;
         PointF c = new PointF(R.Left + R.Width / 2f, R.Top + R.Height / 2f);
         if (PPMGlobals.Showablauf)
         {
            // In Showablauf the vanishing point is the listener's X and Y, so the room looks as
            // seen from where the sound is heard.
            c = new PointF(PPMGlobals.DSound.Hoererposition.X, PPMGlobals.DSound.Hoererposition.Y);
         }

         float s = Skalierung(Z);
         float dx = X - c.X, dy = Y - c.Y;
         // Rotation about the vanishing point comes before the depth scaling, so every depth layer
         // turns by the same Raumwinkel.
         if (PPMGlobals.Raumrotation)
         {
            double w = Raumwinkel * Math.PI / 180;
            float rx = (float)(dx * Math.Cos(w) - dy * Math.Sin(w));
            dy = (float)(dx * Math.Sin(w) + dy * Math.Cos(w));
            dx = rx;
         }
         return new PointF(c.X + dx * s, c.Y + dy * s);
      }

      /// <summary>
      /// ein Punkt (u, v) der Wand, 0..1, auf der Zeichenfläche
      /// </summary>
      private PointF Wandpunkt(int Wand, float u, float v)
      {
         // Builds the wall's four corners from the bits in Wandecken, in the order Bilinear
         // expects.
         float[] X = new float[4], Y = new float[4], Z = new float[4];
         for (int k = 0; k < 4; k++)
         {
            int Ecke = Wandecken[Wand, k];
            X[k] = (Ecke & 1) == 0 ? PPMGlobals.KugelRect.Left : PPMGlobals.KugelRect.Right;
            Y[k] = (Ecke & 2) == 0 ? PPMGlobals.KugelRect.Top : PPMGlobals.KugelRect.Bottom;
            Z[k] = (Ecke & 4) == 0 ? 0 : PPMGlobals.Raumtiefe.Y;
         }
         // Going through Projektion makes walls, grid lines and strokes follow the rotation and
         // the Showablauf viewpoint.
         return Projektion(Bilinear(X, u, v), Bilinear(Y, u, v), Bilinear(Z, u, v));
      }

      private static float Bilinear(float[] W, float u, float v)
      {
         // W[0] lies at (0,0), W[1] at (1,0), W[2] at (1,1) and W[3] at (0,1); values outside 0..1
         // extrapolate past the wall edges.
         return (1 - v) * ((1 - u) * W[0] + u * W[1]) + v * ((1 - u) * W[3] + u * W[2]);
      }

      #endregion

      #region Raumgrafik

      private void Neue_Farben()
      {
         for (int i = 0; i < Wandfarben.Length; i++)
         {
            // Each channel starts at 60, so no wall is close to black.
            Wandfarben[i] = Color.FromArgb(Zufall.Next(60, 256), Zufall.Next(60, 256), Zufall.Next(60, 256));
         }

         Kandinsky.Clear();
         int Anzahl = Zufall.Next(64, 256);
         for (int i = 0; i < Anzahl; i++)
         {
            PINSELSTRICH Strich = new PINSELSTRICH();
            Strich.Wand = Zufall.Next(5);
            Strich.Art = Zufall.Next(3);
            Strich.Farbe = Color.FromArgb(Zufall.Next(256), Zufall.Next(256), Zufall.Next(256));
            Strich.Breite = 1 + Zufall.Next(6);
            // Art 0 is an open polyline and Art 1 a filled triangle, both from three random
            // points; Art 2 is a 16-point ellipse.
            Strich.Punkte = new PointF[Strich.Art == 2 ? 16 : 3];
            float u = (float)Zufall.NextDouble(), v = (float)Zufall.NextDouble();
            // Radii run from 0.02 to about 0.187 of the wall, so an ellipse near an edge can reach
            // past it.
            float a = 0.02f + (float)Zufall.NextDouble() / 6, b = 0.02f + (float)Zufall.NextDouble() / 6;
            for (int k = 0; k < Strich.Punkte.Length; k++)
            {
               if (Strich.Art == 2)
               {
                  // eine Ellipse um (u, v)
                  double w = k * Math.PI / 8;
                  // Steps of π/8 over 16 points close the full circle.
                  Strich.Punkte[k] = new PointF(u + a * (float)Math.Cos(w), v + b * (float)Math.Sin(w));
               }
               else
               {
                  Strich.Punkte[k] = new PointF((float)Zufall.NextDouble(), (float)Zufall.NextDouble());
               }
            }
            Kandinsky.Add(Strich);
         }
      }

      /// <summary>
      /// die Farbe, gedämpft bei wenig Umgebungslicht; ab 400 Lux voll
      /// </summary>
      private Color Dimmen(Color Farbe)
      {
         float f = 1;
         if (PPMGlobals.Umgebungslichtwert > 0)
         {
            // Light at 0 or below leaves the colours unchanged; 100 lux gives 0.25 + 0.75·100/400
            // = 0.4375, and from 400 lux the factor stays at 1.
            f = Math.Min(1, 0.25f + 0.75f * PPMGlobals.Umgebungslichtwert / 400);
         }
         return Color.FromArgb(Farbe.A, (int)(Farbe.R * f), (int)(Farbe.G * f), (int)(Farbe.B * f));
      }

      /// <summary>
      /// zeichnet den Raum in der gewählten Raumgrafik in das Raumbild
      /// </summary>
      /// <param name="Neu">neue Farben und ein neues Kandinsky-Bild</param>
      /// <param name="Darstellen">zeigt das Raumbild sofort</param>
      public void Showraum(bool Neu, bool Darstellen)
      {
         BGlobals.BPrj.ThreadSynchroStart();
         try
         {
            if (Neu)
            {
               Neue_Farben();
            }

            using (Graphics g = Graphics.FromImage(PPMGlobals.DDraw.Raumbild))
            {
               g.SmoothingMode = SmoothingMode.AntiAlias;
               g.Clear(BGlobals.BPrj.BackColor);

               // The back wall (4) is painted first, so the side, top and bottom walls cover its
               // edges.
               for (int Wand = 4; Wand >= 0; Wand--)
               {
                  PointF[] Ecken = { Wandpunkt(Wand, 0, 0), Wandpunkt(Wand, 1, 0), Wandpunkt(Wand, 1, 1), Wandpunkt(Wand, 0, 1) };
                  // In the Kandinsky mode the walls are white, so the strokes show on a plain
                  // ground.
                  Color Farbe = PPMGlobals.Raumgrafik == (int)PPM_RAUMGR.Bis_255_MaengelbehheftetKadinsky ? Color.White : Wandfarben[Wand];

                  // Transparent mode skips the fill but still draws the outline below.
                  if (PPMGlobals.Raumgrafik != (int)PPM_RAUMGR.Durchsichtig)
                  {
                     using (SolidBrush Pinsel = new SolidBrush(Dimmen(Farbe)))
                     {
                        g.FillPolygon(Pinsel, Ecken);
                     }
                  }
                  if (PPMGlobals.Raumgrafik == (int)PPM_RAUMGR.Muster)
                  {
                     g.FillPolygon(PPMGlobals.HatchBrush, Ecken);
                  }
                  if (PPMGlobals.Raumgrafik == (int)PPM_RAUMGR.Linien)
                  {
                     // Seven lines in each direction divide the wall into an 8×8 grid.
                     for (int i = 1; i < 8; i++)
                     {
                        g.DrawLine(PPMGlobals.BlackPen, Wandpunkt(Wand, i / 8f, 0), Wandpunkt(Wand, i / 8f, 1));
                        g.DrawLine(PPMGlobals.BlackPen, Wandpunkt(Wand, 0, i / 8f), Wandpunkt(Wand, 1, i / 8f));
                     }
                  }
                  g.DrawPolygon(PPMGlobals.BlackPen, Ecken);
               }

               // The strokes are painted after all walls, so every stroke stays visible whatever
               // wall it lies on.
               if (PPMGlobals.Raumgrafik == (int)PPM_RAUMGR.Bis_255_MaengelbehheftetKadinsky)
               {
                  foreach (PINSELSTRICH Strich in Kandinsky)
                  {
                     PointF[] Punkte = Array.ConvertAll(Strich.Punkte, P => Wandpunkt(Strich.Wand, P.X, P.Y));
                     using (Pen Stift = new Pen(Dimmen(Strich.Farbe), Strich.Breite))
                     using (SolidBrush Pinsel = new SolidBrush(Dimmen(Strich.Farbe)))
                     {
                        if (Strich.Art == 0)
                        {
                           g.DrawLines(Stift, Punkte);
                        }
                        else
                        {
                           g.FillPolygon(Pinsel, Punkte);
                        }
                     }
                  }
               }
            }

            if (Darstellen)
            {
               // The room image is copied into the back buffer first, because Darstellen shows the
               // back buffer.
               using (Graphics g = Graphics.FromImage(PPMGlobals.DDraw.Backbuffer))
               {
                  g.DrawImageUnscaled(PPMGlobals.DDraw.Raumbild, 0, 0);
               }
               PPMGlobals.DDraw.Darstellen();
            }

            // Clearing these flags ends the redraw request that made PPMOBILE.PPMobile call this
            // method.
            PPMGlobals.Gr_Init = 0;
            PPMGlobals.neuer_Umgebungslichtwert = false;
         }
         finally
         {
            BGlobals.BPrj.ThreadSynchroEnde();
         }
      }

      #endregion
   }
}
