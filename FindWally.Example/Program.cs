using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using FindWally.WallyDomainServiceReference;

namespace FindWally.Example
{
    // Usage: FindWallyExample.exe [KEY NAME LAT LON]
    // Saves the Wally given, if any, then prints every Wally that the site keeps, one a line.
    internal static class Program
    {
        private static readonly AutoResetEvent completed = new AutoResetEvent(false);
        private static Exception error;

        private static int Main(string[] args)
        {
            var client = new WallyDomainServicesoapClient();
            client.SaveWallyLocationCompleted += Completed;
            client.GetFindWallyCompleted += (sender, e) =>
            {
                if (e.Error == null)
                {
                    foreach (var wally in e.Result.RootResults)
                    {
                        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}",
                            wally.Key, wally.Name, wally.Latitude, wally.Longitude));
                    }
                }
                Completed(sender, e);
            };
            client.CloseCompleted += Completed;

            bool succeeded = (args.Length != 4 || Run(() => client.SaveWallyLocationAsync(args[0], args[1],
                    double.Parse(args[2], CultureInfo.InvariantCulture), double.Parse(args[3], CultureInfo.InvariantCulture))))
                && Run(client.GetFindWallyAsync)
                && Run(client.CloseAsync);
            return succeeded ? 0 : 1;
        }

        // Starts an operation and waits for its Completed event; false, with the error printed, when it reports one.
        private static bool Run(Action start)
        {
            start();
            completed.WaitOne();
            if (error != null)
            {
                Console.Error.WriteLine(error.Message);
            }
            return error == null;
        }

        private static void Completed(object sender, AsyncCompletedEventArgs e)
        {
            error = e.Error;
            completed.Set();
        }
    }
}
