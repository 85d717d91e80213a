/*
 * Holds constant version identifiers for the Play Games plugin. VersionKey is VersionString with
 * the dots removed and each part zero-padded ("0.9.36" becomes "00936"). The older Key constants
 * keep the same five-digit form. MinGmsCoreVersionCode and PlayServicesVersionConstraint set the
 * lowest Google Play services version the plugin accepts.
 */
namespace GooglePlayGames
{
    public class PluginVersion
    {
		public const string VersionKeyCPP = "00911";
		public const string VersionKeyU5 = "00915";
		public const string VersionKey27Patch = "00927a";
		public const string VersionKeyJarResolver = "00928";
		public const string VersionKeyNativeCRM = "00930";
		public const string VersionKeyJNIStats = "00934";
		public const string VersionKeyJarResolverDLL = "00935";
        public const int VersionInt = 2358;
        public const string VersionString = "0.9.36";
		public const string VersionKey = "00936";
		// Minimum GMS Core version required by the plugin (= 8.4.87).
		public const int MinGmsCoreVersionCode = 8487000;
		public const string PlayServicesVersionConstraint = "9+";
    }
}
