namespace PolychromeLib
{
    /// <summary>
    /// Renderer layers the UI controls draw on; the Renderer draws layers 0 to 15 in order, so the
    /// foreground UI is the last.
    /// </summary>
    public enum renderLayers
    {
        ui_ramge = 14,
        ui_foreground = 15
    }
}
