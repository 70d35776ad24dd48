namespace ServoLib.DrvAlarm {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class en_us_700 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ServoLib.DrvAlarm.en_us_700", typeof(en_us_700).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
    }
}
