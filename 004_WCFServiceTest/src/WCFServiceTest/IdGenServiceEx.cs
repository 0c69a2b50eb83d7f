/*
 * Hosts WCF services around existing singleton objects, and implements the id contract by
 * forwarding each call to IdGenerateHelper's generator, one shared instance serving concurrent
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WCFServiceTest
{
    public class HostServiceManager
    {
        static Dictionary<string, System.ServiceModel.ServiceHost> services = new Dictionary<string, System.ServiceModel.ServiceHost>();
        public static void Add(object SingletonInstance, Type type)
        {
            // No base addresses are passed, so the endpoint addresses come from the service
            // configuration.
            System.ServiceModel.ServiceHost serviceHost = new System.ServiceModel.ServiceHost(SingletonInstance, new Uri[] { });
            serviceHost.Open();
            Console.WriteLine(serviceHost.Description.Endpoints[0].ListenUri);
            Console.WriteLine(type.Name + " Opened");
            // Keys are type names, so adding the same type twice throws.
            services.Add(type.Name, serviceHost);
        }
    }


    /// <summary>
    /// Id生成服务的WCF接口实现
    /// </summary>
    [System.ServiceModel.ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = System.ServiceModel.InstanceContextMode.Single, ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple, MaxItemsInObjectGraph = Int32.MaxValue)]
    public class IdGenService : IIdGenContract
    {
        public long GetIdByWCF()
        {
            return IdGenerateHelper.IdGenerator.GetId();
        }

        /// <summary>
        /// ServiceHost accepts a ready object only under InstanceContextMode.Single, as set above.
        /// </summary>
        public static IdGenService Instance = new IdGenService();
    }
}
