namespace Alvilix.Controls
{
    using System;

    /// <summary>
    /// Polozka zalozky toolboxu, kterou drzi ToolBoxItemCollection.
    /// </summary>
    [Serializable()]
    public class ToolBoxItem
    {
    }
}
