/*
 * Console entry point that opens a WCF host around the shared IdGenService instance, prints its
 * first endpoint address, then serves until input arrives.
 */
using System;

using System.ServiceModel;
using System.ServiceModel.Description;

namespace WCFServiceTest
{
    class Program
    {
        static void Main(string[] args)
        {
            ServiceHost host = new ServiceHost(IdGenService.Instance);//服务，单例实例
            host.Open();
            Console.WriteLine(typeof(IdGenService) + " Opened");
            Console.WriteLine(@"服务地址：" + host.Description.Endpoints[0].ListenUri);
            Console.Read();
        }
    }
}
