/*
 * Declares the WCF contract whose one operation returns a generated long id.
 */
using System.ServiceModel;

namespace WCFServiceTest
{
    /// <summary>
    /// Id生成服务的WCF接口
    /// </summary>
    [ServiceContract]
    public interface IIdGenContract
    {
        [OperationContract]
        long GetIdByWCF();
    }
}
