/*
 * Holds the menu captions and help texts of four menus in six languages, as static
 * three-dimensional string tables indexed by language, item slot and text kind. The constructor is
 * the only code here that fills them. It assigns each cell directly, so before the first instance
 * is built, cells this class has not filled read null, and each new instance writes the same
 * strings again. Item slots come from per-menu enums cast to int, or from literal numbers for the
 * separator and exit entries. The text kind comes from PPM_TEXTE or the literals 0 and 1. The
 * integer constants name positions in the program menu and the context menu, not slots in these
 * tables.
 */
using System;

namespace PPM
{

    /// <summary>
    /// With CLSCompliant(true) the compiler checks that the public members, here string arrays and
    /// int constants, use only CLS-compliant types; the check applies only when the assembly itself
    /// is marked CLS-compliant.
    /// </summary>
    [CLSCompliant(true)]
    public class PPM_MENUE_TEXTE

    {
        /// <summary>
        /// All four tables share one layout: the first index is the language, the second the item
        /// slot, the third the text kind. Short texts are captions with an ampersand before the
        /// access-key letter, and long texts are one-sentence descriptions of the item. The fields
        /// are public, static and not readonly, so every instance and every caller reads, and can
        /// change, the same cells. The constructor's enum casts and literal slots must stay below
        /// the sizes set here, or its writes throw IndexOutOfRangeException.
        /// </summary>
        public static string[,,] KontextMenueTexte = new string[6, 6, 2];
        // 6 Sprachen, 6 Menuepunkte, 2 allgemeine und kontextbezogene Texte
        public static string[,,] PPMMenueTexte = new string[6, 7, 2];
        // 6 Sprachen, 7 Menuepunkte, 2 allgemeine und kontextbezogene Texte
        public static string[,,] RaumgrafikMenueTexte = new string[6, 5, 2];
        // 6 Sprachen, 5 Menuepunkte, 2 allgemeine und kontextbezogene Texte  
        public static string[,,] RaumpositionMenueTexte = new string[6, 5, 2];
        //  6 Sprachen, 5 Menuepunkte, 2 allgemeine und kontextbezogene Texte

        // Indizes im Programmmenue (0, 1: Basisprojekt; 7 Trennlinie)
        public const int Showablauf = 2, Raumrotation = 3, Raumgrafik = 4, Dialogbox = 5, Raumposition = 6, Ende = 8;
        // Indizes im Kontextmenue (0, 1 und die ausgeblendeten 2, 3: Basisprojekt)
        public const int K_Dateisuche = 2, K_Prozdaten_Connect = 3, K_Showablauf = 4, K_Raumrotation = 5, K_Raumgrafik = 6, K_Dialogbox = 7, K_Raumposition = 8;


