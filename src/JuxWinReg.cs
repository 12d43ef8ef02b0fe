/*
 * Stores and reads the application's settings in the current user's registry: named database
 * connections, saved comparisons called favorites, and two registration values. Each connection is
 * a subkey of Software\Juxtapose\Connection that holds one string value per CnnSettings member,
 * named after that member. Favorites live under Software\Juxtapose\Favorite with fixed value
 * names. getConnection fills the read-only properties from one connection key, so it must be
 * called before those properties are read, and each call replaces the previous values. Writes go
 * through Registry.SetValue with full HKEY_CURRENT_USER paths, which creates missing keys, while
 * reads use relative paths under Registry.CurrentUser.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
namespace Juxtapose
{
    class JuxWinReg : IDisposable
    {

        /// <summary>
        /// The relative paths are for Registry.CurrentUser.OpenSubKey. The FULL and Master forms
        /// name the same keys with the hive prefix that Registry.SetValue needs.
        /// </summary>
        private const string RegRoot = @"Software\Juxtapose\";
        private const string RegRootFULL = @"HKEY_CURRENT_USER\Software\Juxtapose\";
        private const string RegConnection = @"Software\Juxtapose\Connection\";
        private const string RegFavorite = @"Software\Juxtapose\Favorite\";
        private const string RegMasterFavorite = @"HKEY_CURRENT_USER\Software\Juxtapose\Favorite\";
        /// <summary>
        /// Read from HKEY_LOCAL_MACHINE by GetNativeGUID, not from the current user hive.
        /// </summary>
        private const string RegCryptography = @"SOFTWARE\Microsoft\Cryptography\";

        /// <summary>
        /// Member names double as registry value names through Enum.GetName. Renaming a member
        /// therefore leaves values already saved under the old name unread.
        /// </summary>
        public enum CnnSettings
        {
            server,
            initialCatalog,
            engine,
            usr,
            pass,
            trusted,
            port
        }

        /// <summary>
        /// Engine -1 matches no position in DAL's driver list, so an instance that never loaded a
        /// connection selects no engine.
        /// </summary>
        public JuxWinReg()
        {
            //Defaults for connection.
            _CnnEngine = "-1";
        }

        public string WinRegConnection { get { return RegConnection; } }
        public string WinRegFavorite { get { return RegFavorite; } }

        private String _CnnName;
        public string CnnName
        {
            get { return _CnnName; }
            private set { _CnnName = value; }
        }


        private String _CnnServer;
        public string CnnServer
        {
            get { return _CnnServer; }
            private set { _CnnServer = value; }
        }

        private String _InitialCatalog;
        public string InitialCatalog
        {
            get { return _InitialCatalog; }
            private set { _InitialCatalog = value; }
        }


        private String _CnnEngine;
        public string CnnEngine
        {
            get { return _CnnEngine; }
            private set { _CnnEngine = value; }
        }

        private String _CnnUsr;
        public string CnnUsr
        {
            get { return _CnnUsr; }
            private set { _CnnUsr = value; }
        }

        private String _CnnPass;
        public string CnnPass
        {
            get { return _CnnPass; }
            private set { _CnnPass = value; }
        }

        private bool _CnnTrusted;
        public bool CnnTrusted
        {
            get { return _CnnTrusted; }
            private set { _CnnTrusted = value; }
        }

        private String _CnnPort;
        public string CnnPort
        {
            get { return _CnnPort; }
            private set { _CnnPort = value; }
        }

        private String _JXTSNReg;
        public string JxtSNReg
        {
            get { return _JXTSNReg; }
            private set { _JXTSNReg = value; }
        }

        void IDisposable.Dispose()
        { }
        
        public void SaveCnnSetting(string cnnName, CnnSettings settingName, String settingValue)
        {
            // For example, cnnName "Prod" with settingName server writes the value "server" under
            // HKEY_CURRENT_USER\Software\Juxtapose\Connection\Prod, creating that key if needed.
            Registry.SetValue(RegRootFULL + @"Connection\" + cnnName, CnnSettings.GetName(typeof(CnnSettings), settingName), settingValue);
        }



        /// <summary>
        /// Returns the "host" value written by SetBelnoVanSN, or an empty string when that value is
        /// absent.
        /// </summary>
        public string GetBelnoVanSN()
        {
            RegistryKey JxtUser = Registry.CurrentUser.OpenSubKey(RegRoot);
            return JxtUser.GetValue("host", "").ToString();
        }


        /// <summary>
        /// SN goes to "host" and SecureKey goes to "guid", both directly under the Juxtapose root
        /// key.
        /// </summary>
        public void SetBelnoVanSN(string SecureKey, string SN)
        {
            Registry.SetValue(RegRootFULL, "host", SN);
            Registry.SetValue(RegRootFULL, "guid", SecureKey);
        }


        public string GetRegisteredGUID()
        {
            RegistryKey JxtUser = Registry.CurrentUser.OpenSubKey(RegRoot);
            return JxtUser.GetValue("guid", "").ToString();
        }


        /// <summary>
        /// Returns the names of the connection subkeys, or an empty list when no connection has
        /// been saved yet.
        /// </summary>
        public List<string> ConnectionList()
        {
            List<string> ReturnList = new List<string>() { };
            RegistryKey JxtUser = Registry.CurrentUser.OpenSubKey(RegConnection);
            if (JxtUser == null)
            {
                return ReturnList;
            }
            else
            {
                String[] JxtList = JxtUser.GetSubKeyNames();
                foreach (String connectionName in JxtList)
                {
                    ReturnList.Add(connectionName);
                }
            }
            return ReturnList;
        }


        public void deleteConnection(String ConnectionName)
        {
            Registry.CurrentUser.OpenSubKey(RegConnection, true).DeleteSubKey(ConnectionName);
        }


        /// <summary>
        /// Every property is reset before the key is read. A missing connection therefore leaves
        /// the defaults (engine "-1", trusted false, empty strings) rather than values from an
        /// earlier call.
        /// </summary>
        public void getConnection(String connectionName)
        {
            RegistryKey RegCnn = Registry.CurrentUser.OpenSubKey(RegConnection + connectionName);
            this.CnnName = "";
            this.CnnServer = "";
            this.CnnEngine = "-1";
            this.CnnUsr = "";
            this.CnnPass = "";
            this.InitialCatalog = "";
            this.CnnTrusted = false;
            this.CnnPort = "";
            if (RegCnn == null)
            { return; }

            this.CnnName = connectionName;

            this.CnnServer = RegCnn.GetValue(CnnSettings.GetName(typeof(CnnSettings), CnnSettings.server), "").ToString();
            // Read without a default. The stored text is the engine's index in DAL's driver list.
            this.CnnEngine = RegCnn.GetValue(CnnSettings.GetName(typeof(CnnSettings), CnnSettings.engine)).ToString();
            this.InitialCatalog = RegCnn.GetValue(CnnSettings.GetName(typeof(CnnSettings), CnnSettings.initialCatalog), "").ToString();
            this.CnnUsr = RegCnn.GetValue(CnnSettings.GetName(typeof(CnnSettings), CnnSettings.usr), "").ToString();
            this.CnnPass = RegCnn.GetValue(CnnSettings.GetName(typeof(CnnSettings), CnnSettings.pass), "").ToString();
            // bool.Parse accepts "true" or "false" in any letter case, and a missing value falls
            // back to "false".
            this.CnnTrusted = bool.Parse(RegCnn.GetValue(CnnSettings.GetName(typeof(CnnSettings), CnnSettings.trusted), "false").ToString());
            this.CnnPort = RegCnn.GetValue(CnnSettings.GetName(typeof(CnnSettings), CnnSettings.port), "").ToString();

            // Only a non-empty stored password is passed to JxtEncryption.DecryptString, with an
            // empty second argument, so an empty password stays empty.
            if (CnnPass.Length > 0)
            {
                JxtEncryption jxtEnc = new JxtEncryption();
                CnnPass = jxtEnc.DecryptString(CnnPass, "");
            }
        }


        /// <summary>
        /// Works like ConnectionList, but for the favorite subkeys.
        /// </summary>
        public List<string> FavoriteList()
        {
            List<string> ReturnList = new List<string>() { };
            RegistryKey JxtUser = Registry.CurrentUser.OpenSubKey(RegFavorite);
            if (JxtUser == null)
            {
                return ReturnList;
            }
            else
            {
                String[] JxtList = JxtUser.GetSubKeyNames();
                foreach (String favoriteName in JxtList)
                {
                    ReturnList.Add(favoriteName);
                }
            }
            return ReturnList;
        }


        /// <summary>
        /// Each ref argument receives one named value of the favorite's key, or an empty string
        /// when that value is absent.
        /// </summary>
        public void getFavorite(string FavoriteName, ref string out_CnnA, ref string out_QueryA, ref string out_CnnB, ref string out_QueryB, ref string out_Keys, ref string out_Ignore)
        {
            RegistryKey RegFav = Registry.CurrentUser.OpenSubKey(RegFavorite + FavoriteName);
            out_CnnA = RegFav.GetValue("CnnA", "").ToString();
            out_CnnB = RegFav.GetValue("CnnB", "").ToString();
            out_QueryA = RegFav.GetValue("QueryA", "").ToString();
            out_QueryB = RegFav.GetValue("QueryB", "").ToString();
            out_Keys = RegFav.GetValue("KeyLst", "").ToString();
            out_Ignore = RegFav.GetValue("IgnoreLst", "").ToString();
        }


        public void SaveFavorite(string FavoriteName, string CnnA, string QueryA, string CnnB, string QueryB,string Keys, string Ignore, bool isDefault)
        {

            // Opened before the new values are written. It is null only when no favorite key
            // exists yet, and then there are no other defaults to clear.
            RegistryKey RegFav = Registry.CurrentUser.OpenSubKey(RegFavorite);
            string newFavoriteElement = RegMasterFavorite + FavoriteName;
            string defaultFlag = "0";
            if (isDefault) { defaultFlag = "1"; }
            Registry.SetValue(newFavoriteElement, "CnnA", CnnA);
            Registry.SetValue(newFavoriteElement, "QueryA", QueryA);
            Registry.SetValue(newFavoriteElement, "CnnB", CnnB);
            Registry.SetValue(newFavoriteElement, "QueryB", QueryB);
            Registry.SetValue(newFavoriteElement, "KeyLst", Keys);
            Registry.SetValue(newFavoriteElement, "IgnoreLst", Ignore);
            // Sets DefaultFlag to "0" on every favorite subkey. This must happen before the write
            // below, because the loop may also reach the new favorite.
            if (isDefault && RegFav != null)
            {
                foreach (String existingFavorite in RegFav.GetSubKeyNames())
                {
                    Registry.SetValue(RegMasterFavorite + existingFavorite, "DefaultFlag", "0");
                }
            }
            // Written last so the new favorite's flag survives the loop above: "1" when isDefault
            // is set, otherwise "0".
            Registry.SetValue(newFavoriteElement, "DefaultFlag", defaultFlag);
        }

        /// <summary>
        /// The subkey name must match the favorite name exactly as listed by FavoriteList.
        /// </summary>
        public void deleteFavorite(String FavoriteName)
        {
            Registry.CurrentUser.OpenSubKey(RegFavorite, true).DeleteSubKey(FavoriteName); 
        }


        /// <summary>
        /// Reads the machine's MachineGuid and strips the dashes, so "1a-2b" becomes "1a2b".
        /// </summary>
        public string GetNativeGUID()
        {
            RegistryKey OsCrypt = Registry.LocalMachine.OpenSubKey(RegCryptography);
            return OsCrypt.GetValue("MachineGuid", "").ToString().Replace("-", "");
        }


    }
}
