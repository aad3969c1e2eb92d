/*
 * Checks the settings dialog: it opens from the program menu as a window owned by the main form, a
 * second open request keeps the same instance, and closing it clears the form's reference so the
 * next request builds a new one. Its radio buttons and ball counter change the same globals the
 * menus use, and checkmarks in both menus and the dialog follow each other.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PPM;
using zenraTra;
using Xunit;

namespace PPMobile.Tests
{
   /// <summary>
   /// das Dialogfenster
   /// </summary>
   public class DialogTests : Fenstertest
   {
      [Fact]
      public void Dialog_oeffnet_kommt_nach_vorn_und_oeffnet_nach_dem_Schliessen_neu()
      {
         Starten();
         F.ProgrammMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Dialogbox), EventArgs.Empty);
         PPMOBILE_DIALOG Dialog = F.PPMobile_Dialog;
         Assert.True(Dialog.Visible);
         Assert.Same(F, Dialog.Owner);
         // The first group box caption is column 0 of the dialog texts.
         Assert.Equal(PPM_TEXTE.DialogTexte[b, 0], Alle(Dialog).OfType<GroupBox>().First().Text);

         // Opening again from the context menu while the dialog is shown reuses the same instance.
         Ereignis("KontextMenueOnClick", Kontextpunkt(PPM_MENUE_TEXTE.K_Dialogbox), EventArgs.Empty);
         Assert.Same(Dialog, F.PPMobile_Dialog);

         Dialog.Close();
         // Closing clears the form's reference, so the next open creates a new dialog.
         Assert.Null(F.PPMobile_Dialog);
         F.ProgrammMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Dialogbox), EventArgs.Empty);
         Assert.NotNull(F.PPMobile_Dialog);
         Assert.NotSame(Dialog, F.PPMobile_Dialog);
      }

      [Fact]
      public void Dialog_und_Menues_aendern_dieselben_Einstellungen()
      {
         Starten();
         F.ProgrammMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Dialogbox), EventArgs.Empty);
         Control[] Elemente = Alle(F.PPMobile_Dialog).ToArray();
         // Buttons are found by their caption; Single fails if a caption is missing or appears
         // twice.
         RadioButton Auswahl(string Text) => Elemente.OfType<RadioButton>().Single(R => R.Text == Text);

         // Checking the elevator button sets the 2D multiple-movement mode and the matching entry
         // in both menus.
         Auswahl(PPM_MENUE_TEXTE.RaumpositionMenueTexte[b, (int)PPM_POSITION_MENU.Fahrstuhl, BASIS_MENUE_TEXTE.Texte]).Checked = true;
         Assert.Equal((int)PPM_POSITIONSMODUS.Mehrfachbewegung_2D, F.PPMGlobals.Positionsmodus);
         Assert.True(Programmpunkt(PPM_MENUE_TEXTE.Raumposition).MenuItems[(int)PPM_POSITION_MENU.Fahrstuhl].Checked);
         Assert.True(Kontextpunkt(PPM_MENUE_TEXTE.K_Raumposition).MenuItems[(int)PPM_POSITION_MENU.Fahrstuhl].Checked);

         F.RaumgrafikMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Raumgrafik).MenuItems[(int)PPM_RAUMGR.Linien], EventArgs.Empty);
         Assert.True(Auswahl(PPM_MENUE_TEXTE.RaumgrafikMenueTexte[b, (int)PPM_RAUMGR.Linien, BASIS_MENUE_TEXTE.Texte]).Checked);
         // In the test version this graphic option stays disabled in the dialog.
         Assert.False(Auswahl(PPM_MENUE_TEXTE.RaumgrafikMenueTexte[b, (int)PPM_RAUMGR.Bis_255_MaengelbehheftetKadinsky, BASIS_MENUE_TEXTE.Texte]).Enabled);

         NumericUpDown Kugelzahl = Elemente.OfType<NumericUpDown>().First();
         // The ball counter stops at 3, the test-version maximum.
         Assert.Equal(3, Kugelzahl.Maximum);
         Kugelzahl.Value = 2;
         Assert.Equal(2, F.PPMGlobals.Kugelmax);
         // The ball array shrinks on the next frame, so the test waits for it.
         Warten(() => F.PPMobile.Kugeln.Length == 2);
      }
   }
}
