#region using

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Alvilix.Controls
{
    /// <summary>
    /// Extension of Component
    /// Represents a user interface item that is displayed in the menu of windows form application.
    /// </summary>
    [DesignTimeVisible(true)]
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(MenuRenderer), "Alvilix.Controls.MenuRenderer.bmp")]
    public class MenuRenderer : Component
    {
        #region Private members

        /// <summary>
        /// Renderer - inherited class
        /// </summary>
        private Renderer mRenderer;

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Standard constructor
        /// </summary>
        public MenuRenderer()
        {
            // The renderer is created before anything else, so every colour property below always
            // has an instance to read and write.
            mRenderer = new Renderer();
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Required by WinForm Designer: Add to a container
        /// </summary>
        public MenuRenderer(System.ComponentModel.IContainer container)
        {
            // Same as the parameterless constructor: the renderer exists before the component
            // joins the container.
            mRenderer = new Renderer();

            // Required to support the Winforms Component Designer
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region Private members

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. InitializeComponent puts nothing into
            // it.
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

        #endregion

        #region Public members protecties

        /// <summary>
        /// Proterty of Renderer component
        /// </summary>
        [Browsable(false)]
        public ToolStripRenderer Renderer
        {
            // Always returns the single instance created in the constructor. Assigning it to a
            // ToolStrip's Renderer lets the colour properties below style that strip. It is hidden
            // from the property grid and has no setter.
            get
            {
                return mRenderer;
            }
        }

        /// <summary>
        /// Property of the icon background color
        /// </summary>
        [Description("Nastavi barvu prouzku pod s ikonami")]
        [DisplayName("ImageBackgroundColor")]
        public Color ImageBackgroundColor
        {
            get
            {
                // Each colour property only forwards to a field of mRenderer and keeps no copy
                // here, so the component and the renderer always report the same value.
                return mRenderer.mMenuImageBackgroundColor;
            }
            set
            {
                // The setters only store the value. They request no repaint of any strip that uses
                // the renderer.
                mRenderer.mMenuImageBackgroundColor = value;
            }
        }

        /// <summary>
        /// Property of the subitem background color
        /// </summary>
        [DisplayName("SubItemBackgroundColor")]
        [Description("Nastavi barvu pozadi polozky podmenu")]
        public Color SubItemBackgroundColor
        {
            get
            {
                return mRenderer.mMenuSubItemBackgroundColor;
            }
            set
            {
                mRenderer.mMenuSubItemBackgroundColor = value;
            }
        }

        /// <summary>
        /// Property of the selected item border color
        /// </summary>
        [DisplayName("SelectedItemBorderColor")]
        [Description("Nastavi barvu ramecku polozky menu")]
        public Color SelectedItemBorderColor
        {
            get
            {
                return mRenderer.mMenuSelectedItemBorderColor;
            }
            set
            {
                mRenderer.mMenuSelectedItemBorderColor = value;
            }
        }

        /// <summary>
        /// Property of the selected item backgorund color
        /// </summary>
        [DisplayName("SelectedItemBackgroundColor")]
        [Description("Nastavi barvu pozadi vybrane polozky menu")]
        public Color SelectedItemBackgroundColor
        {
            get
            {
                return mRenderer.mMenuSelectedItemBackgroundColor;
            }
            set
            {
                mRenderer.mMenuSelectedItemBackgroundColor = value;
            }
        }

        /// <summary>
        /// Property of the selected subitem text color
        /// </summary>
        [DisplayName("SelectedSubItemTextColor")]
        [Description("Nastavi barvu textu vybrane polozky podmenu")]
        public Color SelectedSubItemTextColor
        {
            get
            {
                return mRenderer.mMenuSelectedSubItemTextColor;
            }
            set
            {
                mRenderer.mMenuSelectedSubItemTextColor = value;
            }
        }

        /// <summary>
        /// Property of the subitem text color
        /// </summary>
        [Description("Nastavi barvu textu polozky podmenu")]
        [DisplayName("SubItemTextColor")]
        public Color SubItemTextColor
        {
            get
            {
                return mRenderer.mMenuSubItemTextColor;
            }
            set
            {
                mRenderer.mMenuSubItemTextColor = value;
            }
        }

        /// <summary>
        /// Property of the selected item text color
        /// </summary>
        [Description("Nastavi barvu textu vybrane polozky menu")]
        [DisplayName("SelectedItemTextColor")]
        public Color SelectedItemTextColor
        {
            get
            {
                return mRenderer.mMenuSelectedItemTextColor;
            }
            set
            {
                mRenderer.mMenuSelectedItemTextColor = value;
            }
        }

        /// <summary>
        /// Property of the menu item text color
        /// </summary>
        [DisplayName("ItemTextColor")]
        [Description("Nastavi barvu textu polozky menu")]
        public Color ItemTextColor
        {
            get
            {
                return mRenderer.mMenuItemTextColor;
            }
            set
            {
                mRenderer.mMenuItemTextColor = value;
            }
        }

        /// <summary>
        /// Property of the text color of the pressed item
        /// </summary>
        [DisplayName("PressedItemTextColor")]
        [Description("Nastavi barvu textu zamacknute polozky menu")]
        public Color PressedItemTextColor
        {
            get
            {
                return mRenderer.mMenuPressedItemTextColor;
            }
            set
            {
                mRenderer.mMenuPressedItemTextColor = value;
            }
        }

        /// <summary>
        /// Property of the text color of the the menu item that is disabled
        /// </summary>
        [DisplayName("ItemDisabledTextColor")]
        [Description("Nastavi barvu textu polozky menu, ktera je disabled")]
        public Color ItemDisabledTextColor
        {
            get
            {
                return mRenderer.mMenuItemDisabledTextColor;
            }
            set
            {
                mRenderer.mMenuItemDisabledTextColor = value;
            }
        }

        /// <summary>
        /// Property of the text color of the the selected menu item that is disabled
        /// </summary>
        [Description("Nastavi barvu textu vybrane polozky menu, ktera je disabled")]
        [DisplayName("SelectedItemDisabledTextColor")]
        public Color SelectedItemDisabledTextColor
        {
            get
            {
                return mRenderer.mMenuSelectedItemDisabledTextColor;
            }
            set
            {
                mRenderer.mMenuSelectedItemDisabledTextColor = value;
            }
        }

        /// <summary>
        /// Property of the background color of the menu
        /// </summary>
        [DisplayName("BackColor")]
        [Description("Nastavi barvu pozadi menu vcetne submenu")]
        public Color BackColor
        {
            get
            {
                return mRenderer.mBackColor;
            }
            set
            {
                // This BackColor is the component's own property, not an inherited one. It is
                // stored on the renderer like the other colours.
                mRenderer.mBackColor = value;
            }
        }
        
        #endregion
    }
}
