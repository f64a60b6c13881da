#region using

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Alvilix.Controls
{
    /// <summary>
    /// Extension of Panel control
    /// Provides a container to hold a control with optional border and gradient background.
    /// </summary>
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public class GradientPanel : Panel
    {
        #region Private members

        /// <summary>
        /// Gradient start color of background
        /// </summary>
        private Color mGradientStartColor = Color.Silver;

        /// <summary>
        /// Gradient end color of background
        /// </summary>
        private Color mGradientEndColor = Color.Black;

        /// <summary>
        /// Gradient angle of background
        /// </summary>
        private float mGradientAngle = 90f;

        #endregion
        
        #region Public members

        #region Constructor, Destructor

        /// <summary>
        /// Standard constructor
        /// </summary>
        public GradientPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="container">Container</param>
        public GradientPanel(System.ComponentModel.IContainer container)
        {
            // Required to support the Winforms Component Designer
            container.Add(this);
            // The styles below are applied only through this constructor. The parameterless one
            // keeps the Panel defaults.
            InitializeComponent();

            // Any exception from changing styles is swallowed, so construction still completes.
            try
            {
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.Selectable, true);

                // ResizeRedraw repaints the whole panel on resize, so the gradient is recomputed
                // for the new client size instead of being patched in strips.
                this.ResizeRedraw = true;
            }
            catch { }

        }

        /// <summary>
        /// Background paint
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // When both colours are equal, no gradient is drawn and the panel shows its BackColor,
            // not that shared colour.
            if (this.GradientStartColor != this.GradientEndColor)
            {
                // Draw the gradient
                using (LinearGradientBrush gradientBrush = new LinearGradientBrush(
                            this.ClientRectangle,
                            this.GradientStartColor, this.GradientEndColor, this.GradientAngle))
                {
                    e.Graphics.FillRectangle(gradientBrush, this.ClientRectangle);
                }
            }
            else
            {
                // Draw the background color
                base.OnPaintBackground(e);
            }
        }

        #endregion

        #region Property
        
        /// <summary>
        /// Property of the background start color
        /// </summary>
        [DisplayName("GradientStartColor")]
        [Description("Pocatecni barva gradientu")]
        public Color GradientStartColor
        {
            get
            {
                return mGradientStartColor;
            }
            set
            {
                mGradientStartColor = value;
                // Each gradient setter invalidates the panel, so OnPaintBackground redraws with
                // the new value at once.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Property of the background gradient angle
        /// </summary>
        [Description("Uhel gradientu")]
        [DisplayName("GradientAngle")]
        public float GradientAngle
        {
            get
            {
                return mGradientAngle;
            }
            set
            {
                mGradientAngle = value;
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Poperty of the background end color
        /// </summary>
        [DisplayName("GradientEndColor")]
        [Description("Koncova barva gradientu")]
        public Color GradientEndColor
        {
            get
            {
                return mGradientEndColor;
            }
            set
            {
                mGradientEndColor = value;
                this.Invalidate();
            }
        }
        
        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
