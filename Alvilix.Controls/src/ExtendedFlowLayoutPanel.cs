using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Alvilix.Controls
{
  [ToolboxBitmap(typeof(ExtendedFlowLayoutPanel))]
    public class ExtendedFlowLayoutPanel : FlowLayoutPanel
    {
    #region Privates atributes
    private Color mTextColor = Color.Black;
    #endregion //Privates atributtes
    
    #region Constructs
    public ExtendedFlowLayoutPanel()
      : base()
    {
      InitializeComponent();
    }
    
    #endregion //Constructs
    
    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    
    private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    #endregion //Component Designer generated code

    #region Events
    /// <summary>
    /// With no subscribers the field is null and nothing is raised.
    /// </summary>
    private void RaiseKeyDown(KeyEventArgs e)
    {
      if (KeyDown != null)
        KeyDown(this, e);
    }

    private void RaiseKeyUp(KeyEventArgs e)
    {
      if (KeyUp != null)
        KeyUp(this, e);
    }

    #endregion //Events

    #region Overrides Events
    /// <summary>
    /// Capture key down event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      // The base call raises the inherited event first, then the hiding event is raised.
      base.OnKeyDown(e);
      RaiseKeyDown(e);
    }

    /// <summary>
    /// Capture key up event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnKeyUp(KeyEventArgs e)
    {
      base.OnKeyUp(e);
      RaiseKeyUp(e);
    }
    #endregion //Overrides Events

    /// <summary>
    /// These events hide Control.KeyDown and KeyUp. Handlers added through an
    /// ExtendedFlowLayoutPanel reference land here, while those added through a Control reference
    /// land on the base events. Both sets are raised.
    /// </summary>
    public event KeyEventHandler KeyDown,
                                 KeyUp;
  }
}
