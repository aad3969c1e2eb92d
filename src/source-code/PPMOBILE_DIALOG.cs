/*
 * Builds a fixed-size tool window in code with two group boxes. One holds position choices, ball
 * count, speed and gravity; the other holds room graphics and the ambient light value. Texts and
 * values are filled from the globals in the user's language only when the form loads. A radio
 * change is passed to the main form's menu click handler together with the matching menu item.
 * Ball count, speed and gravity write the globals directly and request new balls. While values are
 * being set from code, the Werte_setzen flag keeps the handlers from reacting.
 */
#region Using-Direktiven

using System;
using System.Drawing;
using System.Windows.Forms;
using zenraTra;

#endregion

namespace PPM
{
   /// <summary>
   /// Das Dialogfenster: Grundeinstellungen (Position, Bälle, Geschwindigkeit, Schwerkraft) und
   /// Grafik (Raumgrafik, Umgebungslicht). Eine Änderung wirkt wie der passende Menüpunkt.
   /// </summary>
   [CLSCompliant(true)]
   public class PPMOBILE_DIALOG : Form
   {
      #region Attribute

      private PPMOBILE_GLOBALS PPMGlobals;
      private BASIS_GLOBALS BGlobals;

      private GroupBox Basis, Grafik;
      private Label Positionstitel, Kugeltitel, Tempotitel, Grafiktitel, Lichttitel, Lichtwert;
      /// <summary>
      /// Each array holds five radio buttons. Positionen[i] stands for Positionsmodus i + 1, and
      /// Grafiken[i] for Raumgrafik i.
      /// </summary>
      private RadioButton[] Positionen = new RadioButton[5];
      private RadioButton[] Grafiken = new RadioButton[5];
      private NumericUpDown Kugelzahl, Tempo;
      private CheckBox Schwerkraft;

      /// <summary>
      /// die Steuerelemente werden gerade aus den Einstellungen gesetzt
      /// </summary>
      private bool Werte_setzen;

      #endregion

      /// <summary>
      /// 
      /// </summary>
      public PPMOBILE_DIALOG(PPMOBILE_GLOBALS PPMGlobals, BASIS_GLOBALS BGlobals)
      {
         this.PPMGlobals = PPMGlobals;
         this.BGlobals = BGlobals;

         FormBorderStyle = FormBorderStyle.FixedToolWindow;
         ShowInTaskbar = false;
         ClientSize = new Size(400, 330);

         // The groups start at Y 8 and Y 170 and are each 154 high, which fits in the 330-pixel
         // client height.
         Basis = Gruppe(8);
         Grafik = Gruppe(170);
         Positionstitel = Beschriftung(Basis, 10, 18);
         Grafiktitel = Beschriftung(Grafik, 10, 18);
         // The radio rows are 22 pixels apart from Y 38, so the five rows sit at 38, 60, 82, 104
         // and 126.
         for (int i = 0; i < 5; i++)
         {
            Positionen[i] = Auswahl(Basis, 10, 38 + 22 * i, new EventHandler(Position_Geaendert));
            Grafiken[i] = Auswahl(Grafik, 10, 38 + 22 * i, new EventHandler(Grafik_Geaendert));
         }

         Kugeltitel = Beschriftung(Basis, 200, 18);
         // The ball count starts at a minimum of 1, and its maximum is set later from
         // PPMKUGELMAX_ANZ. Speed runs from 0 to 12.
         Kugelzahl = Zahl(38, 1);
         Tempotitel = Beschriftung(Basis, 200, 68);
         Tempo = Zahl(88, 0);
         Tempo.Maximum = 12;
         Schwerkraft = new CheckBox();
         Schwerkraft.Bounds = new Rectangle(200, 118, 170, 22);
         // The checkbox and both number fields share Kugeln_Geaendert, which reads all three
         // controls at once.
         Schwerkraft.CheckedChanged += new EventHandler(Kugeln_Geaendert);
         Basis.Controls.Add(Schwerkraft);

         Lichttitel = Beschriftung(Grafik, 200, 18);
         Lichtwert = Beschriftung(Grafik, 200, 38);

         // Texts and values are applied on Load rather than here.
         Load += new EventHandler(LoadHandler);
      }

      #region Aufbau

      private GroupBox Gruppe(int Y)
      {
         GroupBox G = new GroupBox();
         G.Bounds = new Rectangle(8, Y, 384, 154);
         Controls.Add(G);
         return G;
      }

      private static Label Beschriftung(GroupBox G, int X, int Y)
      {
         Label L = new Label();
         L.Bounds = new Rectangle(X, Y, 170, 18);
         G.Controls.Add(L);
         return L;
      }

      private static RadioButton Auswahl(GroupBox G, int X, int Y, EventHandler Geaendert)
      {
         RadioButton R = new RadioButton();
         R.Bounds = new Rectangle(X, Y, 180, 22);
         R.CheckedChanged += Geaendert;
         G.Controls.Add(R);
         return R;
      }

      private NumericUpDown Zahl(int Y, int Minimum)
      {
         NumericUpDown N = new NumericUpDown();
         N.Bounds = new Rectangle(200, Y, 80, 22);
         N.Minimum = Minimum;
         N.ValueChanged += new EventHandler(Kugeln_Geaendert);
         Basis.Controls.Add(N);
         return N;
      }

      #endregion

      #region Werte und Texte

      /// <summary>
      /// Werte und Texte beider Gruppen in der Sprache des Benutzers
      /// </summary>
      public void LoadHandler(object sender, EventArgs e)
      {
         // User_Language is counted from 1, so the text row is language minus 1.
         Text = PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
         Basis_Init(true, true);
         Grafik_Init(true, true);
      }

