/*
 * Builds a fixed-size info dialog in code, centered on its parent and without taskbar entry or
 * minimize and maximize buttons. It shows a logo on the left, the product name and a read-only
 * multi-line description on the right, and OK at the bottom right. The caller fills the public
 * controls before showing the dialog. On load, any LinkLabel placed inside the description box is
 * top-aligned when the program runs under Mono.
 */
#region Using-Direktiven

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace zenraTra
{
   /// <summary>
   /// Das Info-Fenster: Logo, Programmname, Beschreibung und OK.
   /// </summary>
   [CLSCompliant(true)]
   public class ABOUTBOX : Form
   {
      #region Attribute

      public PictureBox logoPictureBox;
      public Label labelProductName;
      public TextBox textBoxDescription;
      private Button okButton;

      #endregion

      /// <summary>
      /// 
      /// </summary>
      public ABOUTBOX()
      {
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         ClientSize = new Size(430, 250);

         logoPictureBox = new PictureBox();
         logoPictureBox.Bounds = new Rectangle(10, 10, 130, 195);
         // Zoom scales the logo to fit the 130 by 195 box while keeping its aspect ratio.
         logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;

         labelProductName = new Label();
         labelProductName.Bounds = new Rectangle(150, 10, 270, 20);

         textBoxDescription = new TextBox();
         textBoxDescription.Bounds = new Rectangle(150, 35, 270, 170);
         textBoxDescription.Multiline = true;
         textBoxDescription.ReadOnly = true;

         okButton = new Button();
         okButton.Text = "OK";
         okButton.Bounds = new Rectangle(345, 215, 75, 25);
         okButton.DialogResult = DialogResult.OK;
         // OK is both accept and cancel button, so Enter and Esc both close the dialog with
         // DialogResult.OK.
         AcceptButton = okButton;
         CancelButton = okButton;

         Controls.AddRange(new Control[] { logoPictureBox, labelProductName, textBoxDescription, okButton });
      }

      /// <summary>
      /// Mono zeichnet einen LinkLabel mit senkrecht zentriertem Text nicht: unter Mono steht der Verweistext oben.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         // Only LinkLabels added as child controls of the description box are visited; other
         // controls and the box text are left unchanged.
         foreach (Control Verweis in textBoxDescription.Controls)
         {
            if (Verweis is LinkLabel && Type.GetType("Mono.Runtime") != null)
            {
               ((LinkLabel)Verweis).TextAlign = ContentAlignment.TopCenter;
            }
         }
      }
   }
}
