namespace ServoLib {
    /// <summary>
    ///   A strongly-typed resource class, for looking up images and icons.
    /// </summary>
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ServoLib.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap check_lightblue { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("check_lightblue"); } }
        internal static global::System.Drawing.Bitmap CustomPaneBackB { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CustomPaneBackB"); } }
        internal static global::System.Drawing.Bitmap help { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("help"); } }
    }
}
