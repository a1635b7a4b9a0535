/*
 * Applies the remoting settings from the process configuration file, then sleeps the main thread
 * forever so the configured objects stay served.
 */
using System;
using System.Runtime.Remoting;
using System.Threading;

namespace oblato
{
    public class Program
    {
        public static void Main(string[] args)
        {
            RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);
            Console.WriteLine("oblato no ar");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