        /// <summary>
        /// Fills all four tables in one pass: each language block writes the caption and the
        /// description of every item, with the separator and exit entries written through literal
        /// slot numbers. Because the tables are static, constructing any instance refreshes them
        /// for every reader, and a later construction overwrites, with the literals below, any cell
        /// a caller changed in between. None of the integer constants above takes part here; they
        /// give menu positions, for example Showablauf is entry 2 of the program menu and
        /// K_Showablauf entry 4 of the context menu.
        /// </summary>
        public PPM_MENUE_TEXTE()
        { // German
            // The item slot is taken from the PPM_CONTEXT_MENU value, not from the order of the
            // statements, so the writes inside a language block can be reordered freely; only the
            // enum values decide which cell is filled. Slot 5 is taken by the literal separator
            // write at the end of each block, so none of the five named items may share that slot,
            // or the separator would replace its caption.
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Showablauf";
            // Callers choose between caption and description through the third index, so an item
            // shows a description only if its Long cell was written as well as its Short cell.
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Eine Auswahl startet den Showablauf. Hierdurch wird die Zuhörer- zur Zuschauerposition";
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Raumrotation";
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "startet die Raumrotation um die z-Achse";
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "&Raumgrafik";
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "zeigt die Auswahl der Hintergrundgrafik";
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "&Ihre Position";
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "ermöglicht die Auswahl Ihrer Raumposition";
            // The trailing ellipsis in the dialog caption follows the menu convention for an item
            // that opens a further window, as its description says; the ellipsis is part of the
            // stored string, so every language block carries its own.
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Dialog...";
            KontextMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "öffnet das Dialogfenster der Anwendung";
            // Only the caption cell of slot 5 is written, with a single dash. The description cell
            // of that slot is never assigned and stays null in every language, so code that shows
            // the long text of each slot has to expect null here.
            KontextMenueTexte[(int)PPM_LANGUAGE.German, 5, 0] = "-";

            // English
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Show course";
            // The English block repeats the German pattern cell for cell: the same five enum slots
            // with caption and description, then the separator. A block that left out an item
            // would leave both of its cells null for that language only, and this class has no
            // fallback to another language.
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "A selection starts the show course. Hereby changes the listener- to the spectator position.";
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Space rotation";
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "starts the space rotation around the z-axis";
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "&Room graphic";
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "shows the selection of the background graphic";
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "&Your position";
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "makes possible the selection of your room position";
            // German and English share the caption '&Dialog...', but each writes it into its own
            // cell, so changing one language's caption never affects the other.
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Dialog...";
            KontextMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "opens the dialog window of the application";
            KontextMenueTexte[(int)PPM_LANGUAGE.English, 5, 0] = "-";

            // Spanish
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Espectáculo curso";
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Una selección empieza el mostrar curso. Por la presente los cambios el oyente- al espectador posición.";
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Rotación del espacio";
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "comienza la rotación del espacio alrededor del eje z.";
            // 'Espacio &gráfico' puts the ampersand before the second word, so the marked key
            // letter is g rather than the first letter of the caption; the marker can stand before
            // any character.
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "Espacio &gráfico";
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "muestras la selección del gráfico del fondo";
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "&Su posición";
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "las hechuras posible la selección de su espazio posición";
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Diálogo...";
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "abre el diálogo ventana de la aplicación";
            KontextMenueTexte[(int)PPM_LANGUAGE.Spanish, 5, 0] = "-";

            // Portugese
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Espetáculo curso";
            // The Portuguese block has the same structure as the Spanish one, but its strings are
            // independent literals, so a change in one block does not carry over to the other.
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Uma seleção começa o espetáculo curso. Por este meio mudanças o ouvinte- para o espectador posição.";
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Rotação espaço";
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "inicia a rotação do espaço ao redor do eixo z";
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "Espaço &gráfico";
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "visões a seleção do gráfico de fundo";
            // 'S&ua posição' marks u, the second letter, as the key letter.
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "S&ua posição";
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "torna possível a seleção de seu espaco posição";
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Diálogo...";
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "abre o diálogo janela da aplicação";
            KontextMenueTexte[(int)PPM_LANGUAGE.Portugese, 5, 0] = "-";

            // Italian
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Show corso";
            // The Italian long texts contain apostrophes inside ordinary double-quoted C#
            // literals; these need no escaping, since only double quotes and backslashes are
            // special in a regular string literal.
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Una selezione avvia la show corso. Col presente i cambi l'ascoltatore- alla spettatore posizione.";
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Rotazione spazio";
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "inizia la rotazione dello spazio attorno all'asse z";
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "Spazio &grafico";
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "viste la selezione dello sfondo grafico";
            // 'Sua &posizione' marks p, the first letter of the second word, as the Spanish and
            // Portuguese graphic captions do with g.
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "Sua &posizione";
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "consentite la scelta della Sua posizione di spazio";
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Dialogo...";
            // This dialog description is written with a hyphen in 'dialogo-finestra'. The
            // program-menu copy is a separate literal written without it, so the two menus show
            // slightly different texts.
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "apre la dialogo-finestra della applicazione";
            KontextMenueTexte[(int)PPM_LANGUAGE.Italian, 5, 0] = "-";

            // French
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Spectacle cours";
            // The French strings contain accented letters such as é and è as ordinary string
            // characters; no escape sequences are needed for them.
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Une sélection commence le spectacle cours. Par ceci changements l'auditeur- à la spectateur place.";
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Rotation d'espace";
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "commence la rotation spatiale autour de l'axe z";
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "&Espace graphique";
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "montrez le choix de graphique d'arrière-plan";
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "&Votre position";
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "facilitez le choix de votre position d'espace";
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Dialogue...";
            KontextMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "ouvrez la fenêtre de dialogue de l'application";
            // This is the last write to KontextMenueTexte. Each of the six language blocks made
            // eleven writes, ten for the five items and one for the separator, so 66 of the 72
            // cells are set and the six separator descriptions remain null.
            KontextMenueTexte[(int)PPM_LANGUAGE.French, 5, 0] = "-";


            /********************** PPM Menüs*/

            // German
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Showablauf";
            // PPMMenueTexte reuses PPM_CONTEXT_MENU for its item slots, so the five shared items
            // and the separator occupy the same slots as in KontextMenueTexte, and only slot 6 is
            // added. The strings are written again as separate literals rather than copied from
            // the context table, so a text edited in one table stays unchanged in the other.
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Eine Auswahl startet den Showablauf. Hierdurch wird die Zuhörer- zur Zuschauerposition";
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Raumrotation";
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "startet die Raumrotation um die z-Achse";
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "&Raumgrafik";
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "zeigt die Auswahl der Hintergrundgrafik";
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "&Ihre Position";
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "ermöglicht die Auswahl Ihrer Raumposition";
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Dialog...";
            PPMMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "öffnet das Dialogfenster der Anwendung";
            // Slot 5 holds the separator and slot 6 the exit entry. Both sit two places lower than
            // the program-menu positions declared above: separator slot 5 plus 2 gives position 7,
            // the separator line the index comment names, and exit slot 6 plus 2 gives Ende, which
            // is 8.
            PPMMenueTexte[(int)PPM_LANGUAGE.German, 5, 0] = "-";
            PPMMenueTexte[(int)PPM_LANGUAGE.German, 6, 0] = "&Beenden !";
            // Both cells of the exit slot are written through the literals 0 and 1, with the
            // caption at 0 and the description at 1, so neither cell stays null, unlike the
            // separator's description.
            PPMMenueTexte[(int)PPM_LANGUAGE.German, 6, 1] = "beendet die Anwendung";

            // english
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Show course";
            // The English show description here writes 'show-course' with a hyphen, while the
            // context table's English copy writes 'show course'; the two tables are filled from
            // separate literals and can differ.
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "A selection starts the show-course. Hereby changes the listener- to the spectator position.";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Space rotation";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "starts the space rotation around the z-axis";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "&Room graphic";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "shows the selection of the background graphic";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "&Your position";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "makes possible the selection of your room position";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Dialog...";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "opens the dialog window of the application";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, 5, 0] = "-";
            // '&Close !' is the English exit caption, with C as the key letter and a space before
            // the exclamation mark, in the same form as the German '&Beenden !'.
            PPMMenueTexte[(int)PPM_LANGUAGE.English, 6, 0] = "&Close !";
            PPMMenueTexte[(int)PPM_LANGUAGE.English, 6, 1] = "finishes the application";

