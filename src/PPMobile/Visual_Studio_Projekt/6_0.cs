/*
 * Hosts the perpetuum mobile animation as a form derived from BASISPROJEKT. The constructor wires
 * up the shared PPMGlobals, the PPMProcs routines, the draw object, and the sound and draw
 * subsystems. Programm_Init reads or appends a fixed-order binary settings block, and Programm
 * then creates and runs the PPMOBILE engine once PPMGlobals reports it is ready. Menu builders
 * append this project's items after the base items, and their click and select handlers toggle
 * flags in PPMGlobals or hand work to PPMProcs. Window, mouse, keyboard and sensor events are
 * forwarded the same way, and OnClosed releases the brushes, pens and sounds kept in PPMGlobals.
 */
#region Using-Direktiven

using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.DirectX.DirectSound;
using Microsoft.DirectX.AudioVideoPlayback;
using zenraTra;

#endregion

namespace PPM
{
   /// <summary>
   /// Summary description for PERPETUUM_MOBILE.
   /// </summary>

	[CLSCompliant(true)]
   public class PERPETUUM_MOBILE : BASISPROJEKT
   {
      #region Attribute

      /// <summary>
      /// Handed unchanged to the BASISPROJEKT constructor as its first argument; the five entries
      /// keep the order given by the trailing comments.
      /// </summary>
      private static string[] Passwort = new string[]
         {
            "<PASSWORT_1>",  // 1.)  Testversion
            "<PASSWORT_2>",  // 2.)  Vollversion
            "<PASSWORT_3>",  // 3.)  Lokales NetzWerk
            "<PASSWORT_4>",  // 4.)  Internet/Test
            "<PASSWORT_5>"   // 5.)  Internet/Vollversion
         };

      private static int[] MehrfachLizenzen = new int[] { 1, 5, 10, 20, 50 };

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// 
      /// </summary>
      public PPMOBILE_GLOBALS PPMGlobals;

      /// <summary>
      /// 
      /// </summary>
      public PPMOBILE PPMobile;

      /// <summary>
      /// 
      /// </summary>
      public PPMOBILE_PROCS PPMProcs;

      /// <summary>
      /// 
      /// </summary>
      public PPMDRAWOBJECT_MT PPMDrawObj_MT;

      /// <summary>
      /// 
      /// </summary>
      public PPMOBILE_DIALOG PPMobile_Dialog;

      /// <summary>
      /// The leading backslash lets the name be appended to a directory. Programm_Init compares
      /// only the file-name part, PPMobile_Daten.bin, against the name it is given.
      /// </summary>
      private string Init_Dateiname = "\\PPMobile_Daten.bin";

      #endregion Attribute

      #region Featured-Elemente

       /// <summary>
       /// 
       /// </summary>
      public PERPETUUM_MOBILE()
         : base(Passwort, true)
      {
         // Built in dependency order: PPMProcs needs PPMGlobals, and the draw object needs both,
         // so these three lines cannot be reordered.
         PPMGlobals = new PPMOBILE_GLOBALS(this, BGlobals);
         PPMProcs = new PPMOBILE_PROCS(BGlobals, PPMGlobals);
         PPMDrawObj_MT = new PPMDRAWOBJECT_MT(BGlobals, PPMGlobals, PPMProcs);

         // The sound and draw subsystems are stored on PPMGlobals rather than on the form, so
         // every component holding the globals reaches them. OnClosed and RaumpositionMenueOnClick
         // read DSound from there.
         PPMGlobals.DSound = new DIRECTSOUND(
            BGlobals, PPMGlobals, Handle,
            14,
            9,
            PPMOBILE_GLOBALS.PPMBACKBUFFERANZ);

         PPMGlobals.DDraw = new DIRECTDRAW(BGlobals, this);
      }

