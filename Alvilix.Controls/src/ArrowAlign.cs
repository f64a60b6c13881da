namespace Alvilix.Controls
{
    /// <summary>
    /// Strana, na ktere jsou sipky numericUpDownu.
    /// </summary>
    public enum ArrowAlign
    {
        /// <summary>
        /// Prvni polozka, protoze designer ImageNumericUpDownu ma sipky vpravo.
        /// </summary>
        Right,
        Left
    }
}
