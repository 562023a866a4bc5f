/*
 * Wraps one native SOAP structure from DLD_XDesign: the constructor creates it, the finalizer
 * destroys it, and m_soap is the handle passed as test_soap.
 */
using System;




namespace Client.Modules.Components.LocalHelper
{
    /// <summary>
    /// 该类管理进程空间内的唯一资源m_soap,它是非共享的，建议为每个线程保留一个实例
    /// 通过使用非共享全局资源,可以利用利用SOAP多连接的优势，不用每次请求都重建SOAP底层结构
    /// </summary>
    public class TrustLinkWSClientThread
    {
        /// <summary>
        /// 管理该线程内的SOAP结构
        /// </summary>
        public IntPtr m_soap;
        public TrustLinkWSClientThread()
        {
            m_soap = DLD_XDesign.wsCreateStructSoap();
        }

        ~TrustLinkWSClientThread()
        {
            DLD_XDesign.wsDestoryStructSoap(this.m_soap);
        }
    }
}
