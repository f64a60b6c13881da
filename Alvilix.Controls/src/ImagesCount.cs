namespace Alvilix.Controls
{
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
