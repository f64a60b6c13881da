/*
 * Read-only palette a theme supplies: gradient, link, grid-row, photo-gallery, busy, validation
 * and text colors, per-status row back colors, and the application icon.
 */
using System.Drawing;

namespace Alvilix.MivaLiaClient.ColorThemes
{
    public interface IColorTheme
    {
        Color GradientStartColor { get; }
        Color GradientEndColor { get; }
        Color LinkLabelForeColor { get; }
        Color GradientEndForeColor { get; }
        Color GradientStartForeColor { get; }
        Color GridViewRowSelectionBackColor { get; }
        Color GridViewRowBackColor { get; }
        Color GridViewRowForeColor { get; }
        Color PhotogaleryImageBackground { get; }
        Color PhotogaleryImageBackgroundMouseOver { get; }
        Color PhotogalerySelectedImageBackground { get; }
        Color PhotoImageBackground { get; }
        Color PhotoImageBackgroundMouseOver { get; }
        Color PhotoSelectedImageBackground { get; }
        Color BusyBoxColor { get; }
        Color InvalidColor { get; }
        Color ValidColor { get; }
        Color ErrorTextColor { get; }
        Color CorrectTextColor { get; }

        /// <summary>
        /// Row back colors come in pairs, one for an unselected and one for a selected row, for
        /// each of the New, Exported, SoldOut and Edited row states.
        /// </summary>
        Color NewRowBackColor { get; }
        Color NewSelectedRowBackColor { get; }
        Color ExportedRowBackColor { get; }
        Color ExportedSelectedRowBackColor { get; }
        Color SoldOutRowBackColor { get; }
        Color SoldOutSelectedRowBackColor { get; }
        Color EditedRowBackColor { get; }
        Color EditedSelectedRowBackColor { get; }
        /// <summary>
        /// Only non-color member, so a theme also fixes the icon.
        /// </summary>
        Icon ApplicationIcon { get; }
        
    }
}
