/*
 * Fetches one id from a WCF service through a ClientBase proxy, prints it, then waits for console
 * input before exiting.
 */
using System;
using System.Net.Sockets;
using System.ServiceModel;
using WCFServiceTest;
using System.ServiceModel.Description;

namespace ConsoleApplication2
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine(new ClientIdService().GetIdByWCF());
            Console.Read();


        }
    }

    public class ClientIdService : ClientBase<IIdGenContract>, IIdGenContract
    {
        public long GetIdByWCF()
        {
            // Forwards the call over the channel ClientBase opens from the endpoint configuration.
            return base.Channel.GetIdByWCF();
        }
    }

}
