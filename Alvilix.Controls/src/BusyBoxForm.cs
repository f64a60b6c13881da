/*
 * Provides a small borderless, topmost, semi-transparent window with a single centered white
 * label. BusyBox creates it, sets its Message and BackColor, shows it and later closes it.
 */
using System;
using System.Windows.Forms;

namespace Alvilix.Controls
{
  /// <summary>
  /// Busy box form
  /// </summary>
  public class BusyBoxForm : Form
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label lblMessage;

    /// <summary>
    /// Constructor
    /// </summary>
    public BusyBoxForm()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblMessage = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lblMessage
      // 
      this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblMessage.ForeColor = System.Drawing.Color.White;
      this.lblMessage.Location = new System.Drawing.Point(0, 0);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(215, 66);
      this.lblMessage.TabIndex = 0;
      this.lblMessage.Text = "label1";
      this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // BusyBoxForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.SteelBlue;
      this.ClientSize = new System.Drawing.Size(213, 65);
      this.ControlBox = false;
      this.Controls.Add(this.lblMessage);
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BusyBoxForm";
      this.Opacity = 0.8;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "BusyBoxForm";
      this.TopMost = true;
      this.ResumeLayout(false);

    }

    #endregion // Component Designer generated code

    #region Props

    /// <summary>
    /// Property for set message into label
    /// </summary>
    public String Message
    {
      // The property is write-only. The label keeps the new text and draws it on its next paint.
      set { lblMessage.Text = value; }
    }
    #endregion // Props
  }
}
