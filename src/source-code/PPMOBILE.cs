#region Using-Direktiven

using System;
using System.Drawing;
using zenraTra;

#endregion

namespace PPM
{
   /// <summary>
   /// Die Bälle: sie fliegen ohne Ende durch den Raum, fallen mit der Schwerkraft, folgen der Neigung
   /// des Geräts und prallen an den Wänden und am Blocker ab.
   /// </summary>
   [CLSCompliant(true)]
   public class PPMOBILE
   {
      #region Attribute

      /// <summary>
      /// ein Ball: Position und Geschwindigkeit in Pixeln, Z in die Tiefe
      /// </summary>
      public struct KUGEL
      {
         public BASIS_GLOBALS.PointF3D Position;
         public BASIS_GLOBALS.PointF3D Geschwindigkeit;
         public Color Farbe;
      }

      public KUGEL[] Kugeln;

      /// <summary>
      /// der Radius aller Bälle vorn im Raum
      /// </summary>
      public float Radius;

      /// <summary>
      /// Pixel je Bild² je Schwerkraftfaktor
      /// </summary>
      private const float Schwerkraft = 0.15f;

      /// <summary>
      /// Anteil der Ballbewegung des Beschleunigungssensors je Bild
      /// </summary>
      private const float Neigung = 0.002f;

      private PPMOBILE_GLOBALS PPMGlobals;
      private PPMOBILE_PROCS PPMProcs;
      private PPMDRAWOBJECT_MT PPMDrawObj_MT;

      #endregion

      /// <summary>
      /// Kugelmax Bälle an zufälligen Orten, in zufälliger Richtung mit der Geschwindigkeit Kugel_v
      /// </summary>
      public PPMOBILE(BASIS_GLOBALS BGlobals, PPMOBILE_GLOBALS PPMGlobals, PPMOBILE_PROCS PPMProcs, PPMDRAWOBJECT_MT PPMDrawObj_MT)
      {
         this.PPMGlobals = PPMGlobals;
         this.PPMProcs = PPMProcs;
         this.PPMDrawObj_MT = PPMDrawObj_MT;

         Random Zufall = new Random();
         Rectangle R = PPMGlobals.KugelRect;
         Radius_bestimmen();

         Kugeln = new KUGEL[PPMGlobals.Kugelmax];
         for (int i = 0; i < Kugeln.Length; i++)
         {
            Kugeln[i].Position.X = R.Left + Radius + (float)Zufall.NextDouble() * Math.Max(0, R.Width - 2 * Radius);
            Kugeln[i].Position.Y = R.Top + Radius + (float)Zufall.NextDouble() * Math.Max(0, R.Height - 2 * Radius);
            Kugeln[i].Position.Z = Radius + (float)Zufall.NextDouble() * Math.Max(0, PPMGlobals.Raumtiefe.Y - 2 * Radius);

            double Phi = Zufall.NextDouble() * 2 * Math.PI;
            double Theta = Math.Acos(2 * Zufall.NextDouble() - 1);
            Kugeln[i].Geschwindigkeit.X = (float)(PPMGlobals.Kugel_v * Math.Sin(Theta) * Math.Cos(Phi));
            Kugeln[i].Geschwindigkeit.Y = (float)(PPMGlobals.Kugel_v * Math.Sin(Theta) * Math.Sin(Phi));
            Kugeln[i].Geschwindigkeit.Z = (float)(PPMGlobals.Kugel_v * Math.Cos(Theta));

            Kugeln[i].Farbe = Color.FromArgb(Zufall.Next(40, 256), Zufall.Next(40, 256), Zufall.Next(40, 256));
         }

         PPMGlobals.PPM_Init = 0;
      }

      private void Radius_bestimmen()
      {
         Radius = Math.Max(2, Math.Min(PPMGlobals.KugelRect.Width, PPMGlobals.KugelRect.Height) * PPMGlobals.KgGrFaktor / 100f);
      }