      /// <summary>
      /// Titel und Auswahlen wie der Menüpunkt und seine Unterpunkte
      /// </summary>
      private static void Auswahltexte(Label Titel, PPM_CONTEXT_MENU Punkt, RadioButton[] Auswahlen, string[,,] Menuetexte, int b)
      {
         // The title uses the context menu's short text, and option i uses row i of the given menu
         // text table.
         Titel.Text = PPM_MENUE_TEXTE.KontextMenueTexte[b, (int)Punkt, PPM_TEXTE.Short];
         for (int i = 0; i < Auswahlen.Length; i++)
         {
            Auswahlen[i].Text = Menuetexte[b, i, PPM_TEXTE.Short];
         }
      }

      /// <summary>
      /// die Gruppe Grundeinstellungen
      /// </summary>
      public void Basis_Init(bool Werte, bool Texte)
      {
         int b = BGlobals.User_Language - 1;
         // Setting Checked or Value below raises the change events. The flag makes those handlers
         // ignore the change instead of sending it back to the menus.
         Werte_setzen = true;
         if (Texte)
         {
            Basis.Text = PPM_TEXTE.DialogTexte[b, 0];
            Auswahltexte(Positionstitel, PPM_CONTEXT_MENU.sPosition, Positionen, PPM_MENUE_TEXTE.RaumpositionMenueTexte, b);
            Kugeltitel.Text = PPM_TEXTE.DialogTexte[b, 1];
            Tempotitel.Text = PPM_TEXTE.DialogTexte[b, 2];
            Schwerkraft.Text = PPM_TEXTE.DialogTexte[b, 3];
         }
         if (Werte)
         {
            // The position mode is counted from 1, so mode 1 checks Positionen[0].
            Positionen[PPMGlobals.Positionsmodus - 1].Checked = true;
            // The maximum is set before Value, because NumericUpDown rejects a value outside
            // Minimum..Maximum. The same limit means Kugel_v must lie within 0..12.
            Kugelzahl.Maximum = PPMGlobals.PPMKUGELMAX_ANZ;
            Kugelzahl.Value = PPMGlobals.Kugelmax;
            Tempo.Value = PPMGlobals.Kugel_v;
            Schwerkraft.Checked = PPMGlobals.Mit_Schwerkraft;
         }
         Werte_setzen = false;
      }

      /// <summary>
      /// die Gruppe Grafik; die erste Raumgrafik nur in der Vollversion
      /// </summary>
      public void Grafik_Init(bool Werte, bool Texte)
      {
         int b = BGlobals.User_Language - 1;
         Werte_setzen = true;
         if (Texte)
         {
            Grafik.Text = PPM_TEXTE.DialogTexte[b, 4];
            Auswahltexte(Grafiktitel, PPM_CONTEXT_MENU.sRaumgrafik, Grafiken, PPM_MENUE_TEXTE.RaumgrafikMenueTexte, b);
            Lichttitel.Text = PPM_TEXTE.DialogTexte[b, 5];
         }
         if (Werte)
         {
            Grafiken[PPMGlobals.Raumgrafik].Checked = true;
            // This option is disabled whenever TESTVERSION is set.
            Grafiken[(int)PPM_RAUMGR.Bis_255_MaengelbehheftetKadinsky].Enabled = !BGlobals.TESTVERSION;
            Lichtwert.Text = PPMGlobals.Umgebungslichtwert.ToString();
         }
         Werte_setzen = false;
      }

      #endregion

      #region Änderungen

      private MenuItem Programmpunkt(int Index, RadioButton[] Auswahlen, object Auswahl)
      {
         // Goes from the Programm menu to the submenu at Index, then to the entry at the sender's
         // position in the array. This relies on the radio order matching the menu order.
         return BGlobals.BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[Index].MenuItems[Array.IndexOf(Auswahlen, Auswahl)];
      }

      private void Position_Geaendert(object sender, EventArgs e)
      {
         // CheckedChanged fires for the button losing its check as well as for the one gaining it;
         // only the newly checked one is forwarded.
         if (!Werte_setzen && ((RadioButton)sender).Checked)
         {
            PPMGlobals.Perpetuum_Mobile.RaumpositionMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Raumposition, Positionen, sender), EventArgs.Empty);
         }
      }

      private void Grafik_Geaendert(object sender, EventArgs e)
      {
         if (!Werte_setzen && ((RadioButton)sender).Checked)
         {
            PPMGlobals.Perpetuum_Mobile.RaumgrafikMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Raumgrafik, Grafiken, sender), EventArgs.Empty);
         }
      }

      private void Kugeln_Geaendert(object sender, EventArgs e)
      {
         if (!Werte_setzen)
         {
            PPMGlobals.Kugelmax = (int)Kugelzahl.Value;
            PPMGlobals.Kugel_v = (int)Tempo.Value;
            PPMGlobals.Mit_Schwerkraft = Schwerkraft.Checked;
            // PPM_Init = 1 marks that the balls are to be created anew with the new count, speed
            // and gravity.
            PPMGlobals.PPM_Init = 1;
         }
      }

      /// <summary>
      /// das Menü öffnet danach einen neuen Dialog
      /// </summary>
      protected override void OnFormClosed(FormClosedEventArgs e)
      {
         base.OnFormClosed(e);
         // Clearing the reference stops the closed form from being reused.
         PPMGlobals.Perpetuum_Mobile.PPMobile_Dialog = null;
      }

      #endregion
   }
}
