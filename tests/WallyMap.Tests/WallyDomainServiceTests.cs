/*
 * xUnit builds one Site for the whole class but a new test instance per test. The constructor and
 * Dispose therefore clear the wally file and client around every test. Each test drives the
 * generated async client through Call, which turns a Completed event into a blocking wait. It then
 * checks either the WALLY elements of the XML file the service writes, or the query's RootResults.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using FindWally.WallyDomainServiceReference;
using Xunit;

namespace WallyMap.Tests
{
    public class WallyDomainServiceTests : IClassFixture<Site>, IDisposable
    {
        private readonly Site site;
        private readonly WallyDomainServicesoapClient client;

        public WallyDomainServiceTests(Site site)
        {
            this.site = site;
            // File.Delete does nothing when the file is absent, so the first test also starts
            // clean.
            File.Delete(site.WallyFile);
            client = new WallyDomainServicesoapClient(new BasicHttpBinding(), site.Address);
        }

        public void Dispose()
        {
            // Abort closes the channel without a close exchange, so it works whatever state the
            // test left the client in, Closed included.
            client.Abort();
            File.Delete(site.WallyFile);
        }

        [Fact]
        public void SaveWallyLocationCreatesTheFileThenAddsToIt()
        {
            Save("k1", "Plaza Mayor", 40.4155, -3.7074);
            // SavedWallys joins attribute values in document order, so this expects key, name,
            // latitude, longitude, with the doubles written as 40.4155 and -3.7074.
            Assert.Equal(new[] { "k1 Plaza Mayor 40.4155 -3.7074" }, SavedWallys());

            Save("k2", "Retiro", 40.4153, -3.6845);
            Assert.Equal(new[] { "k1 Plaza Mayor 40.4155 -3.7074", "k2 Retiro 40.4153 -3.6845" }, SavedWallys());
        }

        [Fact]
        public void SaveWallyLocationKeepsEverySaveMadeAtTheSameTime()
        {
            Save("k0", "Sol", 40.4169, -3.7035);
            var keys = Enumerable.Range(1, 20).Select(i => "k" + i).ToArray();
            // Up to 20 saves may run at once, each on its own client. With k0 already saved, the
            // file must end with 21 WALLY elements.
            Parallel.ForEach(keys, new ParallelOptions { MaxDegreeOfParallelism = keys.Length }, key =>
            {
                var other = new WallyDomainServicesoapClient(new BasicHttpBinding(), site.Address);
                Save(other, key, "Sol", 40.4169, -3.7035);
                other.Abort();
            });
            Assert.Equal(keys.Length + 1, SavedWallys().Length);
        }

        [Fact]
        public void GetFindWallyAnswersNoneWithoutAFileThenEverySavedWally()
        {
            // The constructor removed the file, so the query must answer an empty array rather
            // than fail.
            Assert.Empty(Find().RootResults);

            Save("k1", "Plaza Mayor", 40.4155, -3.7074);
            Save("k2", "Retiro", 40.4153, -3.6845);
            Assert.Equal(
                new[] { Tuple.Create("k1", "Plaza Mayor", 40.4155, -3.7074), Tuple.Create("k2", "Retiro", 40.4153, -3.6845) },
                Find().RootResults.Select(w => Tuple.Create(w.Key, w.Name, w.Latitude, w.Longitude)));
        }

        [Fact]
        public void OpenAsyncOpensAndCloseAsyncClosesTheClient()
        {
            Call<AsyncCompletedEventArgs>(handler => client.OpenCompleted += handler, () => client.OpenAsync());
            Assert.Equal(CommunicationState.Opened, client.State);

            Call<AsyncCompletedEventArgs>(handler => client.CloseCompleted += handler, () => client.CloseAsync());
            Assert.Equal(CommunicationState.Closed, client.State);
        }

        private void Save(string key, string name, double lat, double lon)
        {
            Save(client, key, name, lat, lon);
        }

        private static void Save(WallyDomainServicesoapClient by, string key, string name, double lat, double lon)
        {
            Call<AsyncCompletedEventArgs>(handler => by.SaveWallyLocationCompleted += handler,
                () => by.SaveWallyLocationAsync(key, name, lat, lon));
        }

        private QueryResultOfWallys Find()
        {
            return Call<GetFindWallyCompletedEventArgs>(handler => client.GetFindWallyCompleted += handler,
                () => client.GetFindWallyAsync()).Result;
        }

        private string[] SavedWallys()
        {
            return XDocument.Load(site.WallyFile).Root.Elements("WALLY")
                .Select(w => string.Join(" ", w.Attributes().Select(a => a.Value)))
                .ToArray();
        }

        // Starts an operation and waits for its Completed event, raised on a pool thread.
        private static T Call<T>(Action<EventHandler<T>> subscribe, Action start) where T : AsyncCompletedEventArgs
        {
            var completed = new TaskCompletionSource<T>();
            // TrySetResult matters because handlers stay subscribed. A second Save on the same
            // client also fires the first Save's handler, whose task is already completed.
            subscribe((sender, e) => completed.TrySetResult(e));
            // With no synchronization context, the client raises Completed on a pool thread
            // instead of posting it back to a context this thread blocks in Wait.
            SynchronizationContext.SetSynchronizationContext(null);
            start();
            Assert.True(completed.Task.Wait(TimeSpan.FromMinutes(1)), "no Completed event");
            // A service fault shows up here as Error, giving one failure point for every
            // operation, before Result could rethrow it.
            Assert.Null(completed.Task.Result.Error);
            return completed.Task.Result;
        }
    }
}
