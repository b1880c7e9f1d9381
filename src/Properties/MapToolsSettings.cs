using System.Configuration;
using MaterialSkin;

namespace CSMapTools.Properties
{
    internal sealed class MapToolsSettings : ApplicationSettingsBase
    {
        private static MapToolsSettings defaultInstance = (MapToolsSettings)Synchronized(new MapToolsSettings());

        public static MapToolsSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The theme colour that SkinForm saves and Form1 reads at start.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Indigo500")]
        public Primary color
        {
            get { return (Primary)this["color"]; }
            set { this["color"] = value; }
        }

        /// <summary>
        /// Address of the tutorials site, without a trailing slash; App.config can point it elsewhere.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://tutorials.example")]
        public string siteUrl
        {
            get { return (string)this["siteUrl"]; }
        }
    }
}
