namespace Alvilix.Controls
{
    using System;

    /// <summary>
    /// Zalozka toolboxu, kterou drzi ToolBoxTabCollection.
    /// </summary>
    [Serializable()]
    public class ToolBoxTab
    {
    }
}
