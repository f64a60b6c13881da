/*
 * Applies one process-wide color scheme to Windows Forms controls. The static ColorTheme class
 * picks ThemeECPersonal or ThemeECProffesional the first time Theme is read, according to
 * Program.IsMivaLiaPersonal, and keeps that instance. Each Set method then reads colors or the
 * icon from it and writes them onto the control it is given. The two theme classes return the same
 * values except for the gradient end color, the colors that reuse it, and the application icon.
 * The row, photo and validation colors are exposed only through Theme, since no Set method here
 * applies them.
 */
using System;
using Alvilix.Controls;
using System.Drawing;
using System.Windows.Forms;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient.ColorThemes
{
  /// <summary>
  /// The only state is the cached theme, and each method changes the control it receives and
  /// returns nothing.
  /// </summary>
  public static class ColorTheme
  {
    //
    // IColorTheme
    //
    private static IColorTheme mTheme;


    /// <summary>
    /// Gives the panel the theme's normal direction, start color first, as opposed to the reversed
    /// overload below.
    /// </summary>
    public static void SetGradientPanel(GradientPanel aGradientPanel)
    {
      //
      // Establim el color dels GradientPanels quan no es rota
      //
      aGradientPanel.GradientStartColor = Theme.GradientStartColor; // Color.White
      aGradientPanel.GradientEndColor = Theme.GradientEndColor;
    }

    /// <summary>
    /// Swaps the two theme colors, so the panel runs from the end color (SteelBlue in the
    /// professional theme) to the start color (white in both themes).
    /// </summary>
    public static void SetGradientPanel(GradientPanel aGradientPanel, Boolean aChangeStartToEndColor)
    {
      //
      // Establim els colors invertits (GradientStartColor per el GradientEndColor i viceversa)  
      //
      aGradientPanel.GradientStartColor = Theme.GradientEndColor;
      aGradientPanel.GradientEndColor = Theme.GradientStartColor;
    }

    /// <summary>
    /// Both link properties take the gradient end color, so a visited link looks the same as an
    /// unvisited one.
    /// </summary>
    public static void SetLinkLabelForeColor(LinkLabel aLinkLabel)
    {
      //Con las linkLabels, hay que asignar el color en dos propiedades:
      //1. LinkColor
      //2. VisitedLinkColor
      aLinkLabel.LinkColor = aLinkLabel.VisitedLinkColor = Theme.LinkLabelForeColor;
    }

    /// <summary>
    /// Theme.GradientStartForeColor resolves to the gradient end color in both themes, so this text
    /// contrasts with the white start side of a panel.
    /// </summary>
    public static void SetGradientPanelStartLabelForeColor(Label aLabel)
    {
      //se usará en el labelTitle
      aLabel.ForeColor = Theme.GradientStartForeColor;
    }

    /// <summary>
    /// Resolves to the gradient start color, which is white in both themes, so the text stands out
    /// against the colored end of a panel.
    /// </summary>
    public static void SetGradientPanelEndLabelForeColor(Label aLabel)
    {
      //Se usará en todos los labels, excepto en el labelTitle, de los Gradient
      aLabel.ForeColor = Theme.GradientEndForeColor;
    }

    public static void SetControlBackColor(Control aControl)
    {
      // Uses the gradient end color, matching the colored side of the gradient panels.
      aControl.BackColor = Theme.GradientEndColor;
    }

    public static void SetGridViewColumnHeaderDefaultCellStyle(DataGridView aGridView)
    {
      // 
      // Assignem el color rques'utilitzen per el títol de les columnes (ColumnHeader) del DataGridView
      //
      DataGridViewCellStyle dataGridViewCellHeaderStyle = new DataGridViewCellStyle(aGridView.ColumnHeadersDefaultCellStyle);
      // The style is a copy of the grid's current header style, so its font, alignment and other
      // settings stay; only the four colors set here change before the copy is assigned back.
      dataGridViewCellHeaderStyle.BackColor = Theme.GradientEndColor;
      // Headers invert the panel scheme, with a colored background and white text.
      dataGridViewCellHeaderStyle.ForeColor = Theme.GradientStartColor;
      // Header text keeps the same color when selected, so only the background changes on
      // selection.
      dataGridViewCellHeaderStyle.SelectionForeColor = dataGridViewCellHeaderStyle.ForeColor;
      dataGridViewCellHeaderStyle.SelectionBackColor = Theme.GridViewRowSelectionBackColor;
      aGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellHeaderStyle;
    }

    public static void SetGridViewRowDefaultCellStyle(DataGridView aGridView)
    {
      //
      // Assignem el color del text que utilitza per les files del DataGridView
      //
      DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle(aGridView.RowsDefaultCellStyle);
      // As with the header, starting from a copy of the current row style keeps everything except
      // these colors.
      dataGridViewCellStyle.BackColor = Theme.GridViewRowBackColor;
      dataGridViewCellStyle.ForeColor = Theme.GridViewRowForeColor;
      // Reads the header's current fore color. If SetGridViewColumnHeaderDefaultCellStyle ran
      // first, selected row text is the theme's start color (white). In the other order, it takes
      // whatever header color the grid already had.
      dataGridViewCellStyle.SelectionForeColor = aGridView.ColumnHeadersDefaultCellStyle.ForeColor;
      // Rows and headers share MidnightBlue as the selection background in both themes.
      dataGridViewCellStyle.SelectionBackColor = Theme.GridViewRowSelectionBackColor;
      aGridView.RowsDefaultCellStyle = dataGridViewCellStyle;
    }

    public static void SetFormIcon(Form aForm) 
    {
      // A form whose Icon is null keeps no icon; only forms that already carry one get the theme's
      // icon.
      if (aForm.Icon != null)
      {
        aForm.Icon = Theme.ApplicationIcon;
      }
    }

    public static IColorTheme Theme
    {
      get 
      {
        // The theme is built once, on first use, and then kept for the life of the process, so
        // Program.IsMivaLiaPersonal must already hold its final value before any Set method or
        // Theme is first read. The check is not locked, so two threads reading Theme for the first
        // time at once can each create an instance.
        if (mTheme == null)
        {
          if(Program.IsMivaLiaPersonal)
            mTheme = new ThemeECPersonal();
          else
            mTheme = new ThemeECProffesional();
        }

        return mTheme;
      }
    }
  }
  /// <summary>
  /// Color set used when Program.IsMivaLiaPersonal is true. Every property returns a fixed color or
  /// another property of this class, so repeated reads give the same value.
  /// </summary>
  public class ThemeECPersonal : IColorTheme
  {
    #region Constants
    /// <summary>
    /// Holds no state; every value comes from the property getters.
    /// </summary>
    public ThemeECPersonal()
    {}

    #region IColorTheme Members

    public Color GradientEndColor
    {
      get
      {
        // Base shade for this theme. LinkLabelForeColor, GradientStartForeColor and
        // PhotoImageBackground return this property, so changing it changes them too.
        return Color.FromArgb(137, 165, 175);
      }
    }

    public Color GradientStartColor
    {
      get
      {
        return Color.White;
      }
    }

    public Color LinkLabelForeColor
    {
      get
      {
        return GradientEndColor;
      }
    }

    public Color GradientEndForeColor
    {
      get
      {
        // Text on the colored end uses the start color, which is white here.
        return GradientStartColor;
      }
    }

    public Color GradientStartForeColor
    {
      get
      {
        return GradientEndColor;
      }
    }

    public Color GridViewRowSelectionBackColor
    {
      get
      {
        // Used as the selected background for both header and row cells by the two grid methods in
        // ColorTheme.
        return Color.MidnightBlue;
      }
    }

    public Color GridViewRowBackColor
    {
      get
      {
        return Color.WhiteSmoke;
      }
    }

    public Color GridViewRowForeColor
    {
      get
      {
        return Color.Black;
      }
    }

    public Color PhotogaleryImageBackground
    {
      get
      {
        return Color.White;
      }
    }

    public Color PhotogaleryImageBackgroundMouseOver
    {
      get
      {
        return Color.Yellow;
      }
    }

    public Color PhotogalerySelectedImageBackground
    {
      get
      {
        return Color.Red;
      }
    }

    public Color PhotoImageBackground 
    {
      get
      {
        // Reads GradientEndColor, whereas the professional theme repeats its end color as a
        // literal.
        return this.GradientEndColor;
      }
    }

    public Color PhotoImageBackgroundMouseOver
    {
      get
      {
        return Color.Yellow;
      }
    }

    public Color PhotoSelectedImageBackground
    {
      get
      {
        return Color.Red;
      }
    }
    #region Image Info 
    public Color BusyBoxColor
    {
      get
      {
        return Color.Black;
      }
    }

    public Color InvalidColor
    {
      get
      {
        return Color.Red;
      }
    }

    public Color ValidColor
    {
      get
      {
        return Color.LightSkyBlue;
      }
    }

    public Color ErrorTextColor
    {
      get
      {
        return Color.Red;
      }
    }

    public Color CorrectTextColor
    {
      get
      {
        return Color.Green;
      }
    }
    #endregion
    #region MivaLiaForm

    public Color NewRowBackColor
    {
      get
      {
        return Color.LightGreen;
      }
    }

    public Color NewSelectedRowBackColor
    {
      get
      {
        return Color.SkyBlue;
      }
    }

    public Color ExportedRowBackColor
    {
      get
      {
        return Color.LightGray;
      }
    }

    public Color ExportedSelectedRowBackColor
    {
      get
      {
        // Exported rows keep the same gray whether or not they are selected.
        return Color.LightGray;
      }
    }

    public Color SoldOutRowBackColor
    {
      get
      {
        return Color.DarkGray;
      }
    }

    public Color SoldOutSelectedRowBackColor
    {
      get
      {
        return Color.Gray;
      }
    }

    public Color EditedRowBackColor
    {
      get
      {
        return Color.Azure;
      }
    }

    public Color EditedSelectedRowBackColor
    {
      get
      {
        return Color.Gray;
      }
    }

    public System.Drawing.Icon ApplicationIcon
    {
      get
      {
        // Icon that ColorTheme.SetFormIcon puts on forms while this theme is active.
        return Resource.ECPersonal16x16;
      }
    }
    #endregion
    #endregion IColorTheme Members
    #endregion
  }

  /// <summary>
  /// Color set used when Program.IsMivaLiaPersonal is false. Apart from its gradient end color, the
  /// colors derived from it, and its icon, it returns the same values as ThemeECPersonal.
  /// </summary>
  public class ThemeECProffesional : IColorTheme
  {
    #region Constants
    public ThemeECProffesional()
    { }

    #region IColorTheme Members

    public Color GradientEndColor
    {
      get
      {
        // Base shade for this theme. LinkLabelForeColor and GradientStartForeColor read it through
        // this property.
        return Color.SteelBlue;
      }
    }

    public Color GradientStartColor
    {
      get
      {
        return Color.White;
      }
    }

    public Color LinkLabelForeColor
    {
      get
      {
        return GradientEndColor;
      }
    }

    public Color GradientEndForeColor
    {
      get
      {
        return GradientStartColor;
      }
    }

    public Color GradientStartForeColor
    {
      get
      {
        return GradientEndColor;
      }
    }

    public Color GridViewRowSelectionBackColor
    {
      get
      {
        return Color.MidnightBlue;
      }
    }

    public Color GridViewRowBackColor
    {
      get
      {
        return Color.WhiteSmoke;
      }
    }

    public Color GridViewRowForeColor
    {
      get
      {
        return Color.Black;
      }
    }

    public Color PhotogaleryImageBackground
    {
      get
      {
        return Color.White;
      }
    }

    public Color PhotogaleryImageBackgroundMouseOver
    {
      get
      {
        return Color.Yellow;
      }
    }

    public Color PhotogalerySelectedImageBackground
    {
      get
      {
        return Color.Red;
      }
    }

    public Color PhotoImageBackground 
    {
      get
      {
        // Returns SteelBlue directly rather than through GradientEndColor, so photo backgrounds
        // match the end color only while both literals agree.
        return Color.SteelBlue;
      }
    }

    public Color PhotoImageBackgroundMouseOver
    {
      get
      {
        return Color.Yellow;
      }
    }

    public Color PhotoSelectedImageBackground
    {
      get
      {
        return Color.Red;
      }
    }
    #region Image Info 
    public Color BusyBoxColor
    {
      get
      {
        return Color.Black;
      }
    }

    public Color InvalidColor
    {
      get
      {
        return Color.Red;
      }
    }

    public Color ValidColor
    {
      get
      {
        return Color.LightSkyBlue;
      }
    }

    public Color ErrorTextColor
    {
      get
      {
        return Color.Red;
      }
    }

    public Color CorrectTextColor
    {
      get
      {
        return Color.Green;
      }
    }
    #endregion
    #region MivaLiaForm

    public Color NewRowBackColor
    {
      get
      {
        return Color.LightGreen;
      }
    }

    public Color NewSelectedRowBackColor
    {
      get
      {
        return Color.SkyBlue;
      }
    }

    public Color ExportedRowBackColor
    {
      get
      {
        return Color.LightGray;
      }
    }

    public Color ExportedSelectedRowBackColor
    {
      get
      {
        // As in the personal theme, selection does not change the exported row color.
        return Color.LightGray;
      }
    }

    public Color SoldOutRowBackColor
    {
      get
      {
        return Color.DarkGray;
      }
    }

    public Color SoldOutSelectedRowBackColor
    {
      get
      {
        return Color.Gray;
      }
    }

    public Color EditedRowBackColor
    {
      get
      {
        return Color.Azure;
      }
    }

    public Color EditedSelectedRowBackColor
    {
      get
      {
        return Color.Gray;
      }
    }

    public System.Drawing.Icon ApplicationIcon
    {
      get
      {
        // Icon that ColorTheme.SetFormIcon puts on forms while this theme is active.
        return Resource.EC16x16;
      }
    }
    #endregion
    #endregion IColorTheme Members
    #endregion
  }
}
