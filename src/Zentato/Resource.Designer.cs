namespace Zentato {
    /// <summary>
    ///   A strongly-typed resource class, for looking up images and icons.
    /// </summary>
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zentato.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Icon Epro { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Epro"); } }
        internal static global::System.Drawing.Bitmap Epro_small { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Epro_small"); } }
        internal static global::System.Drawing.Icon Lorvebex { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Lorvebex"); } }
        internal static global::System.Drawing.Bitmap Lorvebex_48x48 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Lorvebex_48x48"); } }
    }
}
