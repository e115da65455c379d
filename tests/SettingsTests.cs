/*
 * Checks that Settings survive a SaveChanges and LoadSettings round trip, and that LoadSettings
 * refuses a file holding a BinaryFormatter-serialized History. Each test works on the settings
 * file inside a FileGuard scope, which is disposed when the block ends, even after a failed
 * assertion.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace Amazon_Bulk_Phones_Validator.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Both tests write to this path under the startup folder and rely on Settings reading and
        /// writing the same file.
        /// </summary>
        private static readonly string SettingsFile = Path.Combine(Application.StartupPath, "settings.bin");

        [Fact]
        public void SavedSettingsComeBack()
        {
            using (new FileGuard(SettingsFile))
            {
                Settings.SaveChanges(new Settings { AmazonAccessKey = "access", AmazonSecretKey = "secret", AmazonRegion = "eu-west-1", SecondsBetweenMessages = 2, WaitAfterXMessages = 10, SecondsAfterXMessages = 30, UseMultiThread = true });
                Settings loaded = Settings.LoadSettings();
                Assert.Equal("access", loaded.AmazonAccessKey);
                Assert.Equal("secret", loaded.AmazonSecretKey);
                Assert.Equal("eu-west-1", loaded.AmazonRegion);
                Assert.Equal(2, loaded.SecondsBetweenMessages);
                Assert.Equal(10, loaded.WaitAfterXMessages);
                Assert.Equal(30, loaded.SecondsAfterXMessages);
                Assert.True(loaded.UseMultiThread);
            }
        }

        [Fact]
        public void SettingsFileOfAnotherTypeIsRefused()
        {
            using (new FileGuard(SettingsFile))
            {
                using (FileStream stream = File.Create(SettingsFile))
                {
                    // Writes a History to the settings path, so LoadSettings meets a readable
                    // stream of the wrong type and must throw SerializationException.
                    new BinaryFormatter().Serialize(stream, new History { CampaignName = "other" });
                }
                Assert.Throws<SerializationException>(() => Settings.LoadSettings());
            }
        }
    }
}
