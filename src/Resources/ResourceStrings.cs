namespace Resources
{
    /// <summary>
    /// The program's images, read from ResourceStrings.resx.
    /// </summary>
    static class ResourceStrings
    {
        private static readonly System.Resources.ResourceManager resourceManager =
            new System.Resources.ResourceManager("Resources.ResourceStrings", typeof(ResourceStrings).Assembly);

        /// <summary>
        /// The Help button's 16x16 image. The art is missing: this is a blank placeholder.
        /// </summary>
        internal static System.Drawing.Bitmap help_16
        {
            get { return (System.Drawing.Bitmap)resourceManager.GetObject("help_16"); }
        }
    }
}
