/*
 * Checks how the app starts: the inspections list comes first, and the side menu lists the
 * inspection pages and other apps. An entry for another app starts it when the device settings
 * mark it as installed, and otherwise opens its store page. A camera permission refused at start
 * closes the app after a toast.
 */
using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// The start: MainActivity, App, the Root menu and the inspections list.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void TheStartShowsTheInspectionsListAndTheMenuListsItsEntries()
        {
            using (var tablet = new TabletSession())
            {
                // The first screen, before any command, is the inspections list.
                Assert.StartsWith("== Sopralluoghi", tablet.Screen);

                var menu = tablet.Send("menu");
                Assert.Contains("row: Sopralluoghi", menu);
                Assert.Contains("row: Scarica", menu);
                Assert.Contains("row: Rapportino Pozzo Caldo", menu);
                Assert.Contains("label: Altro", menu);
                Assert.Contains("App Libretto Misure", menu);
            }
        }

        [Fact]
        public void AnotherAppOfTheMenuIsLaunchedWhenInstalledElseItsStorePageOpens()
        {
            // Only the measurements app is marked as installed, so the two menu taps below take
            // different paths.
            using (var tablet = new TabletSession("installed = com.quatevio.applibrettomisure"))
            {
                tablet.Send("menu");
                var launched = tablet.Send("tap App Libretto Misure");
                Assert.Contains("-- started: Intent { act=android.intent.action.MAIN cmp=com.quatevio.applibrettomisure/", launched);

                tablet.Send("menu");
                var store = tablet.Send("tap App Sicurezza Cantieri");
                // The site-safety app is not installed, so its entry opens its market page
                // instead.
                Assert.Contains("-- started: Intent { act=android.intent.action.VIEW dat=market://details?id=com.quatevio.appsicurezzacantieri }", store);
            }
        }

        [Fact]
        public void ARefusedPermissionClosesTheAppWithItsToast()
        {
            // The camera permission is refused at start, so the first screen already shows the
            // toast and the app closing.
            using (var tablet = new TabletSession("refused = Camera"))
            {
                Assert.Contains("-- toast: Permissions are needed to continue", tablet.Screen);
                Assert.Contains("-- the app has closed", tablet.Screen);
            }
        }
    }
}
