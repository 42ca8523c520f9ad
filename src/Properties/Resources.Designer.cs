namespace ToolsV.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the menu images and the edition icons.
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
                    resourceMan = new global::System.Resources.ResourceManager("ToolsV.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Open
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Open"))); }
        }

        internal static global::System.Drawing.Bitmap Settings
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Settings"))); }
        }

        internal static global::System.Drawing.Bitmap Tools
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Tools"))); }
        }

        internal static global::System.Drawing.Bitmap About
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("About"))); }
        }

        internal static global::System.Drawing.Icon SteamIcon
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("SteamIcon"))); }
        }

        internal static global::System.Drawing.Icon RockstarIcon
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("RockstarIcon"))); }
        }
    }
}
