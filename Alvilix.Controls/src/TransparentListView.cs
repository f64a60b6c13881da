using System.ComponentModel;
using System.Windows.Forms;

namespace Alvilix.Controls
{
    /// <summary>
    /// ListView, ktery snese pruhlednou BackColor (pak je pod polozkami videt pozadi rodice)
    /// a kresli se pres double buffer, aby pri caste zmene polozek neblikal.
    /// </summary>
    public class TransparentListView : ListView
    {
        /// <summary>
        /// Konstruktor; seznam se prida do kontejneru, ktery ho pri Dispose uvolni.
        /// </summary>
        public TransparentListView(IContainer container)
        {
            container.Add(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
