/*
 * Exposes two static read-only paths: the running application's base directory and the current
 * user's roaming application data folder.
 */
using System;

namespace IXVEVO.SCCM.Linker
{
    public class AppKnownDirectory
    {
        public static string ApplicationDirectoryPath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
        public static string ApplicationDataPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }            
        }

    }
}
