/*
 * Checks that the emulator paths of ClientPath and AppSinglePath each follow their own version
 * code, and checks the fixed text size.
 */
using System.Drawing;
using AppForms;
using ResourcesLib;
using Xunit;

namespace Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EmulatorPathsFollowEachClassOwnVersionCode()
        {
            // Both codes are static and shared across tests, so they are cleared at the start and
            // at the end; with an empty code the version folder drops out of the path.
            ClientPath.EMULATOR_CURRENT_VERSION_CODE = "";
            AppSinglePath.EMULATOR_CURRENT_VERSION_CODE = "";
            Assert.Equal("\\Emulator\\HD-Agent.exe", ClientPath.BLUESTACKS_AGENT_PATH);

            ClientPath.EMULATOR_CURRENT_VERSION_CODE = "A1";
            Assert.Equal("\\Emulator\\A1\\BlueStacks\\Logs", ClientPath.BLUESTACKS_LOGS_ROOT_PATH);
            Assert.Equal("\\Emulator\\BlueStacks\\UserData", AppSinglePath.BLUESTACKS_USER_DATA_ROOT_PATH);

            AppSinglePath.EMULATOR_CURRENT_VERSION_CODE = "B2";
            Assert.Equal("\\Emulator\\B2\\HD-Quit.exe", AppSinglePath.BLUESTACKS_QUIT_PATH);
            // ClientPath still holds A1, so setting AppSinglePath's code leaves ClientPath's paths
            // unchanged.
            Assert.Equal("\\Emulator\\A1\\HD-Quit.exe", ClientPath.BLUESTACKS_QUIT_PATH);
            ClientPath.EMULATOR_CURRENT_VERSION_CODE = "";
            AppSinglePath.EMULATOR_CURRENT_VERSION_CODE = "";
        }

        [Fact]
        public void TextSizeOnThe96DpiScreen()
        {
            Assert.Equal(new SizeF(6, 12), Constants.SIZEF_DPI_AWARE);
        }
    }
}
