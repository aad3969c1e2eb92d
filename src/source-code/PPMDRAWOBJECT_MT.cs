/*
 * Composes one frame into the shared back buffer and hands it to the display. The room image is
 * copied in first. The balls follow as shaded circles, from the deepest to the nearest. The
 * blocker box goes in at the point in that order where balls start to lie in front of it. Only
 * after the drawing surface is released does DDraw.Darstellen swap the buffers for the UI thread.
 */
#region Using-Direktiven

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using zenraTra;

#endregion

namespace PPM
{
   /// <summary>
   /// Zeichnet ein Bild: den Raum, die Bälle von hinten nach vorn und den Blocker.
   /// </summary>
   [CLSCompliant(true)]
   public class PPMDRAWOBJECT_MT
   {
      private PPMOBILE_GLOBALS PPMGlobals;
      private PPMOBILE_PROCS PPMProcs;

      /// <summary>
      /// 
      /// </summary>
      public PPMDRAWOBJECT_MT(BASIS_GLOBALS BGlobals, PPMOBILE_GLOBALS PPMGlobals, PPMOBILE_PROCS PPMProcs)
      {
         this.PPMGlobals = PPMGlobals;
         this.PPMProcs = PPMProcs;
      }

      /// <summary>
      /// zeichnet das Bild in den Backbuffer und stellt es dar
      /// </summary>
      public void Zeichnen(PPMOBILE PPMobile)
      {
         // The clone is sorted, so the simulation's own ball order stays unchanged. Comparing b to
         // a sorts by descending Z, so deeper balls are painted first and nearer ones cover them.
         PPMOBILE.KUGEL[] Kugeln = (PPMOBILE.KUGEL[])PPMobile.Kugeln.Clone();
         Array.Sort(Kugeln, (a, b) => b.Position.Z.CompareTo(a.Position.Z));
         // The blocker is drawn exactly once per frame; this flag records whether that is still
         // pending.
         bool Blocker_offen = PPMGlobals.Mit_Blocker;

         using (Graphics g = Graphics.FromImage(PPMGlobals.DDraw.Backbuffer))
         {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawImageUnscaled(PPMGlobals.DDraw.Raumbild, 0, 0);

            foreach (PPMOBILE.KUGEL K in Kugeln)
            {
               // The first ball whose Z is in front of the blocker's front face draws the box, so
               // the box hides deeper balls and is hidden by nearer ones.
               if (Blocker_offen && K.Position.Z < PPMGlobals.CursorPos_Diff)
               {
                  Blocker_zeichnen(g);
                  Blocker_offen = false;
               }

               PointF P = PPMProcs.Projektion(K.Position.X, K.Position.Y, K.Position.Z);
               float r = PPMobile.Radius * PPMProcs.Skalierung(K.Position.Z);
               using (GraphicsPath Kreis = new GraphicsPath())
               {
                  Kreis.AddEllipse(P.X - r, P.Y - r, 2 * r, 2 * r);
                  using (PathGradientBrush Schattierung = new PathGradientBrush(Kreis))
                  {
                     // Moving the gradient centre a third of the radius up and left gives a white
                     // highlight fading to the ball colour at the rim.
                     Schattierung.CenterPoint = new PointF(P.X - r / 3, P.Y - r / 3);
                     Schattierung.CenterColor = Color.White;
                     Schattierung.SurroundColors = new Color[] { K.Farbe };
                     g.FillPath(Schattierung, Kreis);
                  }
               }
            }

            // If no ball lies in front of the blocker, it is drawn last, over every ball.
            if (Blocker_offen)
            {
               Blocker_zeichnen(g);
            }
         }

         PPMGlobals.DDraw.Darstellen();
      }

      /// <summary>
      /// der Blocker als Kasten von CursorPos_Diff an in die Tiefe
      /// </summary>
      private void Blocker_zeichnen(Graphics g)
      {
         Rectangle B = PPMGlobals.CursorRect;
         PointF[][] Seiten = new PointF[2][];
         for (int s = 0; s < 2; s++)
         {
            // With CursorPos_Diff 100 and BlGr.Width 40, s = 0 gives the back face at Z 140 and s
            // = 1 the front face at Z 100.
            float Z = PPMGlobals.CursorPos_Diff + (1 - s) * PPMGlobals.BlGr.Width;
            Seiten[s] = new PointF[]
            {
               PPMProcs.Projektion(B.Left, B.Top, Z), PPMProcs.Projektion(B.Right, B.Top, Z),
               PPMProcs.Projektion(B.Right, B.Bottom, Z), PPMProcs.Projektion(B.Left, B.Bottom, Z)
            };
         }

         // The back outline and the four depth edges go first, then the front face is filled white
         // so it covers the edges behind it.
         g.DrawPolygon(PPMGlobals.BlackPen, Seiten[0]);
         for (int k = 0; k < 4; k++)
         {
            g.DrawLine(PPMGlobals.BlackPen, Seiten[0][k], Seiten[1][k]);
         }
         g.FillPolygon(PPMGlobals.SolidWhiteBrush, Seiten[1]);
         g.DrawPolygon(PPMGlobals.BlackPen, Seiten[1]);
      }
   }
}