            // Spanish
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Espectáculo curso";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Una selección empieza el mostrar curso. Por la presente los cambios el oyente- al espectador posición.";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Rotación del espacio";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "comienza la rotación del espacio alrededor del eje z.";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "Espacio &gráfico";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "muestras la selección del gráfico del fondo";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "&Su posición";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "las hechuras posible la selección de su espazio posición";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Diálogo...";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "abre el diálogo ventana de la aplicación";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, 5, 0] = "-";
            // '¡&Cerrar !' begins with the inverted exclamation mark, so the ampersand stands on
            // the second character and marks C as the key letter; the leading mark is part of the
            // displayed caption.
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, 6, 0] = "¡&Cerrar !";
            PPMMenueTexte[(int)PPM_LANGUAGE.Spanish, 6, 1] = "acabados la aplicación";


            // Portugese
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Espetáculo curso";
            // The Portuguese show description in this table has a space in 'ouvinte - para', while
            // the context table's copy reads 'ouvinte- para'; each table keeps its own literal.
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Uma seleção começa o espetáculo curso. Por este meio mudanças o ouvinte - para o espectador posição.";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Rotação espaço";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "inicia a rotação do espaço ao redor do eixo z";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "Espaço &gráfico";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "visões a seleção do gráfico de fundo";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "S&ua posição";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "torna possível a seleção de seu espaco posição";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Diálogo...";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "abre o diálogo janela da aplicação";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, 5, 0] = "-";
            // The Portuguese exit caption '&Fim !' and its description fill slot 6 through literal
            // indices, as in every other language block of this table.
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, 6, 0] = "&Fim !";
            PPMMenueTexte[(int)PPM_LANGUAGE.Portugese, 6, 1] = "fim a aplicação";

            // Italian
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Show corso";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Una selezione avvia la show corso. Col presente i cambi l'ascoltatore- alla spettatore posizione.";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Rotazione spazio";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "inizia la rotazione dello spazio attorno all'asse z";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "Spazio &grafico";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "viste la selezione dello sfondo grafico";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "Sua &posizione";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "consentite la scelta della Sua posizione di spazio";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Dialogo...";
            // This Italian dialog description writes 'dialogo finestra' without the hyphen used in
            // the context table's copy.
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "apre la dialogo finestra della applicazione";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, 5, 0] = "-";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, 6, 0] = "&Fine !";
            PPMMenueTexte[(int)PPM_LANGUAGE.Italian, 6, 1] = "finite la applicazione";

            // French
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Short] = "&Spectacle cours";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sAblauf, (int)PPM_TEXTE.Long] = "Une sélection commence le spectacle cours. Par ceci changements l'auditeur- à la spectateur place.";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Short] = "&Rotation d'espace";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sRotation, (int)PPM_TEXTE.Long] = "commence la rotation spatiale autour de l'axe z";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Short] = "&Espace graphique";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sRaumgrafik, (int)PPM_TEXTE.Long] = "montrez le choix de graphique d'arrière-plan";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Short] = "&Votre position";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sPosition, (int)PPM_TEXTE.Long] = "facilitez le choix de votre position d'espace";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Short] = "&Dialogue...";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_CONTEXT_MENU.sDialog, (int)PPM_TEXTE.Long] = "ouvrez la fenêtre de dialogue de l'application";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, 5, 0] = "-";
            // The French exit caption and description are the last writes to PPMMenueTexte. Each
            // language block made thirteen writes: ten for the shared items, one for the separator
            // and two for the exit. So 78 of the 84 cells are set, and only the separator
            // descriptions stay null.
            PPMMenueTexte[(int)PPM_LANGUAGE.French, 6, 0] = "&Fin !";
            PPMMenueTexte[(int)PPM_LANGUAGE.French, 6, 1] = "finissez l'application";


            // Raumgrafik Menü
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Short] = "&Pinsel";
            // RaumgrafikMenueTexte takes its item slot from PPM_RAUM_MENU and has exactly five
            // slots for the five items written per language, with no separator and no literal
            // slot. Every cell is filled only if the five enum values are distinct and between 0
            // and 4. A value of 5 or more throws IndexOutOfRangeException when the constructor
            // runs, and two equal values let the later write replace the earlier one.
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Long] = "zeichnet die Raumgrafik mit Pinselmustern";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Short] = "&Muster";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Long] = "zeigt Muster auf gewechselte Wandfarben";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Short] = "&Farben";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Long] = "zeichnet eine Raumgrafik mit neuen Wandfarben";
            // The German transparent caption starts with a lower-case letter, '&durchsichtig'.
            // Captions are stored exactly as they will be shown, and this class applies no case
            // conversion.
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Short] = "&durchsichtig";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Long] = "die Raumgrafik ist der durchsichtige Hintergrund";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Short] = "&Linien";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Long] = "zeigt eine farbige Raumgrafik mit Linienmuster";

            // English
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Short] = "&Brush";
            // With distinct enum values, the ten writes of each language block land in ten
            // distinct cells, so unlike the two menu tables this table keeps no cell null.
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Long] = "draws the room graphic with brush patterns";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Short] = "&Patterns";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Long] = "shows patterns on changed wall colors";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Short] = "&colors";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Long] = "draws a room graphic with new wall colors";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Short] = "&transparent";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Long] = "the room graphic is the transparent background";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Short] = "&Lines";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Long] = "shows a colored room grafic with line pattern";

            // Spanish

            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Short] = "&Cepillo";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Long] = "dibuja el gráfico habitación con motivos de pincel";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Short] = "&Patrones";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Long] = "muestra patrones en colores de pared cambiados";
            // 'c&olores' marks o, the second character, as the key letter rather than the leading
            // c.
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Short] = "c&olores";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Long] = "dibuja un espacio gráfico con los colores cambiados";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Short] = "&transparente";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Long] = "el gráfico de la sala es el fondo transparente";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Short] = "&líneas";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Long] = "muestra un gráfico de habitación de color con patrón de líneas";


            // Portuguase

            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Short] = "&Escova";
            // Each Portuguese caption in this table has the ampersand at its start, so each key
            // letter is the first letter of the caption.
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Long] = "desenha o espaço gráfico com padrões escova";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Short] = "&Padrão";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Long] = "mostra padrões em cores de parede modificadas";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Short] = "&cores";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Long] = "desenha um espaço gráfico com cores mudadas";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Short] = "&transparente";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Long] = "o gráfico da sala é o plano de fundo transparente";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Short] = "&linhas";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Long] = "mostra um gráfico de sala colorida com padrão de linha";

            // italian

            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Short] = "&Spazzola";
            // None of the texts in any table contains format placeholders such as {0}, so callers
            // can show a cell as it is, without string formatting.
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Long] = "disegnate la grafica di spazio con pattern pennello";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Short] = "&Designi";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Long] = "mostra i modelli sui colori delle pareti modificati";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Short] = "&Colori";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Long] = "disegnate una grafica di spazio con colori cambiati";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Short] = "&trasparente";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Long] = "la grafica di spacio è lo sfondo trasparente";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Short] = "&linee";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Long] = "mostra una grafica della stanza colorata con motivo a linee";


            // French

            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Short] = "&Brosse";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Brush, (int)PPM_TEXTE.Long] = "dessinez un art graphique d'espace avec modèles de brosse";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Short] = "&Motifs";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Patterns, (int)PPM_TEXTE.Long] = "montre des motifs sur les couleurs de mur changées";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Short] = "&couleurs";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Colors, (int)PPM_TEXTE.Long] = "dessinez un art graphique d'espace avec les couleurs changées";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Short] = "&transparent";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Transparent, (int)PPM_TEXTE.Long] = "le graphique de d'espace est le fond transparent";
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Short] = "&lignes";
            // With this write all 60 cells of RaumgrafikMenueTexte, six languages times five items
            // times two text kinds, hold a string.
            RaumgrafikMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_RAUM_MENU.Lines, (int)PPM_TEXTE.Long] = "affiche un graphique de pièce coloré avec un motif de lignes";



            // Raumposition Menü

            // German
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Short] = "&Bildschirm";
            // RaumpositionMenueTexte takes its slot from PPM_POSITION_MENU and, like the graphic
            // table, has five slots for five items per language. Every enum value used here must
            // therefore be below 5, and the values must be distinct for every cell to be filled.
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Long] = "Sie befinden sich vor dem Bildschirm";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Short] = "&Raummitte";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Long] = "Sie befinden sich mitten im Raum";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Short] = "&Fahrstuhl";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Long] = "Sie bewegen sich im Raum von oben nach unten und wieder zurück";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Short] = "&erster Ball";
            // Descriptions in this table are full sentences addressed to the user, each stating
            // where the viewpoint is once the item is chosen.
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Long] = "Sie befinden sich an der Position des ersten erzeugten Balls";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Short] = "&Raumecke";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.German, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Long] = "Sie befinden sich an einer vorderen Ecke des Raums";

            // English
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Short] = "&Screen";
            // Each English caption in this table marks its first letter, for example S in
            // '&Screen' and E in '&Elevator'.
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Long] = "You are before the screen";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Short] = "&Middle of the room";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Long] = "You are in the middle of the room";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Short] = "&Elevator";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Long] = "You move in the room from above downward and back again";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Short] = "&First Ball";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Long] = "You are at the position of the first generated ball";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Short] = "&Room corner";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.English, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Long] = "You are at a front corner of the room";

            // Spanish
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Short] = "&Pantalla";
            // '&Pantalla' marks P, and within this block '&Espacio medio' and '&Esquina de la
            // espacio' both mark E. The class stores the captions as written and leaves the
            // handling of a shared key letter to the menu that shows them.
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Long] = "Usted está antes de la pantella";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Short] = "&Espacio medio";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Long] = "Usted está en el medio del espacio";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Short] = "&Ascensor";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Long] = "Usted mueve en el espacio de anterior descendente y atrás de nuevo";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Short] = "&Primero la pelota";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Long] = "Usted está en la posición del primer pelota generado";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Short] = "&Esquina de la espacio";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Spanish, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Long] = "Estás en una esquina delantera de la espacio";


            // Portuguese
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Short] = "&Tela";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Long] = "Você está antes da tela";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Short] = "&Meio do espaço";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Long] = "Você está no meio do quarto";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Short] = "&Elevador";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Long] = "Você move no quarto de acima descendente e atrás novamente";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Short] = "&Primeiro bola";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Long] = "Você está à posição do primeiro bola gerado";
            // 'Es&quina do espaço' places the ampersand third and marks q, while the other
            // Portuguese captions in this block mark their first letter.
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Short] = "Es&quina do espaço";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Portugese, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Long] = "Você está em um canto da frente da sala";

            //italian
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Short] = "&Schermo";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Long] = "Si trova davanti al schermo";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Short] = "&Medio della spazio";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Long] = "Si trova in mezzo allo spazio";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Short] = "&Ascensore";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Long] = "Lei si muove nella stanza da su discendente ed indietro di nuovo";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Short] = "&Prima palla";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Long] = "Lei è alla posizione della prima palla generata";
            // 'An&golo della spacio' marks g, the third character, as the key letter.
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Short] = "An&golo della spacio";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.Italian, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Long] = "Sei in un angolo frontale della spazio";


            //France
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Short] = "&Ècran";
            // '&Ècran' marks È, so a key letter may be an accented capital.
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Bildschirm, (int)PPM_TEXTE.Long] = "Vous êtes avant l'écran";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Short] = "&Milieu de la espace";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Raummitte, (int)PPM_TEXTE.Long] = "Vous trouvez au milieu de la espace";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Short] = "&Ascenseur";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Fahrstuhl, (int)PPM_TEXTE.Long] = "Vous déplacez dans la pièce d'au-dessus descendant et en arrière encore";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Short] = "&Premier la balle";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Ball, (int)PPM_TEXTE.Long] = "Vous vous trouvez à la position de la première balle produite";
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Short] = "&Coin de la espace";
            // This is the last write of the constructor. After it returns, every cell written
            // above holds its string, and only the separator descriptions of the two menu tables
            // remain null.
            RaumpositionMenueTexte[(int)PPM_LANGUAGE.French, (int)PPM_POSITION_MENU.Raumecke, (int)PPM_TEXTE.Long] = "Vous êtes dans un coin avant de la pièce";
        }
    }
}
