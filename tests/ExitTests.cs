/*
 * Checks that clicking the main window's close icon disposes the form and leaves no stream
 * playing. The orderer declared here runs this class's collection after all others.
 */
using NorneDex.Desktop;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using static Tests.MissionControlTests;

[assembly: TestCollectionOrderer("Tests.ExitLast", "Tests")]

namespace Tests
{
    /// <summary>
    /// Runs ExitTests after every other class: the program's exit ends the message loops of the
    /// test process for good.
    /// </summary>
    public class ExitLast : ITestCollectionOrderer
    {
        /// <summary>
        /// OrderBy on a bool puts false before true and is stable. Every collection keeps its place
        /// except the one whose name ends in ExitTests, which moves to the end.
        /// </summary>
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections) =>
            testCollections.OrderBy(c => c.DisplayName.EndsWith(nameof(ExitTests)));
    }

    public class ExitTests
    {
        [Fact]
        public void CloseStopsTheStreamsAndEndsTheProgram()
        {
            using (var server = TestServer.Start())
            {
                var form = App.LogIn(server);
                OpenStreams(form, "Entrance");
                var grid = Grid(form);
                Ui.Run(() => Ui.Click(Ui.Find<PictureBox>(form, "imgClose")));
                Ui.WaitOnTestThread(() => form.IsDisposed);
                // The grid taken before closing must report zero playing streams after disposal.
                Assert.Equal(0, grid.StreamsPlaying);
            }
        }
    }
}
