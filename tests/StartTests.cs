/*
 * Checks the app's first start from the launcher: the login screen showing the manifest's version
 * and asking only for the address and SSL, a service address where the connection fails, and an
 * empty address. Every test begins with Device.StartFresh, and Dispose stops the device
 * afterwards.
 */
using Android;
using Xunit;

namespace MIGApp.Tests
{
    // The app's start: launcher, login screen, connecting to a service address.
    public class StartTests : System.IDisposable
    {
        public void Dispose() { Device.Stop(); }

        [Fact]
        public void LauncherOpensTheLoginScreenWithTheManifestVersion()
        {
            Device.StartFresh();
            var s = Device.Screen();
            Assert.Contains("[MainActivity]", s);
            Assert.Contains("[Ip]", s);
            Assert.Contains("[LoginBtn]", s);
            Assert.Contains("[lbl_version] TextView \"ver. 7.10.17\"", s);
            // First run: only the address and SSL are asked for.
            Assert.DoesNotContain("[Username]", s);
        }

        [Fact]
        public void UnreachableServiceShowsTheAppsMessage()
        {
            Device.StartFresh();
            // Port 1 on the loopback address is used so that connecting fails and the app must
            // show its own loginError_serviceNR text.
            Device.Act("type Ip 127.0.0.1:1");
            Device.Act("click LoginBtn");
            var s = Device.WaitFor("[textViewTesto]");
            Assert.Contains(Host.GetString(migapp.Resource.String.loginError_serviceNR), s);
            Device.Act("click btn_OK");
            // Once OK is clicked, no dialog is left on screen, including the loader.
            Assert.DoesNotContain("-- dialog", Device.Screen());
        }

        [Fact]
        public void EmptyAddressClosesTheLoaderWithoutAMessage()
        {
            Device.StartFresh();
            Device.Act("click LoginBtn");
            Assert.DoesNotContain("-- dialog", Device.Screen());
            Assert.Contains("[MainActivity]", Device.Screen());
        }
    }
}
