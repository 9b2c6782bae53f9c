namespace PolychromeLib
{
    /// <summary>
    /// Shader used when rendering a model.
    /// </summary>
    public enum ShaderType
    {
        /// <summary>
        /// Default shader for every KModel.
        /// </summary>
        basic,
        ambient
    }
}
