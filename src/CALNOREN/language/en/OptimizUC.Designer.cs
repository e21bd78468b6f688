namespace CALNOREN.language.en {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public class OptimizUC {

        private static global::System.Resources.ResourceManager resourceMan;

        internal OptimizUC() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CALNOREN.language.en.OptimizUC", typeof(OptimizUC).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
