#region Using-Direktiven

using System;
using System.Drawing;
using System.Windows.Forms;
using zenraTra;

#endregion

namespace PPM
{
   /// <summary>
   /// Die Zeichenpuffer: das Raumbild, der Backbuffer, in den das nächste Bild gezeichnet wird,
   /// und das angezeigte Bild, das die Zeichenfläche über den UI-Thread zeigt.
   /// </summary>
   [CLSCompliant(true)]
   public class DIRECTDRAW
   {
      #region Attribute

      public Bitmap Raumbild;
      public Bitmap Backbuffer;
      private Bitmap Anzeigebild;

      private BASIS_GLOBALS BGlobals;
      private Form Fenster;
      private readonly object Sperre = new object();

      #endregion

      /// <summary>
      /// 
      /// </summary>
      public DIRECTDRAW(BASIS_GLOBALS BGlobals, Form Fenster)
      {
         this.BGlobals = BGlobals;
         this.Fenster = Fenster;
         Neue_Groesse(BGlobals.FormPanel.ClientSize);
         BGlobals.FormPanel.Paint += new PaintEventHandler(PanelOnPaint);
      }

      /// <summary>
      /// alle Puffer in der Größe der Zeichenfläche
      /// </summary>
      public void Neue_Groesse(Size Groesse)
      {
         int Breite = Math.Max(1, Groesse.Width), Hoehe = Math.Max(1, Groesse.Height);
         lock (Sperre)
         {
            foreach (Bitmap Bild in new Bitmap[] { Raumbild, Backbuffer, Anzeigebild })
            {
               if (Bild != null)
               {
                  Bild.Dispose();
               }
            }
            Raumbild = new Bitmap(Breite, Hoehe);
            Backbuffer = new Bitmap(Breite, Hoehe);
            Anzeigebild = new Bitmap(Breite, Hoehe);
         }
      }

      /// <summary>
      /// der Backbuffer wird zum angezeigten Bild; der UI-Thread zeigt es
      /// </summary>
      public void Darstellen()
      {
         lock (Sperre)
         {
            Bitmap Bild = Anzeigebild;
            Anzeigebild = Backbuffer;
            Backbuffer = Bild;
         }

         if (Fenster.IsHandleCreated)
         {
            Fenster.BeginInvoke(new MethodInvoker(Zeigen));
         }
      }

      private void Zeigen()
      {
         if (!BGlobals.FormPanel.IsDisposed)
         {
            using (Graphics g = BGlobals.FormPanel.CreateGraphics())
            {
               Bild_zeigen(g);
            }
         }
      }

      private void PanelOnPaint(object panel, PaintEventArgs e)
      {
         Bild_zeigen(e.Graphics);
      }

      private void Bild_zeigen(Graphics g)
      {
         lock (Sperre)
         {
            g.DrawImageUnscaled(Anzeigebild, 0, 0);
         }
      }
   }
}
