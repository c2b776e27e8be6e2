namespace RemoteManager.Properties
{
    /// <summary>
    /// Strongly typed access to the RemoteManager images (Resources.resx beside this file).
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("RemoteManager.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>Background of the RemoteP action buttons.</summary>
        internal static System.Drawing.Bitmap button
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button"); }
        }
    }
}