      /// <summary>
      /// 
      /// </summary>
      protected override void Programm()
      {
         try
         {
            // A new engine is built only after PPM_Init has been set to a nonzero value and the
            // black pen exists. OnClosed disposes the pen and sets it to null, so after closing no
            // further engine is created. When the conditions hold, each call replaces the previous
            // engine.
            if (PPMGlobals.PPM_Init != 0 && PPMGlobals.BlackPen != null)
            {
               PPMobile = new PPMOBILE(BGlobals, PPMGlobals, PPMProcs, PPMDrawObj_MT);
            }

            // If no engine has been created yet, the call does nothing.
            if (PPMobile != null)
            {
               PPMobile.PPMobile();
            }

         }
         catch (Exception e)
         {
            // Any exception from building or running the engine is handed to the base logging
            // routine instead of propagating.
            Ausnahmeprotokollierung(e, true);
         }
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="Aktion"></param>
      /// <param name="FileName"></param>
      /// <returns></returns>
      public override string Programm_Init(int Aktion, string FileName)
      {
         // Starts as true. When writing, it is the padding value. When reading, each padding byte
         // overwrites it.
         bool Init_Bool = true;

         string FilePath;

         // Any name other than PPMobile_Daten.bin is replaced by the default. For example,
         // C:\x\Other.bin gives the base \PPMobile_Daten.bin, while C:\x\PPMobile_Daten.bin is
         // passed through unchanged. The base call resolves the full path that is used below.
         if (Path.GetFileName(FileName) != Path.GetFileName(Init_Dateiname))
         {
            FilePath = base.Programm_Init(Aktion, Init_Dateiname);
         }
         else
         {
            FilePath = base.Programm_Init(Aktion, FileName);
         }

         // Kept in the globals so other components can reach the same settings file.
         PPMGlobals.PPM_Daten_FileNamePath = FilePath;

         FileStream Init_F = null;

         try
         {
            // Aktion 1 reads, starting at BGlobals.FileStreamPos, where this project's block
            // begins. Aktion 2 appends. Any other value opens no stream, so neither branch below
            // runs and only the path is returned.
            if (Aktion == 1)
            {
               Init_F = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
               Init_F.Position = BGlobals.FileStreamPos;
            }
            else if (Aktion == 2)
            {
               // Append places the write position at the current end of the file, so this block
               // follows whatever the base has already written.
               Init_F = new FileStream(FilePath, FileMode.Append, FileAccess.Write);
            }
         }
         catch
         {
            // If the file cannot be opened, the path is returned without a message and PPMGlobals
            // keeps its current values.
            return FilePath;
         }

         BinaryReader Init_B_R = null;
         BinaryWriter Init_B_W = null;

         try
         {
            if (Aktion == 1)
            {
               // The read order must match the write order in the Aktion 2 branch exactly.
               // ReadInt32 consumes four bytes, ReadBoolean one and ReadSingle four, so moving,
               // adding or dropping a field on one side only shifts every later value.
               Init_B_R = new BinaryReader(Init_F);
               PPMGlobals.Raumgrafik = Init_B_R.ReadInt32();
               PPMGlobals.Raumfaktor.Z = Init_B_R.ReadInt32();
               // Only the upper bound of 25 is enforced here; a stored 40 becomes 25.
               if (PPMGlobals.Raumfaktor.Z > 25)
               {
                  PPMGlobals.Raumfaktor.Z = 25;
               }
               PPMGlobals.HatchStyle = Init_B_R.ReadInt32();
               PPMGlobals.Kugel_v = Init_B_R.ReadInt32();
               // A stored speed outside 0..12 falls back to 3. For example, 15 becomes 3, while 12
               // stays 12.
               if (PPMGlobals.Kugel_v < 0 || PPMGlobals.Kugel_v > 12)
               {
                  PPMGlobals.Kugel_v = 3;
               }

               PPMGlobals.Kv_impulsiv = Init_B_R.ReadBoolean();
               PPMGlobals.Mit_Schwerkraft = Init_B_R.ReadBoolean();
               PPMGlobals.Kv_dynamisch = Init_B_R.ReadInt32();

               PPMGlobals.Showablauf = Init_B_R.ReadBoolean();
               
               PPMGlobals.Positionsmodus = Init_B_R.ReadInt32();
               // Values outside 1..5 become 1. The menu builders index the position submenu with
               // Positionsmodus - 1, which needs a value of at least 1.
               if (PPMGlobals.Positionsmodus < 1 || PPMGlobals.Positionsmodus > 5)
               {
                  PPMGlobals.Positionsmodus = 1;
               }

               PPMGlobals.PPMSchwerkraftfaktor = Init_B_R.ReadInt32();
               PPMGlobals.Ballanordnung = Init_B_R.ReadInt32();

               PPMGlobals.Ballbewegung.X = Init_B_R.ReadSingle();
               PPMGlobals.Ballbewegung.Y = Init_B_R.ReadSingle();
               PPMGlobals.Ballbewegung.Z = Init_B_R.ReadSingle();

               PPMGlobals.Bbw_zufaellig = Init_B_R.ReadBoolean();

               // Clamped to 1..PPMKUGELMAX_ANZ. For example, 0 becomes 1, and a value above the
               // current limit becomes the limit itself.
               PPMGlobals.Kugelmax = Init_B_R.ReadInt32();
               if (PPMGlobals.Kugelmax < 1)
               {
                  PPMGlobals.Kugelmax = 1;
               }
               else if (PPMGlobals.Kugelmax > PPMGlobals.PPMKUGELMAX_ANZ)
               {
                  PPMGlobals.Kugelmax = PPMGlobals.PPMKUGELMAX_ANZ;
               }

               PPMGlobals.KgGrFaktor = Init_B_R.ReadInt32();
               PPMGlobals.Rotation = Init_B_R.ReadInt32();
               PPMGlobals.Rotat_Zufall = Init_B_R.ReadBoolean();

               PPMGlobals.Drehachse.X = Init_B_R.ReadInt32();
               PPMGlobals.Drehachse.Y = Init_B_R.ReadInt32();
               PPMGlobals.Drehachse.Z = Init_B_R.ReadInt32();

               PPMGlobals.Objekt_Art = Init_B_R.ReadInt32();

               PPMGlobals.KgGrvariabel = Init_B_R.ReadInt32();
               PPMGlobals.SynchronSignal = Init_B_R.ReadBoolean();
               PPMGlobals.int_Arithmetik = Init_B_R.ReadBoolean();
               
               PPMGlobals.Grafikausgabemodus = Init_B_R.ReadInt32();

               PPMGlobals.Klangthema = Init_B_R.ReadInt32();
               PPMGlobals.Klang3D = Init_B_R.ReadBoolean();

               // X and Y get the same upper bound of 25 as Z, matching the limit the mouse wheel
               // enforces.
               PPMGlobals.Raumfaktor.X = Init_B_R.ReadInt32();
               if (PPMGlobals.Raumfaktor.X > 25)
               {
                  PPMGlobals.Raumfaktor.X = 25;
               }
               PPMGlobals.Raumfaktor.Y = Init_B_R.ReadInt32();
               if (PPMGlobals.Raumfaktor.Y > 25)
               {
                  PPMGlobals.Raumfaktor.Y = 25;
               }
               PPMGlobals.Formgroesse_aktiv = Init_B_R.ReadBoolean();

               PPMGlobals.Raumrotation = Init_B_R.ReadBoolean();
               PPMGlobals.Raumrotation_Impulsiv = Init_B_R.ReadBoolean();
               PPMGlobals.Raumumdrehungen = Init_B_R.ReadInt32();

               // Skips the remaining padding bytes until the absolute stream position reaches
               // 1800, so the block always ends at offset 1800 regardless of how many fields
               // precede it. If the fields already reach past 1800, the loop does not run.
               while (Init_F.Position < 1800)
               {
                  Init_Bool = Init_B_R.ReadBoolean();
               }


            }
            else if (Aktion == 2)
            {
               // Writes the fields in exactly the order the Aktion 1 branch reads them.
               Init_B_W = new BinaryWriter(Init_F);
               Init_B_W.Write(PPMGlobals.Raumgrafik);
               Init_B_W.Write(PPMGlobals.Raumfaktor.Z);
               Init_B_W.Write(PPMGlobals.HatchStyle);
               Init_B_W.Write(PPMGlobals.Kugel_v);
               Init_B_W.Write(PPMGlobals.Kv_impulsiv);
               Init_B_W.Write(PPMGlobals.Mit_Schwerkraft);
               Init_B_W.Write(PPMGlobals.Kv_dynamisch);

               Init_B_W.Write(PPMGlobals.Showablauf);
               
               Init_B_W.Write(PPMGlobals.Positionsmodus);
               Init_B_W.Write(PPMGlobals.PPMSchwerkraftfaktor);
               Init_B_W.Write(PPMGlobals.Ballanordnung);

               Init_B_W.Write(PPMGlobals.Ballbewegung.X);
               Init_B_W.Write(PPMGlobals.Ballbewegung.Y);
               Init_B_W.Write(PPMGlobals.Ballbewegung.Z);

               Init_B_W.Write(PPMGlobals.Bbw_zufaellig);
               Init_B_W.Write(PPMGlobals.Kugelmax);
               Init_B_W.Write(PPMGlobals.KgGrFaktor);
               Init_B_W.Write(PPMGlobals.Rotation);
               Init_B_W.Write(PPMGlobals.Rotat_Zufall);

               Init_B_W.Write(PPMGlobals.Drehachse.X);
               Init_B_W.Write(PPMGlobals.Drehachse.Y);
               Init_B_W.Write(PPMGlobals.Drehachse.Z);

               Init_B_W.Write(PPMGlobals.Objekt_Art);

               Init_B_W.Write(PPMGlobals.KgGrvariabel);
               Init_B_W.Write(PPMGlobals.SynchronSignal);
               Init_B_W.Write(PPMGlobals.int_Arithmetik);

               Init_B_W.Write(PPMGlobals.Grafikausgabemodus);

               Init_B_W.Write(PPMGlobals.Klangthema);
               Init_B_W.Write(PPMGlobals.Klang3D);

               Init_B_W.Write(PPMGlobals.Raumfaktor.X);
               Init_B_W.Write(PPMGlobals.Raumfaktor.Y);
               Init_B_W.Write(PPMGlobals.Formgroesse_aktiv);

               Init_B_W.Write(PPMGlobals.Raumrotation);
               Init_B_W.Write(PPMGlobals.Raumrotation_Impulsiv);
               Init_B_W.Write(PPMGlobals.Raumumdrehungen);

               // Pads with single true bytes up to absolute position 1800. This keeps the block
               // the size the reader expects and leaves room for fields to be added later without
               // moving the end.
               while (Init_F.Position < 1800)
               {
                  Init_B_W.Write(Init_Bool);
               }

            }

         }
         catch
         {
            // A read failure shows message 2 and a write failure message 3. Both use title text 0,
            // in the row for the 1-based User_Language.
            if (Aktion == 1)
            {
               MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0],
                  MessageBoxButtons.OK, MessageBoxIcon.Warning,
                  MessageBoxDefaultButton.Button1);
            }
            else if (Aktion == 2)
            {
               MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0],
                  MessageBoxButtons.OK, MessageBoxIcon.Warning,
                  MessageBoxDefaultButton.Button1);
            }
         }
         finally
         {
            // Closing the reader or writer also closes the underlying FileStream.
            if (Aktion == 1)
            {
               if (Init_B_R != null)
               {
                  Init_B_R.Close();
               }
            }
            else if (Aktion == 2)
            {
               if (Init_B_W != null)
               {
                  Init_B_W.Close();
               }
            }
         }


         // Returned in every case, so the caller learns the resolved path even when reading or
         // writing failed.
         return FilePath;

      }

      /// <summary>
      /// 
      /// </summary>
      protected override void Titeltext()
      {
         string Titel;
         #region Projekt-TESTVERSION
         // The test edition shows project text 3 as the caption, and every other edition shows
         // text 0, both from the row for User_Language - 1.
         if (BGlobals.TESTVERSION)
         {
            Titel = PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 3];
         }
         else
         {
            Titel = PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
         }
         #endregion Projekt-TESTVERSION
         Text = Titel;
      }

      /// <summary>
      /// 
      /// </summary>
      protected override void InitializeComponent()
      {
    
         SuspendLayout();

         AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         MinimumSize = new System.Drawing.Size(150, 200);
         StartPosition = FormStartPosition.CenterScreen;
         ClientSize = new System.Drawing.Size(490, 520);

         BackColor = Color.Bisque;

         Name = "PERPETUUM MOBILE";
         Text = "Perpetuum mobile";

         ResumeLayout(false);

      }

      #region
      /// <summary>
      /// 
      /// </summary>
      /// <param name="BasisHauptMenue"></param>
      /// <param name="BasisKontextMenue"></param>
      /// <param name="User_Language"></param>
      public override void ErzeugeFormMenues(ref MainMenu BasisHauptMenue, ref ContextMenu BasisKontextMenue, int User_Language)
      {
         try
         {
            // Called from another thread, it queues itself on the UI thread and returns at once
            // without waiting. The ref arguments travel by value inside the object array.
            if (InvokeRequired)
            {
               ErzeugeFormMenuesDelegate DataDelegate = new ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
               BeginInvoke(DataDelegate, new object[] { BasisHauptMenue, BasisKontextMenue, User_Language });
               return;
            }


            // The base builds its menus first, so the Programm entry exists before items are added
            // to it.
            base.ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue, User_Language);

            // Turns the 1-based language into a row index. For example, 2 becomes 1, while 0 stays
            // 0.
            int b = User_Language;

            if (User_Language >= 1)
            {
               b--;
            }

            // The leading ampersand makes the first character of the title the menu mnemonic.
            BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].Text = "&" + PPM_TEXTE.ProjektTexte[b, 0];



            #region
            MenuItem[] MI;
            EventHandler ClkEventHandler = new EventHandler(ProgrammMenueOnClick);
            EventHandler SelEventHandler = new EventHandler(ProgrammMenueOnSelect);

            // One item per column of PPMMenueTexte, appended after the base program items. Their
            // indices therefore start at the base count, which is what ProgrammMenueOnClick relies
            // on.
            MI = new MenuItem[PPM_MENUE_TEXTE.PPMMenueTexte.GetLength(1)];
            for (int i = 0; i < PPM_MENUE_TEXTE.PPMMenueTexte.GetLength(1); i++)
            {
               MI[i] = new MenuItem();
               MI[i].Text = PPM_MENUE_TEXTE.PPMMenueTexte[b, i, BASIS_MENUE_TEXTE.Texte];
               MI[i].Click += ClkEventHandler;
               MI[i].Select += SelEventHandler;
               BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems.Add(MI[i]);
            }
            PPMGlobals.Showablauf = PPMGlobals.Showablauf;

            PPMGlobals.Raumrotation = PPMGlobals.Raumrotation;

            #endregion

            // PPM_CONTEXT_MENU.sDialog indexes the local array, so it is relative to the first of
            // this project's items, not to the whole menu.
            MI[(int)PPM_CONTEXT_MENU.sDialog].Shortcut = Shortcut.CtrlD;
            #region /* Raumgrafik */

            EventHandler RaumGrClick = new EventHandler(RaumgrafikMenueOnClick);
            EventHandler RaumGrSelect = new EventHandler(RaumgrafikMenueOnSelect);

            // The graphics submenu is filled under the item at PPM_MENUE_TEXTE.Raumgrafik, one of
            // the items added just above, so that loop must run first.
            MenuItem[] RaumGr = new MenuItem[PPM_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
            for (int i = 0; i < PPM_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++)
            {
               RaumGr[i] = new MenuItem();
               RaumGr[i].Text = PPM_MENUE_TEXTE.RaumgrafikMenueTexte[b, i, BASIS_MENUE_TEXTE.Texte];
               RaumGr[i].Click += RaumGrClick;
               RaumGr[i].Select += RaumGrSelect;
               // RadioCheck draws a round mark, since only one graphics mode is active at a time.
               RaumGr[i].RadioCheck = true;
               BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[PPM_MENUE_TEXTE.Raumgrafik].MenuItems.Add(RaumGr[i]);
            }
            // Lets RaumgrafikMenueOnPopup disable the first entry in the test edition each time
            // the submenu opens.
            BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[PPM_MENUE_TEXTE.Raumgrafik].Popup += new EventHandler(RaumgrafikMenueOnPopup);
            // Raumgrafik is used directly as an array index, so it must lie between 0 and the
            // number of graphics texts minus 1.
            RaumGr[PPMGlobals.Raumgrafik].Checked = true;
            #endregion

            #region /* Raumposition */

            EventHandler RaumPosClick = new EventHandler(RaumpositionMenueOnClick);
            EventHandler RaumPosSelect = new EventHandler(RaumpositionMenueOnSelect);

            MenuItem[] RaumPos = new MenuItem[PPM_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1)];
            for (int i = 0; i < PPM_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1); i++)
            {
               RaumPos[i] = new MenuItem();
               RaumPos[i].Text = PPM_MENUE_TEXTE.RaumpositionMenueTexte[b, i, BASIS_MENUE_TEXTE.Texte];
               RaumPos[i].Click += RaumPosClick;
               RaumPos[i].Select += RaumPosSelect;
               RaumPos[i].RadioCheck = true;
               BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[PPM_MENUE_TEXTE.Raumposition].MenuItems.Add(RaumPos[i]);
            }
            // Positionsmodus is 1-based and the array is 0-based. For example, mode 1 checks item
            // 0.
            RaumPos[PPMGlobals.Positionsmodus - 1].Checked = true;
            #endregion

            // Reloads an open dialog so that it matches the newly built menus.
            if (PPMobile_Dialog != null)
            {
               PPMobile_Dialog.LoadHandler(null, EventArgs.Empty);
            }
         }
         catch (Exception ex)
         {
            Ausnahmeprotokollierung(ex, true);
         }

         return;
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="BasisKontextMenue"></param>
      /// <param name="User_Language"></param>
      public override void ErzeugeKontextMenue(ref ContextMenu BasisKontextMenue, int User_Language)
      {
         try
         {

            // The base context items come first, so this project's items get indices after them.
            base.ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);
            
            // Same 1-based to 0-based language row conversion as in ErzeugeFormMenues.
            int b = User_Language;

            if (User_Language >= 1)
            {
               b--;
            }

            #region
            EventHandler ClkEventHandler = new EventHandler(KontextMenueOnClick);
            EventHandler SelEventHandler = new EventHandler(KontextMenueOnSelect);

            MenuItem[] MI = new MenuItem[PPM_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
            for (int i = 0; i < PPM_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++)
            {
               MI[i] = new MenuItem();
               MI[i].Text = PPM_MENUE_TEXTE.KontextMenueTexte[b, i, BASIS_MENUE_TEXTE.Texte];
               MI[i].Click += ClkEventHandler;
               MI[i].Select += SelEventHandler;
               BasisKontextMenue.MenuItems.Add(MI[i]);
            }
            // Unlike the main menu, the context menu shows the two toggle states as check marks.
            MI[(int)PPM_CONTEXT_MENU.sAblauf].Checked = PPMGlobals.Showablauf;
            MI[(int)PPM_CONTEXT_MENU.sRotation].Checked = PPMGlobals.Raumrotation;
            #endregion

            #region /* Raumgrafik */
            EventHandler RaumGrClick = new EventHandler(RaumgrafikMenueOnClick);
            EventHandler RaumGrSelect = new EventHandler(RaumgrafikMenueOnSelect);

            MenuItem[] RaumGr = new MenuItem[PPM_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
            for (int i = 0; i < PPM_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++)
            {
               RaumGr[i] = new MenuItem();
               RaumGr[i].Text = PPM_MENUE_TEXTE.RaumgrafikMenueTexte[b, i, BASIS_MENUE_TEXTE.Texte];
               RaumGr[i].Click += RaumGrClick;
               RaumGr[i].Select += RaumGrSelect;
               RaumGr[i].RadioCheck = true;
               // K_Raumgrafik is an absolute index in the context menu, so the parent item must
               // already have been added by the loop above.
               BasisKontextMenue.MenuItems[PPM_MENUE_TEXTE.K_Raumgrafik].MenuItems.Add(RaumGr[i]);
            }
            BasisKontextMenue.MenuItems[PPM_MENUE_TEXTE.K_Raumgrafik].Popup += new EventHandler(RaumgrafikMenueOnPopup);
            RaumGr[PPMGlobals.Raumgrafik].Checked = true;
            #endregion

            #region /* Raumposition */

            EventHandler RaumPosClick = new EventHandler(RaumpositionMenueOnClick);
            EventHandler RaumPosSelect = new EventHandler(RaumpositionMenueOnSelect);

            MenuItem[] RaumPos = new MenuItem[PPM_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1)];
            for (int i = 0; i < PPM_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1); i++)
            {
               RaumPos[i] = new MenuItem();
               RaumPos[i].Text = PPM_MENUE_TEXTE.RaumpositionMenueTexte[b, i, BASIS_MENUE_TEXTE.Texte];
               RaumPos[i].Click += RaumPosClick;
               RaumPos[i].Select += RaumPosSelect;
               RaumPos[i].RadioCheck = true;
               BasisKontextMenue.MenuItems[PPM_MENUE_TEXTE.K_Raumposition].MenuItems.Add(RaumPos[i]);
            }
            // Checks the active position mode, using the same 1-based to 0-based shift as the main
            // menu.
            RaumPos[PPMGlobals.Positionsmodus - 1].Checked = true;
            #endregion
         }
         catch (Exception ex)
         {
            Ausnahmeprotokollierung(ex, true);
         }

         return;
      }

      #endregion

      #region /* FensterProceduren */

      /// <summary>
      /// 
      /// </summary>
      /// <param name="e"></param>
      protected override void OnLoad(EventArgs e)
      {
         try
         {
            // The base load runs first, so the status bar and menu flags tested next are in place.
            base.OnLoad(e);

            // With neither the status bar nor the main menu visible, the resize handler is run
            // once by hand so that the drawing sizes are computed before Aufbauen.
            if (!BGlobals.StBar.Visible && !BGlobals.BasisHauptMenueAnzeige)
            {
               PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
            }

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PERPETUUM_MOBILE));
            // The as cast yields null if the resource is not an Icon.
            this.Icon = resources.GetObject("PPMobile_1") as Icon;

            // Builds the scene last, after the layout and sizes are known.
            PPMProcs.Aufbauen();
         }
         catch (Exception ex)
         {
            Ausnahmeprotokollierung(ex, true);
         }
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="panel"></param>
      /// <param name="e"></param>
      protected override void PanelOnResize(object panel, EventArgs e)
      {
         try
         {
            base.PanelOnResize(panel, e);

            // Sizes are recalculated only while no multimedia display is active.
            if (!BGlobals.Multimedia_Anzeige)
            {
               PPMProcs.Groessen();
            }
         }
         catch (Exception ex)
         {
            Ausnahmeprotokollierung(ex, true);
         }
      }

      /// <summary>
      /// Handles when the form is moved
      /// </summary>
      /// <param name="form"></param>
      /// <param name="e"></param>
      protected override void FormOnMove(object form, EventArgs e)
      {
         try
         {
            // The cursor and screen rectangles go by ref, so Verschieben can update them in
            // PPMGlobals directly.
            PPMProcs.Verschieben(PPMGlobals.BlGr, PPMGlobals.KugelRect, ref PPMGlobals.CursorRect, ref PPMGlobals.ScrClRect);
         }
         catch (Exception ex)
         {
            Ausnahmeprotokollierung(ex, true);
         }

      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseWheel(MouseEventArgs e)
      {
         // While multimedia is shown, the wheel is left entirely to the base.
         if (BGlobals.Multimedia_Anzeige)
         {
            base.OnMouseWheel(e);
            return;
         }

         // In 2D multi-movement mode with the show running and not paused, the wheel shifts the
         // cursor offset by Delta / 4. One notch of +120 adds 30, and the result is kept within
         // -200..600.
         if (!BGlobals.Pause && PPMGlobals.Showablauf && PPMGlobals.Positionsmodus == (int)PPM_POSITIONSMODUS.Mehrfachbewegung_2D)
         {
            PPMGlobals.CursorPos_Diff += e.Delta / 4;

            if (PPMGlobals.CursorPos_Diff < -200)
            {
               PPMGlobals.CursorPos_Diff = -200;
            }
            if (PPMGlobals.CursorPos_Diff > 600)
            {
               PPMGlobals.CursorPos_Diff = 600;
            }

         }
         else if (!PPMGlobals.Formgroesse_aktiv)
         {
            if (e.Delta > 0)
            {
               PPMGlobals.Raumfaktor.X++;
               PPMGlobals.Raumfaktor.Y++;
               // Keeps X and Y within 25, the same cap Programm_Init applies.
               if (PPMGlobals.Raumfaktor.X > 25)
               {
                  PPMGlobals.Raumfaktor.X = 25;
               }
               if (PPMGlobals.Raumfaktor.Y > 25)
               {
                  PPMGlobals.Raumfaktor.Y = 25;
               }
               // Setting Raumfaktor_Neu to 255 signals the new room factor before Groessen
               // recalculates the sizes. The call goes through the form reference held in
               // PPMGlobals.
               PPMGlobals.Raumfaktor_Neu = 255;
               PPMGlobals.Perpetuum_Mobile.PPMProcs.Groessen();
            }
            else
            {
               PPMGlobals.Raumfaktor.X--;
               PPMGlobals.Raumfaktor.Y--;
               // The lower bound of 1 stops the factor from reaching zero or going negative.
               if (PPMGlobals.Raumfaktor.X < 1)
               {
                  PPMGlobals.Raumfaktor.X = 1;
               }
               if (PPMGlobals.Raumfaktor.Y < 1)
               {
                  PPMGlobals.Raumfaktor.Y = 1;
               }
               PPMGlobals.Raumfaktor_Neu = 255;
               PPMGlobals.Perpetuum_Mobile.PPMProcs.Groessen();
            }
         }
      }


      /// <summary>
      /// 
      /// </summary>
      /// <param name="panel"></param>
      /// <param name="e"></param>
      protected override void PanelOnMouseDown(object panel, MouseEventArgs e)
      {
         // The base handles the press first. Only the left and right buttons are passed on, and
         // other buttons reach the base alone.
         base.PanelOnMouseDown(panel, e);

         if (e.Button == MouseButtons.Left)
         {
            PPMProcs.LMausTaste(e);
         }
         else if (e.Button == MouseButtons.Right)
         {
            PPMProcs.RMausTaste(e);
         }
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="panel"></param>
      /// <param name="e"></param>
      protected override void PanelOnMouseMove(object panel, MouseEventArgs e)
      {
         // Every move is forwarded without calling the base handler.
         PPMProcs.Mausbewegung(e);
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="e"></param>
      protected override void OnKeyDown(KeyEventArgs e)
      {

         // While multimedia is shown, keys go to the base only. Otherwise they go to Tastatur
         // alone, and the base key handling is not called.
         if (BGlobals.Multimedia_Anzeige)
         {
            base.OnKeyDown(e);
            return;
         }

         PPMProcs.Tastatur(e);
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="e"></param>
      protected override void OnClosed(EventArgs e)
      {
         // The base closing logic runs before the drawing resources are released.
         base.OnClosed(e);

         // Each GDI object is disposed and then set to null, so that later null checks, such as
         // the BlackPen test in Programm, see it as released.
         if (PPMGlobals.HatchBrush != null)
         {
            PPMGlobals.HatchBrush.Dispose();
            PPMGlobals.HatchBrush = null;
         }

         if (PPMGlobals.SolidWhiteBrush != null)
         {
            PPMGlobals.SolidWhiteBrush.Dispose();
            PPMGlobals.SolidWhiteBrush = null;
         }

         if (PPMGlobals.SolidBlackBrush != null)
         {
            PPMGlobals.SolidBlackBrush.Dispose();
            PPMGlobals.SolidBlackBrush = null;
         }

         if (PPMGlobals.BlackPen != null)
         {
            PPMGlobals.BlackPen.Dispose();
            PPMGlobals.BlackPen = null;
         }

         if (PPMGlobals.WhitePen != null)
         {
            PPMGlobals.WhitePen.Dispose();
            PPMGlobals.WhitePen = null;
         }

         #region /* Projekt-Sound -> DirectSound */
         if (PPMGlobals.DSound != null)
         {
            // Releases the sound buffers at indices 0 to Klangdateien - 1. The do-while visits
            // index 0 before it tests the count.
            int k = 0;
            do // Soundobjekt freigeben !!!!!!
            {
               if (PPMGlobals.DSound.Klaenge[k] != null)
               {
                  PPMGlobals.DSound.Klaenge[k].Dispose();
                  PPMGlobals.DSound.Klaenge[k] = null;
               }
               k++;
            } while (k < PPMGlobals.DSound.Klangdateien);

            // Each multimedia player is stopped before it is disposed.
            for (int i = 0; i < PPMGlobals.DSound.Klangdateien; i++)
            {
               if (PPMGlobals.DSound.MMSoundPlayer[i] != null)
               {
                  PPMGlobals.DSound.MMSoundPlayer[i].Stop();
                  PPMGlobals.DSound.MMSoundPlayer[i].Dispose();
               }
            }
         }
         #endregion Projekt-Sound -> DirectSound
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         // Only the designer container is released here. The drawing and sound resources are
         // released in OnClosed.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region

      /// <summary>
      /// 
      /// </summary>
      /// <param name="menue"></param>
      /// <param name="e"></param>
      public override void MenuCompleteHandler(object menue, EventArgs e)
      {
         // While multimedia is shown, the base handles menu completion; otherwise the status bar
         // text is reset.
         if (BGlobals.Multimedia_Anzeige)
         {
            base.MenuCompleteHandler(menue, e);
            return;
         }

         PPMProcs.StatusBarText_Init();
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="menue"></param>
      /// <param name="e"></param>
      public override void ProgrammMenueOnClick(object menue, EventArgs e)
      {
         try
         {
            // Called from another thread, it queues itself on the UI thread and waits through
            // EndInvoke until the click has been handled there.
            if (InvokeRequired)
            {

               EventHandler DataDelegate = new EventHandler(ProgrammMenueOnClick);
               IAsyncResult AR = BeginInvoke(DataDelegate, new object[] { menue, e });
               EndInvoke(AR);
               return;
            }



            // In the test edition, every click forces both ball limits to 3, clamps the current
            // count to that limit and switches off the show, the blocker and the room rotation.
            if (BGlobals.TESTVERSION)
            {
               PPMGlobals.PPMKUGELMAX_ANZ = PPMGlobals.PPMKUGELANF_ANZ = 3;
               if (PPMGlobals.Kugelmax > PPMGlobals.PPMKUGELMAX_ANZ)
               {
                  PPMGlobals.Kugelmax = PPMGlobals.PPMKUGELMAX_ANZ;
               }
               PPMGlobals.Showablauf = false;
               PPMGlobals.Mit_Blocker = false;
               PPMGlobals.Raumrotation = false;
            }
            int index = ((MenuItem)menue).Index;

            // Indices below the number of base program texts belong to the base items. For
            // example, with four base texts, index 2 goes to the base.
            int Endwert = BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1);

            if (index < Endwert)
            {
               base.ProgrammMenueOnClick(menue, e);

               // After a base item, the right-click routine is run with no mouse data.
               PPMProcs.RMausTaste(null);
            }
            else
            {
               // Indices from Endwert upward are this project's items, and the PPM_MENUE_TEXTE
               // constants are their absolute positions in the Programm menu.
               switch (index)
               {
                  case PPM_MENUE_TEXTE.Showablauf:
                     PPMGlobals.Showablauf = !PPMGlobals.Showablauf;
                     break;
                  case PPM_MENUE_TEXTE.Raumrotation:
                     PPMGlobals.Raumrotation = !PPMGlobals.Raumrotation;
                     break;
                  // Only one dialog is kept: the first click creates and shows it, and later
                  // clicks bring it to the front.
                  case PPM_MENUE_TEXTE.Dialogbox:
                     if (PPMobile_Dialog == null)
                     {
                        PPMobile_Dialog = new PPMOBILE_DIALOG(PPMGlobals, BGlobals);
                        PPMobile_Dialog.Owner = this;
                        PPMobile_Dialog.Show();
                     }
                     else
                     {
                        PPMobile_Dialog.Activate();
                     }
                     break;
                  // The form is closed first, so OnClosed releases the resources before the
                  // application loop ends.
                  case PPM_MENUE_TEXTE.Ende:
                     this.Close();
                     Application.Exit();
                     break;
               }
            }
         }
         catch (Exception ex)
         {
            Ausnahmeprotokollierung(ex, true);
         }
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="menue"></param>
      /// <param name="e"></param>
      protected override void ProgrammMenueOnPopup(object menue, EventArgs e)
      {
         // In the test edition, the show and rotation items are greyed out each time the menu
         // opens.
         if (BGlobals.TESTVERSION)
         {
            BGlobals.BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[PPM_MENUE_TEXTE.Showablauf].Enabled = false;
            BGlobals.BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[PPM_MENUE_TEXTE.Raumrotation].Enabled = false;
         }
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="menue"></param>
      /// <param name="e"></param>
      protected override void ProgrammMenueOnSelect(object menue, EventArgs e)
      {
         MenuItem mi = (MenuItem)menue;
         // Items from Showablauf on belong to this project. The text column is the index minus
         // Showablauf; for example, with Showablauf 5, index 7 reads column 2.
         if (mi.Index < PPM_MENUE_TEXTE.Showablauf)
         {
            base.ProgrammMenueOnSelect(menue, e);
         }
         else
         {
            BGlobals.StBar.Panels[0].Text = PPM_MENUE_TEXTE.PPMMenueTexte[BGlobals.User_Language - 1, mi.Index - PPM_MENUE_TEXTE.Showablauf, BASIS_MENUE_TEXTE.Statustexte];
         }
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="menue"></param>
      /// <param name="e"></param>
      protected override void KontextMenueOnClick(object menue, EventArgs e)
      {
         // The same test-edition limits as in ProgrammMenueOnClick are reapplied on every context
         // click.
         if (BGlobals.TESTVERSION)
         {
            PPMGlobals.PPMKUGELMAX_ANZ = PPMGlobals.PPMKUGELANF_ANZ = 3;
            if (PPMGlobals.Kugelmax > PPMGlobals.PPMKUGELMAX_ANZ)
            {
               PPMGlobals.Kugelmax = PPMGlobals.PPMKUGELMAX_ANZ;
            }
            PPMGlobals.Showablauf = false;
            PPMGlobals.Mit_Blocker = false;
            PPMGlobals.Raumrotation = false;
         }
         int index = ((MenuItem)menue).Index;

         int Endwert = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);

         // The split works as in ProgrammMenueOnClick: indices below the number of base context
         // texts go to the base.
         if (index < Endwert)
         {
            base.KontextMenueOnClick(menue, e);

            PPMProcs.RMausTaste(null);
         }
         else
         {
            switch (index)
            {
               case PPM_MENUE_TEXTE.K_Showablauf:
                  PPMGlobals.Showablauf = !PPMGlobals.Showablauf;
                  break;
               case PPM_MENUE_TEXTE.K_Raumrotation:
                  PPMGlobals.Raumrotation = !PPMGlobals.Raumrotation;
                  break;
               // The graphics and position entries only open their submenus; the choice itself is
               // handled by their own click handlers.
               case PPM_MENUE_TEXTE.K_Raumgrafik:
                  break;
               case PPM_MENUE_TEXTE.K_Raumposition:
                  break;
               case PPM_MENUE_TEXTE.K_Dialogbox:
                  if (PPMobile_Dialog == null)
                  {
                     PPMobile_Dialog = new PPMOBILE_DIALOG(PPMGlobals, BGlobals);
                     PPMobile_Dialog.Owner = this;
                     PPMobile_Dialog.Show();
                  }
                  else
                  {
                     PPMobile_Dialog.Activate();
                  }
                  break;
            }
         }
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="menue"></param>
      /// <param name="e"></param>
      protected override void KontextMenueOnPopup(object menue, EventArgs e)
      {
         #region
         // Two items of the context menu are hidden every time it opens.
         BGlobals.BasisKontextMenue.MenuItems[PPM_MENUE_TEXTE.K_Dateisuche].Visible = false;
         BGlobals.BasisKontextMenue.MenuItems[PPM_MENUE_TEXTE.K_Prozdaten_Connect].Visible = false;
         #endregion

         #region
         if (BGlobals.TESTVERSION)
         {
            #region
            // This is the first index after the base context items. The test edition disables that
            // item and the one after it.
            int iProc = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
            #endregion

            BGlobals.BasisKontextMenue.MenuItems[iProc].Enabled = false;
            BGlobals.BasisKontextMenue.MenuItems[iProc + 1].Enabled = false;
         }
         #endregion
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="menue"></param>
      /// <param name="e"></param>
      protected override void KontextMenueOnSelect(object menue, EventArgs e)
      {
         MenuItem mi = (MenuItem)menue;
         // Works like ProgrammMenueOnSelect, with K_Showablauf as the first index of this
         // project's context texts.
         if (mi.Index < PPM_MENUE_TEXTE.K_Showablauf)
         {
            base.KontextMenueOnSelect(menue, e);
         }
         else
         {
            BGlobals.StBar.Panels[0].Text = PPM_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, mi.Index - PPM_MENUE_TEXTE.K_Showablauf, BASIS_MENUE_TEXTE.Statustexte];
         }
      }


      /// <summary>
      /// 
      /// </summary>
      /// <param name="menue"></param>
      /// <param name="e"></param>
      public void RaumgrafikMenueOnClick(object menue, EventArgs e)
      {
         // Called from another thread, it queues itself on the UI thread without waiting for the
         // result.
         if (InvokeRequired)
         {
            EventHandler DataDelegate = new EventHandler(RaumgrafikMenueOnClick);
            BeginInvoke(DataDelegate, new object[] { menue, e });
            return;
         }

         MenuItem mi = (MenuItem)menue;
         int index = mi.Index;

         // The item's position in its submenu becomes the graphics mode, so the order of the texts
         // defines the mode numbers.
         PPMGlobals.Raumgrafik = index;

         // For this one mode, when no multimedia is shown, bit 0 of Gr_Init is set and the room is
         // drawn immediately. Every other mode only requests redraw mode 2 and sets
         // Pause_Aussetzen.
         if (PPMGlobals.Raumgrafik == (int)PPM_RAUMGR.Bis_255_MaengelbehheftetKadinsky && !BGlobals.Multimedia_Anzeige)
         {
            PPMGlobals.Gr_Init |= 1;
            PPMProcs.Showraum(true, false);
         }
         else
         {
            PPMGlobals.Showraum_zeichnen = 2;
            BGlobals.Pause_Aussetzen = true;
         }

         // Keeps an open dialog's graphics page in step with the new mode.
         if (PPMobile_Dialog != null)
         {
            PPMobile_Dialog.Grafik_Init(true, false);
         }
      }
      private void RaumgrafikMenueOnPopup(object obj, EventArgs ea)
      {
         if (BGlobals.TESTVERSION)
         {
            // The sender is compared with the main-menu graphics item to decide which menu is
            // opening. Any other sender is treated as the context-menu graphics item.
            if ((MenuItem)obj == BGlobals.BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[PPM_MENUE_TEXTE.Raumgrafik])
            {
               BGlobals.BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[PPM_MENUE_TEXTE.Raumgrafik].MenuItems[0].Enabled = false;
            }
            else
            {
               BGlobals.BasisKontextMenue.MenuItems[PPM_MENUE_TEXTE.K_Raumgrafik].MenuItems[0].Enabled = false;
            }
         }
      }

      private void RaumgrafikMenueOnSelect(object obj, EventArgs ea)
      {
         MenuItem mi = (MenuItem)obj;
         // Shows the status text for the hovered entry, in the row for the 1-based user language.
         BGlobals.StBar.Panels[0].Text = PPM_MENUE_TEXTE.RaumgrafikMenueTexte[BGlobals.User_Language - 1, mi.Index, BASIS_MENUE_TEXTE.Statustexte];
      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="obj"></param>
      /// <param name="ea"></param>
      public void RaumpositionMenueOnClick(object obj, EventArgs ea)
      {
         MenuItem mi = (MenuItem)obj;
         int index = mi.Index;

         // The 0-based menu position becomes the 1-based mode that Programm_Init accepts.
         PPMGlobals.Positionsmodus = index + 1;


         // The 3D listener is updated only when DirectSound is available, using the current ball
         // rectangle, mode and room depth.
         if (PPMGlobals.DSound.DirectSoundOK)
         {
            PPMGlobals.DSound.Set3DListener(PPMGlobals.KugelRect, PPMGlobals.Positionsmodus, PPMGlobals.Raumtiefe);
         }


         // Requests redraw mode 1, unlike the mode 2 used for a graphics change.
         PPMGlobals.Showraum_zeichnen = 1;
         BGlobals.Pause_Aussetzen = true;

         if (PPMobile_Dialog != null)
         {
            // Keeps an open dialog's base page in step with the new mode.
            PPMobile_Dialog.Basis_Init(true, false);
         }
         return;

      }

      private void RaumpositionMenueOnSelect(object obj, EventArgs ea)
      {
         MenuItem mi = (MenuItem)obj;
         BGlobals.StBar.Panels[0].Text = PPM_MENUE_TEXTE.RaumpositionMenueTexte[BGlobals.User_Language - 1, mi.Index, BASIS_MENUE_TEXTE.Statustexte];
      }
      

      /// <summary>
      /// 
      /// </summary>
      /// <param name="menue"></param>
      /// <param name="e"></param>
      protected override void HilfeMenueOnClick(object menue, EventArgs e)
      {
         MenuItem mi = (MenuItem)menue;


         int index = mi.Index;

         switch (index)
         {

            case BASIS_MENUE_TEXTE.Inhalt:
               // Help_Language 1..7 selects one help file; any other value opens nothing.
               switch (BGlobals.Help_Language)
               {
                  case 1:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_Deutsch.chm", HelpNavigator.TableOfContents);
                     break;
                  case 2:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_English.chm", HelpNavigator.TableOfContents);
                     break;
                  case 3:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_Spanish.chm", HelpNavigator.TableOfContents);
                     break;
                  case 4:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_Portuguese.chm", HelpNavigator.TableOfContents);
                     break;
                  case 5:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_Italian.chm", HelpNavigator.TableOfContents);
                     break;
                  case 6:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_French.chm", HelpNavigator.TableOfContents);
                     break;
                  case 7:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_other.chm", HelpNavigator.TableOfContents);
                     break;
               }
               break;

            // Opens the same page in whichever help file matches the help language.
            case BASIS_MENUE_TEXTE.Hilfe_Programm:
               switch (BGlobals.Help_Language)
               {
                  case 1:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_Deutsch.chm", "html/ppmo8wol.htm");
                     break;
                  case 2:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_English.chm", "html/ppmo8wol.htm");
                     break;
                  case 3:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_Spanish.chm", "html/ppmo8wol.htm");
                     break;
                  case 4:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_Portuguese.chm", "html/ppmo8wol.htm");
                     break;
                  case 5:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_Italian.chm", "html/ppmo8wol.htm");
                     break;
                  case 6:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_French.chm", "html/ppmo8wol.htm");
                     break;
                  case 7:
                     Help.ShowHelp(this, "Perpetuum_mobile_6_0_other.chm", "html/ppmo8wol.htm");
                     break;
               }
               break;

            // The update item does nothing here.
            case BASIS_MENUE_TEXTE.Update:
               break;

            case BASIS_MENUE_TEXTE.About:
               ABOUTBOX dlg = new ABOUTBOX();
               // The dialog caption and product label both take the form's current caption, as set
               // by Titeltext.
               dlg.Text = dlg.labelProductName.Text = this.Text;



               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PERPETUUM_MOBILE));
               dlg.logoPictureBox.Image = (resources.GetObject("Palette-Text-Logo") as Image);

               // A link label is docked over the description box, and the box's own text is
               // cleared, so only the links show.
               LinkLabel HomepageLink = new LinkLabel();
               HomepageLink.Parent = dlg.textBoxDescription;
               HomepageLink.Dock = DockStyle.Fill;
               HomepageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(WebLinkLabel_LinkClicked);
               HomepageLink.Text = PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 1];
               HomepageLink.TextAlign = ContentAlignment.MiddleCenter;
               // Each link's start is found by searching the localized text, so every searched
               // word must appear in the ProjektTexte entry for the current language.
               string LinkArea = "www.spielewerk.example";
               HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example");
               dlg.textBoxDescription.Text = "";

               // Languages 1 to 6 add two more links. Any other language keeps only the first one.
               switch (BGlobals.User_Language)
               {
                  case 1:
                     LinkArea = "Download-Shop";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/PC-Spiele-NetV6");

                     LinkArea = "Entwickler";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/Entwicklung");
                     break;
                  case 2:
                     LinkArea = "Download-Shop";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/PC-Games-NetV6");

                     LinkArea = "developers";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/Development");
                     break;
                  case 3:
                     LinkArea = "Descargar-tienda";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/PC-Games-NetV6");

                     LinkArea = "diseñadores";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/Development");

                     break;
                  case 4:
                     LinkArea = "Baixar-loja";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/PC-Games-NetV6");

                     LinkArea = "fomentador";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/Development");

                     break;
                  case 5:
                     LinkArea = "Scarica-negozio";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/PC-Games-NetV6");

                     LinkArea = "sviluppatore"; 
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/Development");

                     break;
                  case 6:
                     LinkArea = "Téléchargez le magasin";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/PC-Games-NetV6");

                     LinkArea = "développeurs";
                     HomepageLink.Links.Add(HomepageLink.Text.IndexOf(LinkArea), LinkArea.Length, "https://www.spielewerk.example/Development");
                     break;
               }
               // The font is shared by the label and the description box. It is disposed only
               // after the modal dialog has closed.
               using (var font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel))
               {
                  HomepageLink.Font = font;
                  dlg.textBoxDescription.Font = font;

                  dlg.Owner = this;
                  dlg.ShowDialog();
                  dlg.Dispose();
               }
               break;
         }
      }
      #endregion

      private void WebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs ea)
      {
         // Opens the LinkData stored with the clicked link through the system shell.
         System.Diagnostics.Process.Start(ea.Link.LinkData as string);
      }
      /// <summary>
      /// 
      /// </summary>
      /// <param name="e"></param>
      public override void BSSensor_Handler(object sender, Windows.Devices.Sensors.AccelerometerReadingChangedEventArgs e)
      {
         try
         {
            // Brackets the update with the base thread synchronization. The end call sits in
            // finally, so it runs even when an exception is logged.
            BGlobals.BPrj.ThreadSynchroStart();

            // The base handler runs first, then Ball_Bewegung reads Beschleunigung.
            base.BSSensor_Handler(sender, e);

            PPMGlobals.Ballbewegung = Ball_Bewegung();
         }
         catch (Exception ex)
         {
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
         }
         finally
         {
            BGlobals.BPrj.ThreadSynchroEnde();
         }
      }

      /// <summary>
      /// 
      /// </summary>
      public BASIS_GLOBALS.PointF3D Ball_Bewegung()
      {
         BASIS_GLOBALS.PointF3D BBw_F;

         // Turns the acceleration into a ball movement, scaling each axis by a quarter of the
         // matching extent. In the NotRotated case, X 0.5 with a width of 400 gives 0.5 * 400 / 4
         // = 50, and Y is negated. The rotated cases swap or negate X and Y to match the screen
         // orientation, while Z is always the negated Z times a quarter of Raumtiefe.Y.
         if (EOrtSensor != null)
         {
            switch (Displayausrichtung)
            {
               case Windows.Devices.Sensors.SimpleOrientation.Rotated180DegreesCounterclockwise:
                  BBw_F.X = -Beschleunigung.X * PPMGlobals.KugelRect.Width / 4.0f;
                  BBw_F.Y = Beschleunigung.Y * PPMGlobals.KugelRect.Height / 4.0f;
                  BBw_F.Z = -Beschleunigung.Z * PPMGlobals.Raumtiefe.Y / 4.0f;
                  break;
               case Windows.Devices.Sensors.SimpleOrientation.Rotated90DegreesCounterclockwise:
                  // At 90 degrees counterclockwise, the screen X comes from the negated sensor Y
                  // and the screen Y from the negated sensor X.
                  BBw_F.X = -Beschleunigung.Y * PPMGlobals.KugelRect.Width / 4.0f;
                  BBw_F.Y = -Beschleunigung.X * PPMGlobals.KugelRect.Height / 4.0f;
                  BBw_F.Z = -Beschleunigung.Z * PPMGlobals.Raumtiefe.Y / 4.0f;
                  break;
               case Windows.Devices.Sensors.SimpleOrientation.Rotated270DegreesCounterclockwise:
                  BBw_F.X = Beschleunigung.Y * PPMGlobals.KugelRect.Width / 4.0f;
                  BBw_F.Y = Beschleunigung.X * PPMGlobals.KugelRect.Height / 4.0f;
                  BBw_F.Z = -Beschleunigung.Z * PPMGlobals.Raumtiefe.Y / 4.0f;
                  break;
               case Windows.Devices.Sensors.SimpleOrientation.NotRotated:
                  BBw_F.X = Beschleunigung.X * PPMGlobals.KugelRect.Width / 4.0f;
                  BBw_F.Y = -Beschleunigung.Y * PPMGlobals.KugelRect.Height / 4.0f;
                  BBw_F.Z = -Beschleunigung.Z * PPMGlobals.Raumtiefe.Y / 4.0f;
                  break;
               default:
                  // Rein Theoretischer Programmteil (BASISPROJEKT sollte solche SensorRotationMatrix ausschliessen )
                  BBw_F.X = Beschleunigung.X * PPMGlobals.KugelRect.Width / 4.0f;
                  BBw_F.Y = -Beschleunigung.Y * PPMGlobals.KugelRect.Height / 4.0f;
                  BBw_F.Z = -Beschleunigung.Z * PPMGlobals.Raumtiefe.Y / 4.0f;
                  break;
            }
         }
         else
         {
            // With no orientation sensor, the NotRotated mapping is used.
            BBw_F.X = Beschleunigung.X * PPMGlobals.KugelRect.Width / 4.0f;
            BBw_F.Y = -Beschleunigung.Y * PPMGlobals.KugelRect.Height / 4.0f;
            BBw_F.Z = -Beschleunigung.Z * PPMGlobals.Raumtiefe.Y / 4.0f;
         }

         return BBw_F;
      }
      #region
      /// <summary>
      /// 
      /// </summary>
      /// <param name="e"></param>
      public override void Lichtsensor_Handler(object sender, Windows.Devices.Sensors.LightSensorReadingChangedEventArgs e)
      {
         
         try
         {
            // Called from another thread, it queues itself on the UI thread without waiting.
            if (InvokeRequired)
            {
               
               LichtsensorDelegate DataDelegate = new LichtsensorDelegate(Lichtsensor_Handler);
               BeginInvoke(DataDelegate, new object[] { sender, e });
               return;
            }
            

            base.Lichtsensor_Handler(sender, e);

            // Changes smaller than 10 are ignored to avoid constant redraws. A stored 100 stays
            // for a reading of 105 but becomes 112 for a reading of 112.8, since the cast
            // truncates.
            if (Math.Abs(PPMGlobals.Umgebungslichtwert - (int)Lichtstaerke) >= 10)
            {
               
               PPMGlobals.Umgebungslichtwert = (int)Lichtstaerke;

               // Flags the new value for the drawing code and refreshes an open dialog's graphics
               // page.
               PPMGlobals.neuer_Umgebungslichtwert = true;

               if (PPMobile_Dialog != null)
               {
                  PPMobile_Dialog.Grafik_Init(true, false);
               }
            }
         }
         catch (Exception ex)
         {
            
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
         }
      }
      #endregion

      /// <summary>
      /// Matches the signature of ErzeugeFormMenues so the method can queue itself through
      /// BeginInvoke.
      /// </summary>
      private delegate void ErzeugeFormMenuesDelegate(ref MainMenu BasisHauptMenue, ref ContextMenu BasisKontextMenue, int User_Language);

      
      private delegate void PPM_delegate();
      /// <summary>
      /// Matches Lichtsensor_Handler so it can be queued on the UI thread.
      /// </summary>
      private delegate void LichtsensorDelegate(object sender, Windows.Devices.Sensors.LightSensorReadingChangedEventArgs ea);


      #endregion Featured-Elemente

   }
}
