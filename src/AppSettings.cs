/*
 * Wraps the application's persisted settings for two string lists, site profiles and FTP servers,
 * adding lowercase-by-default normalisation, de-duplication and save-on-add. Add creates a missing
 * collection, appends the item only when it is absent and then saves. Contains applies the same
 * case rule, so lookups match how items were stored. Exceptions inside Add and Save become a false
 * result instead of being thrown.
 */
using System;
using System.Collections.Specialized;

namespace PrilaTix
{
    internal static class AppSettings
    {
        static AppSettings() { }
        public static StringCollection SiteProfiles
        {
            get
            {
                // When nothing is stored yet, this returns a new empty collection that is not
                // attached to the settings, so callers never get null here.
                return PrilaTix.Properties.Settings.Default.SiteProfiles == null
                         ? new StringCollection()
                         : PrilaTix.Properties.Settings.Default.SiteProfiles;
            }
        }

        public static StringCollection FTPServers
        {
            get
            {
                // Unlike SiteProfiles this returns the stored value as is, which is null until
                // the first FTP server is added.
                return PrilaTix.Properties.Settings.Default.FTPServers;
            }
        }

        /// <summary>
        /// Any exception raised while persisting is swallowed and reported as false.
        /// </summary>
        public static bool Save()
        {
            try
            {
                Properties.Settings.Default.Save();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Example: Add(SiteProfile, "MySite") stores "mysite". A later Add with "MYSITE" finds it
        /// and adds nothing, but still saves and returns true.
        /// </summary>
        public static bool Add(SettingType _settingType, string itemToAdd, bool _changeCaseToLower = true)
        {
            // A null item throws here, outside the try, so it is not turned into false.
            string itemToStore = _changeCaseToLower ? itemToAdd.ToLowerInvariant() : itemToAdd;
            try
            {
                if (_settingType == SettingType.SiteProfile)
                {
                    if (PrilaTix.Properties.Settings.Default.SiteProfiles == null)
                        PrilaTix.Properties.Settings.Default.SiteProfiles = new StringCollection();

                    if (!PrilaTix.Properties.Settings.Default.SiteProfiles.Contains(itemToStore))
                        PrilaTix.Properties.Settings.Default.SiteProfiles.Add(itemToStore);
                }

                if (_settingType == SettingType.FTPServers)
                {
                    if (PrilaTix.Properties.Settings.Default.FTPServers == null)
                        PrilaTix.Properties.Settings.Default.FTPServers = new StringCollection();

                    if (!PrilaTix.Properties.Settings.Default.FTPServers.Contains(itemToStore))
                        PrilaTix.Properties.Settings.Default.FTPServers.Add(itemToStore);
                }

                PrilaTix.Properties.Settings.Default.Save();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Pass the same _changeCaseToLower that Add used: "MySite" stored with false is not found
        /// by a default, lowercased lookup.
        /// </summary>
        public static bool Contains(SettingType _settingType, string itemToLookup, bool _changeCaseToLower = true)
        {
            string itemToFind = _changeCaseToLower ? itemToLookup.ToLowerInvariant() : itemToLookup;
            if (_settingType == SettingType.SiteProfile)
            { return SiteProfiles.Contains(itemToFind); }

            if (_settingType == SettingType.FTPServers)
            { return FTPServers != null && FTPServers.Contains(itemToFind); }

            // Enum values outside the two members, such as cast integers, fall through to false.
            return false;
        }
        public enum SettingType : int
        {
            SiteProfile,
            FTPServers
        }
    }
}
