namespace SetPrt.Properties
{
    /// <summary>
    /// Strongly-typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("SetPrt.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap stop_32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("stop_32"); }
        }

        internal static global::System.Drawing.Bitmap favicon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("favicon"); }
        }

        internal static global::System.Drawing.Bitmap Maxim_Logo_Small
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Maxim_Logo_Small"); }
        }
    }
}
