// Tests of the first-commit classes joined to the app's screens: the order screen's spare-parts
// tab (RicambiListAdapter) and measures tab (RegisODLListAdapter); a disabled field takes no typing.
using System;
using Xunit;
using static MIGApp.Tests.ServerTests;

namespace MIGApp.Tests
{
    public class JoinedTests : IDisposable
    {
        public void Dispose() { Device.Stop(); }

        [Fact]
        public void OpenedOrderShowsItsPartsAndMeasuresAndSavesAPartQuantity()
        {
            LoginAndSync();
            Device.Act("click BtnHomeOdl");
            Device.WaitFor("ODL 2");
            Device.Act("tap lstviewMan 0");
            Device.WaitFor("[ChangeManNew]");
            // before opening the order the part's quantity cannot be typed
            Device.Act("click Ricambi");
            Assert.Contains("0: GUARN-22 | Guarnizione 22 mm", Device.Screen());
            Assert.Contains("is disabled", Record.Exception(() => Device.Act("type RecyclerELements/0/txtQtaRicam 1")).ToString());
            Device.Act("click btnNext");
            Device.Act("type txtUsername mario");
            Device.Act("type txtPassword mario123");
            Device.Act("click BtnConfirm");
            Device.WaitFor("[btnNext] MaterialButton \"Sospendi\"");
            Device.Act("click Ricambi");
            Device.Act("type RecyclerELements/0/txtQtaRicam 2.5");
            Assert.Equal("1|2.5|2.5", Sql(DeviceDb, "SELECT p.IdMagazzini || '|' || p.Qta || '|' || r.QtaEff FROM Prelievi p JOIN StoRicam r ON r.IdCodRicam=p.IdCodRicam AND r.IdStorico=p.IdStorico WHERE p.IdStorico=1001"));
            Device.Act("click Misure");
            var s = Device.Screen();
            Assert.Contains("0: TEMP-MAND | Temperatura di mandata", s);
            Assert.Contains("1: ORE-FUNZ | Ore di funzionamento", s);
        }
    }
}