      /// <summary>
      /// ein Bild: Raum, Bewegung, Abprall mit Klang, Hörer, Zeichnung
      /// </summary>
      public void PPMobile()
      {
         if (PPMGlobals.Showraum_zeichnen != 0 || PPMGlobals.neuer_Umgebungslichtwert || PPMGlobals.Raumfaktor_Neu != 0
            || PPMGlobals.Gr_Init != 0 || PPMGlobals.Raumrotation || PPMGlobals.Showablauf)
         {
            if (PPMGlobals.Raumrotation)
            {
               PPMProcs.Raumwinkel = (PPMProcs.Raumwinkel + PPMGlobals.Raumumdrehungen) % 360;
            }
            PPMProcs.Showraum(PPMGlobals.Showraum_zeichnen == 2, false);
            PPMGlobals.Showraum_zeichnen = 0;
            PPMGlobals.Raumfaktor_Neu = 0;
         }

         Radius_bestimmen();
         Rectangle R = PPMGlobals.KugelRect;
         float Fall = PPMGlobals.Mit_Schwerkraft ? PPMGlobals.PPMSchwerkraftfaktor * Schwerkraft : 0;

         for (int i = 0; i < Kugeln.Length; i++)
         {
            KUGEL K = Kugeln[i];

            K.Geschwindigkeit.X += PPMGlobals.Ballbewegung.X * Neigung;
            K.Geschwindigkeit.Y += Fall + PPMGlobals.Ballbewegung.Y * Neigung;
            K.Geschwindigkeit.Z += PPMGlobals.Ballbewegung.Z * Neigung;
            K.Position.X += K.Geschwindigkeit.X;
            K.Position.Y += K.Geschwindigkeit.Y;
            K.Position.Z += K.Geschwindigkeit.Z;

            if (PPMGlobals.Mit_Blocker)
            {
               Blocker(ref K);
            }

            int[] Waende =
            {
               Abprallen(ref K.Position.X, ref K.Geschwindigkeit.X, R.Left + Radius, R.Right - Radius, 0),
               Abprallen(ref K.Position.Y, ref K.Geschwindigkeit.Y, R.Top + Radius, R.Bottom - Radius, 2),
               Abprallen(ref K.Position.Z, ref K.Geschwindigkeit.Z, Radius, PPMGlobals.Raumtiefe.Y - Radius, 4)
            };
            foreach (int Wand in Waende)
            {
               if (Wand >= 0)
               {
                  PPMGlobals.DSound.Abspielen(Wand, K.Position);
               }
            }

            Kugeln[i] = K;
         }

         if (PPMGlobals.Positionsmodus == (int)PPM_POSITIONSMODUS.Mehrfachbewegung_2D || PPMGlobals.Positionsmodus == (int)PPM_POSITIONSMODUS.Erster_Ball)
         {
            PPMGlobals.DSound.Set3DListener(PPMGlobals.KugelRect, PPMGlobals.Positionsmodus, PPMGlobals.Raumtiefe);
         }

         PPMDrawObj_MT.Zeichnen(this);
      }

      /// <summary>
      /// spiegelt die Koordinate an der getroffenen Wand
      /// </summary>
      /// <returns>die Wand (Wand für Min, Wand + 1 für Max) oder -1</returns>
      private static int Abprallen(ref float p, ref float v, float Min, float Max, int Wand)
      {
         if (p < Min)
         {
            p = Math.Min(2 * Min - p, Max);
            v = Math.Abs(v);
            return Wand;
         }
         if (p > Max)
         {
            p = Math.Max(2 * Max - p, Min);
            v = -Math.Abs(v);
            return Wand + 1;
         }
         return -1;
      }

      /// <summary>
      /// ein Ball im Blocker wird an der nächsten Seite hinausgeschoben und prallt ab
      /// </summary>
      private void Blocker(ref KUGEL K)
      {
         Rectangle B = PPMGlobals.CursorRect;
         float Vorn = PPMGlobals.CursorPos_Diff, Hinten = Vorn + PPMGlobals.BlGr.Width;
         float[] Tiefe =
         {
            K.Position.X - (B.Left - Radius), B.Right + Radius - K.Position.X,
            K.Position.Y - (B.Top - Radius), B.Bottom + Radius - K.Position.Y,
            K.Position.Z - (Vorn - Radius), Hinten + Radius - K.Position.Z
         };

         int m = 0;
         for (int i = 0; i < Tiefe.Length; i++)
         {
            if (Tiefe[i] <= 0)
            {
               return;
            }
            if (Tiefe[i] < Tiefe[m])
            {
               m = i;
            }
         }

         // hinaus an der Seite m: Achse m / 2, links, oben, vorn bei geradem m
         float[] Position = { K.Position.X, K.Position.Y, K.Position.Z };
         float[] Geschwindigkeit = { K.Geschwindigkeit.X, K.Geschwindigkeit.Y, K.Geschwindigkeit.Z };
         float Richtung = m % 2 == 0 ? -1 : 1;
         Position[m / 2] += Richtung * Tiefe[m];
         Geschwindigkeit[m / 2] = Richtung * Math.Abs(Geschwindigkeit[m / 2]);

         K.Position.X = Position[0];
         K.Position.Y = Position[1];
         K.Position.Z = Position[2];
         K.Geschwindigkeit.X = Geschwindigkeit[0];
         K.Geschwindigkeit.Y = Geschwindigkeit[1];
         K.Geschwindigkeit.Z = Geschwindigkeit[2];
      }
   }
}
