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
}
