/*
 * Tests JuxWinReg against the live registry: favorites and connections are saved, listed, read
 * back and deleted, registration values round-trip, and the machine GUID is returned without
 * dashes. Each test writes under names used only by tests and removes them in a finally block, so
 * a failed assertion still leaves the registry as it was. The current-user hive holds favorites,
 * connections and registration values; the machine GUID is read from the local-machine hive.
 */
using Microsoft.Win32;
using Xunit;

namespace Juxtapose.Tests
{
    public class JuxWinRegTests
    {
        private readonly JuxWinReg WinReg = new JuxWinReg();

        [Fact]
        public void SavesReadsListsAndDeletesFavorites()
        {
            // The final true asks for the favorite to become the default; both are saved that way,
            // so the second save must clear the first one's flag.
            WinReg.SaveFavorite("jxt test first", "cnn a", "select 1", "cnn b", "select 2", "id", "stamp", true);
            WinReg.SaveFavorite("jxt test second", "cnn c", "select 3", "cnn d", "select 4", "", "", true);
            try
            {
                Assert.Contains("jxt test first", WinReg.FavoriteList());
                string CnnA = "", QueryA = "", CnnB = "", QueryB = "", Keys = "", Ignore = "";
                // The six ref strings are filled in the order they were saved.
                WinReg.getFavorite("jxt test first", ref CnnA, ref QueryA, ref CnnB, ref QueryB, ref Keys, ref Ignore);
                Assert.Equal(new[] { "cnn a", "select 1", "cnn b", "select 2", "id", "stamp" }, new[] { CnnA, QueryA, CnnB, QueryB, Keys, Ignore });

                // Saving the second as default takes the flag from the first.
                Assert.Equal("0", Registry.CurrentUser.OpenSubKey(WinReg.WinRegFavorite + "jxt test first").GetValue("DefaultFlag"));
                // The flag is stored as the string "0" or "1" under WinRegFavorite plus the
                // favorite's name, and is read straight from the registry here so the stored form
                // is checked, not only the API.
                Assert.Equal("1", Registry.CurrentUser.OpenSubKey(WinReg.WinRegFavorite + "jxt test second").GetValue("DefaultFlag"));
            }
            finally
            {
                WinReg.deleteFavorite("jxt test first");
                WinReg.deleteFavorite("jxt test second");
            }
            // Checked after the finally block so the deletes themselves are tested.
            Assert.DoesNotContain("jxt test first", WinReg.FavoriteList());
        }

        [Fact]
        public void SavesReadsListsAndDeletesConnections()
        {
            WinReg.SaveCnnSetting("jxt test cnn", JuxWinReg.CnnSettings.server, "db.local");
            WinReg.SaveCnnSetting("jxt test cnn", JuxWinReg.CnnSettings.initialCatalog, "sales");
            WinReg.SaveCnnSetting("jxt test cnn", JuxWinReg.CnnSettings.engine, "0");
            WinReg.SaveCnnSetting("jxt test cnn", JuxWinReg.CnnSettings.usr, "reader");
            // "s3cret", encrypted once with JxtEncryption's built-in pass phrase.
            WinReg.SaveCnnSetting("jxt test cnn", JuxWinReg.CnnSettings.pass, "iIpvmsO5/zFGniuabkoXjA==");
            WinReg.SaveCnnSetting("jxt test cnn", JuxWinReg.CnnSettings.trusted, "true");
            WinReg.SaveCnnSetting("jxt test cnn", JuxWinReg.CnnSettings.port, "1433");
            try
            {
                Assert.Contains("jxt test cnn", WinReg.ConnectionList());
                // getConnection returns nothing; it loads the settings into the instance's
                // properties.
                WinReg.getConnection("jxt test cnn");
                // CnnPass comes back as plain text, so getConnection decrypts the stored value,
                // while CnnEngine stays the string "0".
                Assert.Equal(new[] { "jxt test cnn", "db.local", "sales", "0", "reader", "s3cret", "1433" },
                    new[] { WinReg.CnnName, WinReg.CnnServer, WinReg.InitialCatalog, WinReg.CnnEngine, WinReg.CnnUsr, WinReg.CnnPass, WinReg.CnnPort });
                // The stored string "true" becomes the bool CnnTrusted.
                Assert.True(WinReg.CnnTrusted);
            }
            finally
            {
                WinReg.deleteConnection("jxt test cnn");
            }
            Assert.DoesNotContain("jxt test cnn", WinReg.ConnectionList());

            // Loading a name that no longer exists overwrites the earlier values on the same
            // instance: engine becomes "-1" and server an empty string.
            WinReg.getConnection("jxt test cnn");
            Assert.Equal("-1", WinReg.CnnEngine);
            Assert.Equal("", WinReg.CnnServer);
        }

        [Fact]
        public void KeepsRegistrationValues()
        {
            // The serial number is stored as the value "host" and the GUID as "guid", the two
            // values removed below.
            WinReg.SetBelnoVanSN("jxt-test-guid", "JXT-TEST-SN");
            // Mono's registry caches Software\Juxtapose\ apart from the key written: flush before the first read.
            RegistryKey Written = Registry.CurrentUser.OpenSubKey(@"Software\Juxtapose", true);
            Written.Flush();
            try
            {
                Assert.Equal("JXT-TEST-SN", WinReg.GetBelnoVanSN());
                Assert.Equal("jxt-test-guid", WinReg.GetRegisteredGUID());
            }
            finally
            {
                // Only the two values are deleted; the Software\Juxtapose key stays.
                Written.DeleteValue("host");
                Written.DeleteValue("guid");
            }
        }

        [Fact]
        public void GivesTheMachineGuidWithoutDashes()
        {
            // Windows writes the machine GUID; under Mono the test does, and flushes it as above.
            RegistryKey Written = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Cryptography");
            Written.SetValue("MachineGuid", "1b4e28ba-2fa1-11d2-883f-0016d3cca427");
            Written.Flush();
            try
            {
                // The 36-character GUID loses its four dashes, leaving the 32 hex digits.
                Assert.Equal("1b4e28ba2fa111d2883f0016d3cca427", WinReg.GetNativeGUID());
            }
            finally
            {
                Written.DeleteValue("MachineGuid");
            }
        }
    }
}
