/*
 * Supplies the program's name and every image the code asks for. Each image property calls Blank,
 * which builds a new square bitmap of the given side, so nothing is loaded from a file or a
 * resource stream.
 */
using System.Drawing;

namespace EvvoZa.Properties
{
    /// <summary>
    /// The program's resources, one member for each one the code reads. The pictures are blank
    /// placeholders of the size their names give (16, 24 or 32 pixels).
    /// </summary>
    internal static class Resources
    {
        /// <summary>The program's name, used as a caption.</summary>
        internal static string ProgramName
        {
            // A fixed literal, the same on every read.
            get { return "EvvoZa"; }
        }

        private static Bitmap Blank(int size)
        {
            // new Bitmap(size, size) uses 32-bit ARGB with every pixel zero, which is fully
            // transparent. Every property read calls this again, so two reads return two distinct
            // bitmaps. The caller owns each one and frees its GDI+ memory by disposing it.
            return new Bitmap(size, size);
        }

        /// <summary>
        /// The side comes only from the number passed to Blank, never from the name. Lock, for
        /// instance, has no number in its name and is 32 pixels.
        /// </summary>
        internal static Bitmap Calendar_info_WF_32 => Blank(32);
        internal static Bitmap Lock => Blank(32);
        internal static Bitmap PE5_16 => Blank(16);
        internal static Bitmap Zabezpiczenia_16 => Blank(16);
        internal static Bitmap Zabezpieczenia_32 => Blank(32);
        /// <summary>
        /// This name contains both 16 and 32; the number passed decides, so it is 16 by 16.
        /// </summary>
        internal static Bitmap _16_telbetor__Analiza_32_bit => Blank(16);
        internal static Bitmap addAtTheEnd_32 => Blank(32);
        internal static Bitmap addTitleAfter_16 => Blank(16);
        internal static Bitmap addTitleAtTheEnd_32 => Blank(32);
        internal static Bitmap addTitleBefore_16 => Blank(16);
        internal static Bitmap addTitleBefore_32 => Blank(32);
        internal static Bitmap addToTheSchedule_16 => Blank(16);
        /// <summary>
        /// Each read allocates, so reading one of these inside a paint or refresh loop makes a new
        /// bitmap on every pass.
        /// </summary>
        internal static Bitmap add_16 => Blank(16);
        internal static Bitmap add_32 => Blank(32);
        internal static Bitmap autoFill_16 => Blank(16);
        internal static Bitmap autoNavigation_16 => Blank(16);
        internal static Bitmap autoSymbol_16 => Blank(16);
        internal static Bitmap back_16 => Blank(16);
        /// <summary>
        /// The size still follows the number passed, not the spelling of the name: 16 here, 32 on
        /// the next line.
        /// </summary>
        internal static Bitmap brnShowMainObiectBadania16 => Blank(16);
        internal static Bitmap btnShowMainObiectBadania_orange_32 => Blank(32);
        internal static Bitmap calendarAdd_32 => Blank(32);
        internal static Bitmap calendar_16 => Blank(16);
        internal static Bitmap cancel_16 => Blank(16);
        internal static Bitmap cancel_32 => Blank(32);
        internal static Bitmap circleInfo_16 => Blank(16);
        internal static Bitmap circleInfo_32 => Blank(32);
        internal static Bitmap close_16 => Blank(16);
        internal static Bitmap close_32 => Blank(32);
        internal static Bitmap close_protocol_32 => Blank(32);
        internal static Bitmap copy_16 => Blank(16);
        internal static Bitmap copy_32 => Blank(32);
        internal static Bitmap crop_image_16 => Blank(16);
        internal static Bitmap cut_16 => Blank(16);
        internal static Bitmap cut_32 => Blank(32);
        internal static Bitmap databasePe5_32 => Blank(32);
        internal static Bitmap databasePe6_32 => Blank(32);
        internal static Bitmap default2_16 => Blank(16);
        internal static Bitmap default_load_16 => Blank(16);
        internal static Bitmap default_restore_16 => Blank(16);
        internal static Bitmap default_save_16 => Blank(16);
        internal static Bitmap definitions_32 => Blank(32);
        internal static Bitmap delete_16 => Blank(16);
        internal static Bitmap delete_32 => Blank(32);
        internal static Bitmap down_16 => Blank(16);
        internal static Bitmap down_32 => Blank(32);
        internal static Bitmap edit_16 => Blank(16);
        internal static Bitmap edit_32 => Blank(32);
        /// <summary>
        /// Only electric_circuit_24 and find_24 use the middle size, 24.
        /// </summary>
        internal static Bitmap electric_circuit_24 => Blank(24);
        internal static Bitmap electric_circuit_32 => Blank(32);
        internal static Bitmap exit_32 => Blank(32);
        internal static Bitmap exportToFile_32 => Blank(32);
        internal static Bitmap find_16 => Blank(16);
        internal static Bitmap find_24 => Blank(24);
        internal static Bitmap gallery_32 => Blank(32);
        internal static Bitmap help_32 => Blank(32);
        internal static Bitmap import_32 => Blank(32);
        internal static Bitmap infoOdanych16 => Blank(16);
        internal static Bitmap infoOdanych32 => Blank(32);
        internal static Bitmap invoice_32 => Blank(32);
        internal static Bitmap learing_16 => Blank(16);
        internal static Bitmap learning_32 => Blank(32);
        internal static Bitmap left_16 => Blank(16);
        internal static Bitmap legalActs_16 => Blank(16);
        internal static Bitmap legalActs_32 => Blank(32);
        internal static Bitmap load_default_32 => Blank(32);
        internal static Bitmap maps_32 => Blank(32);
        internal static Bitmap measurementControls_32 => Blank(32);
        internal static Bitmap measurementTechnician_32 => Blank(32);
        internal static Bitmap meter_32 => Blank(32);
        internal static Bitmap meters_32 => Blank(32);
        internal static Bitmap new_16 => Blank(16);
        internal static Bitmap new_32 => Blank(32);
        internal static Bitmap ok3_32 => Blank(32);
        internal static Bitmap ok_16 => Blank(16);
        internal static Bitmap ok_32 => Blank(32);
        internal static Bitmap opcjeTabeli16 => Blank(16);
        internal static Bitmap opcjeTabeli32 => Blank(32);
        internal static Bitmap open_32 => Blank(32);
        internal static Bitmap options_16 => Blank(16);
        internal static Bitmap pasteEnd_32 => Blank(32);
        internal static Bitmap pasteInto_32 => Blank(32);
        internal static Bitmap paste_orange_16 => Blank(16);
        internal static Bitmap paste_orange_32 => Blank(32);
        internal static Bitmap pdf_icon_32 => Blank(32);
        internal static Bitmap pe5_32 => Blank(32);
        internal static Bitmap pe6_16 => Blank(16);
        internal static Bitmap pe6_32 => Blank(32);
        internal static Bitmap people16 => Blank(16);
        internal static Bitmap people32 => Blank(32);
        internal static Bitmap powielNaKoncu_16 => Blank(16);
        internal static Bitmap powielWielokrotnieNaKoncu_16 => Blank(16);
        internal static Bitmap powielWielokrotnie_16 => Blank(16);
        internal static Bitmap powiel_16 => Blank(16);
        internal static Bitmap print_16 => Blank(16);
        internal static Bitmap print_32 => Blank(32);
        internal static Bitmap print_structure_16 => Blank(16);
        internal static Bitmap print_structure_32 => Blank(32);
        /// <summary>
        /// punkty_pomiarowe1 and red_marker_small have no size in their names and are 32 pixels.
        /// </summary>
        internal static Bitmap punkty_pomiarowe1 => Blank(32);
        internal static Bitmap red_marker_small => Blank(32);
        internal static Bitmap register_32 => Blank(32);
        internal static Bitmap remark1_16 => Blank(16);
        internal static Bitmap remark1_32 => Blank(32);
        internal static Bitmap right_16 => Blank(16);
        internal static Bitmap saveAs_16 => Blank(16);
        internal static Bitmap saveAs_32 => Blank(32);
        internal static Bitmap save_16 => Blank(16);
        internal static Bitmap save_32 => Blank(32);
        internal static Bitmap schedule_32 => Blank(32);
        internal static Bitmap schematic_32 => Blank(32);
        internal static Bitmap send_structure_16 => Blank(16);
        internal static Bitmap send_structure_32 => Blank(32);
        internal static Bitmap settings_32 => Blank(32);
        internal static Bitmap showTableNavBar_32 => Blank(32);
        internal static Bitmap stats_32 => Blank(32);
        internal static Bitmap statystyki_orange_32 => Blank(32);
        internal static Bitmap undo_16 => Blank(16);
        internal static Bitmap undo_32 => Blank(32);
        internal static Bitmap up_16 => Blank(16);
        internal static Bitmap up_32 => Blank(32);
        internal static Bitmap update_32 => Blank(32);
        internal static Bitmap upload_default_32 => Blank(32);
        internal static Bitmap wstawPonizej_32 => Blank(32);
        internal static Bitmap wstawPowyzej_32 => Blank(32);
        internal static Bitmap zoomAdjust_32 => Blank(32);
        internal static Bitmap zoomIn_16 => Blank(16);
        internal static Bitmap zoomIn_32 => Blank(32);
        internal static Bitmap zoomOut32 => Blank(32);
        /// <summary>
        /// Like every member here, it is static and read-only. Adding an image means adding another
        /// property that calls Blank with its side.
        /// </summary>
        internal static Bitmap zoomOut_16 => Blank(16);
    }
}
