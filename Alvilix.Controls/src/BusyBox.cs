/*
 * Shows a borderless busy dialog and switches the parent form's cursor to the wait cursor for as
 * long as a using block runs. The constructor captures the parent's cursor, shows the dialog and
 * paints it at once. Dispose closes the dialog and puts the saved cursor back. The three backing
 * fields are the only state shared between construction and Dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Alvilix.Controls
{
  /// <summary>
  /// Class for show processing with Wait cursor.
  /// </summary>
  /// <example>
  /// int i;
  /// using (BusyBox busy = new BusyBox(this))
  /// {
  ///   for (i = 0; i &lt;= 1000000; i++)
  ///   {
  ///   }
  /// }
  /// </example>
  public class BusyBox : IDisposable
  {
    #region Private methods

    private void HideForm()
    {
      if (WorkingDialog != null)
      {
        WorkingDialog.Close();
        // Clearing the reference makes a second Dispose skip Close.
        WorkingDialog = null;
      }
    }
    private void ResetCursor()
    {
      if (ParentForm != null)
      {
        // OriginalCursor is captured only when a parent was given, so the same null check guards
        // both the capture and the restore.
        ParentForm.Cursor = OriginalCursor;
      }
    }
    #endregion // Private methods

    #region Props
    private Form ParentForm
    {
      get { return mParentForm; }
      set { mParentForm = value; }
    }
    private Cursor OriginalCursor
    {
      get { return mOriginalCursor; }
      set { mOriginalCursor = value; }
    }
    private BusyBoxForm WorkingDialog
    {
      get { return mBusyBoxForm; }
      set { mBusyBoxForm = value; }
    }
    #endregion // Props

    #region IDisposable implementation
    /// <summary>
    /// The dialog is closed first, and only then is the parent's normal cursor restored.
    /// </summary>
    public void Dispose()
    {
      HideForm();
      ResetCursor();
    }
    #endregion // IDisposable implementation

    #region Private attributes
    private Cursor mOriginalCursor;
    private Form mParentForm;
    private BusyBoxForm mBusyBoxForm;
    #endregion // Private attributes

    /// <summary>
    /// constructor
    /// </summary>
    public BusyBox(Form aParentForm) : this(aParentForm, null, Color.SteelBlue)
    {
    }
    /// <summary>
    /// Constructor with message 
    /// </summary>
    /// <param name="message">zpráva, která se má zobrazit</param>
    public BusyBox(Form aParentForm, string message, Color aBackgroundColor)
    {
      ParentForm = aParentForm;
      this.WorkingDialog = new BusyBoxForm();
      this.WorkingDialog.StartPosition = FormStartPosition.CenterScreen;
      this.WorkingDialog.BackColor = aBackgroundColor;
      // With a null message the label keeps the text set in its designer code.
      if (message != null)
      {
        this.WorkingDialog.Message = message;
      }
      if (this.ParentForm != null)
      {
        this.OriginalCursor = this.ParentForm.Cursor;
        this.ParentForm.Cursor = Cursors.WaitCursor;
        // Passing the parent as owner keeps the dialog above that form.
        this.WorkingDialog.Show(ParentForm);
      }
      else
      {
        this.WorkingDialog.Show();
      }
      // Refresh paints the dialog immediately. The message loop cannot paint it while the using
      // block's work occupies the same thread.
      this.WorkingDialog.Refresh();
    }
  }
}
