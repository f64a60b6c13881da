namespace Alvilix.Controls
{
    /// <summary>
    /// Stav ovladaciho prvku vuci mysi. Hodnota je zaroven index snimku v pasku obrazku
    /// (ImageRadioButton), proto maji polozky pevna cisla 0, 1, 2.
    /// </summary>
    public enum State
    {
        Normal = 0,
        MouseOver = 1,
        MouseDown = 2
    }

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

    /// <summary>
    /// Pocet snimku v pasku obrazku daneho ovladaciho prvku.
    /// </summary>
    public enum ImagesCount
    {
        /// <summary>
        /// Nahoru normal, nahoru hover, dolu normal, dolu hover.
        /// </summary>
        NumericUpDown = 4,
        /// <summary>
        /// Ctyri snimky nezaskrtnuteho tlacitka a za nimi ctyri zaskrtnuteho.
        /// </summary>
        RadioButton = 8
    }
}
