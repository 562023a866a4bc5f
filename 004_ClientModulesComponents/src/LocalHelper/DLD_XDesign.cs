using System;
using System.Runtime.InteropServices;

namespace Client.Modules.Components.LocalHelper
{
    public class DLD_XDesign
    {
        /// <summary>
        /// 创建并初始化Soap结构
        /// </summary>
        /// <returns> 返回SOAP结构指针，创建失败则为"0" </returns>
        [DllImport("XDesignEx.dll", EntryPoint = "wsCreateStructSoap",
                     CharSet = CharSet.Ansi)]
        public static extern IntPtr wsCreateStructSoap();

        /// <summary>
        /// 销毁Soap结构
        /// </summary>
        /// <param name="test_soap">SOAP结构指针</param>
        [DllImport("XDesignEx.dll", EntryPoint = "wsDestoryStructSoap",
                     CharSet = CharSet.Ansi)]
        public static extern void wsDestoryStructSoap(IntPtr test_soap);

        /// <summary>
        /// 设置服务器地址，该接口为可选，如不设置默认为192.168.18.96:6888
        /// </summary>
        /// <param name="test_soap">SOAP结构指针</param>
        /// <param name="strSoapPoint">服务器ip地址</param>
        /// <param name="strExtInfo">扩展数据PORT为端口，如：PORT=8080</param>
        /// <returns></returns>
        [DllImport("XDesignEx.dll", EntryPoint = "wsSetServerInfo",
                     CharSet = CharSet.Ansi)]
        public static extern int wsSetServerInfo(IntPtr test_soap,
            string strSoapPoint, string strExtInfo);

        /// <summary>
        /// 用户到服务器授权，返回认证key用于后续接口。认证失败，或者网络异常，需重新生成key
        /// </summary>
        /// <param name="test_soap">SOAP结构指针</param>
        /// <param name="strAppId">应用ID 其余对应服务器端的值</param>
        /// <param name="strAuthenID">授权ID</param>
        /// <param name="strAuthenPwd">授权Key</param>
        /// <param name="strExtInfo">扩展信息</param>
        /// <param name="iRsp">请求结构指针 0：请求成功  1：请求失败</param>
        /// <returns></returns>
        [DllImport("XDesignEx.dll", EntryPoint = "wsGetAgentInfo",
                     CharSet = CharSet.Ansi)]
        public static extern IntPtr wsGetAgentInfo(IntPtr test_soap, string strAppId, string strAuthenID,
                    string strAuthenPwd, string strExtInfo, ref int iRsp);
        /// <summary>
        /// 解析返回值
        /// </summary>
        /// <param name="strRetmsg"> 返回消息结构指针 </param>
        /// <param name="strLabel"> 字段标识 </param>
        /// <param name="pbData"> 解析后的数据指针 </param>
        /// <returns> 解析后的数据长度 </returns>
        [DllImport("XDesignEx.dll", EntryPoint = "wsGetRetData",
                    CharSet = CharSet.Ansi)]
        public static extern int wsGetRetData(string strRetmsg, string strLabel, byte[] pbData);


        /// <summary>
        /// 发送指纹注册请求
        /// </summary>
        /// <param name="test_soap">Soap结构指针</param>
        /// <param name="strAppID">应用ID 其余对应服务器端的值</param>
        /// <param name="strAuthenID">授权ID</param>
        /// <param name="strAuthenPwd">授权Key</param>
        /// <param name="strFingerData">注册的指纹数据xml格式：&lt;cmd rowid="1"&gt;&lt;userID&gt;513221111&lt;/userID&gt; 
        /// &lt;fingerMark&gt;157517FC-ADD5-4AE9-8ED2-5AB11BE4D3EA&lt;/fingerMark&gt;&lt;fingerData&gt;9A29070118F429----xxx---A577E610&lt;/fingerData&gt;
        /// &lt;term_type&gt;330&lt;/term_type&gt;&lt;blessNumber&gt;1&lt;/blessNumber&gt;&lt;bussType&gt;20&lt;/bussType&gt;&lt;/cmd&gt;
        /// 对应字段如下
        /// userID 客户编码
        /// fingerMark 指纹特征串
        /// fingerData 指纹数据 原始样本的Base64
        /// term_type 办理方式 柜台办理330
        /// blessNumber 套餐ID
        /// bussType 业务类型 20
        /// </param>
        /// <param name="strExtInfo">扩展信息</param>
        /// <param name="iRsp">返回处理结果 0：请求成功  1：请求失败</param>
        /// <returns>返回</returns>
        [DllImport("XDesignEx.dll", EntryPoint = "wsFPEnroll",
                    CharSet = CharSet.Ansi)]
        public static extern IntPtr wsFPEnroll(IntPtr test_soap, string strAppID, string strAuthenID,
                   string strAuthenPwd, string strFingerData, string strExtInfo,ref int iRsp);


        /// <summary>
        /// 获取指定用户指纹
        /// </summary>
        /// <param name="test_soap">Soap结构指针</param>
        /// <param name="strAppID">应用ID 其余对应服务器端的值</param>
        /// <param name="strAuthenID">授权ID</param>
        /// <param name="strAuthenPwd">授权Key</param>
        /// <param name="strUserID">用户编码</param>
        /// <param name="strExtInfo">扩展信息</param>
        /// <param name="iRsp">返回处理结果 0：请求成功  1：请求失败</param>
        /// <returns></returns>
        [DllImport("XDesignEx.dll", EntryPoint = "wsFPGetFingers",
                    CharSet = CharSet.Ansi)]
        public static extern IntPtr wsFPGetFingers(IntPtr test_soap, string strAppID, string strAuthenID,
                   string strAuthenPwd, string strUserID, string strExtInfo,ref int iRsp);


        /// <summary>
        /// 删除指定用户的所有登记指纹信息
        /// </summary>
        /// <param name="test_soap">Soap结构指针</param>
        /// <param name="strAppId">应用ID 其余对应服务器端的值</param>
        /// <param name="strAuthenID">授权ID</param>
        /// <param name="strAuthenPwd">授权Key</param>
        /// <param name="strUserID">用户编码</param>
        /// <param name="strExtInfo">扩展信息</param>
        /// <param name="iRsp">返回认证报文</param>
        /// <returns></returns>
        [DllImport("XDesignEx.dll", EntryPoint = "wsDelUser",
                     CharSet = CharSet.Ansi)]
        public static extern IntPtr wsDelUser(IntPtr test_soap, string strAppId, string strAuthenID,
                    string strAuthenPwd, string strUserID, string strExtInfo,ref int iRsp);

        /// <summary>
        /// 指纹核验
        /// </summary>
        /// <param name="test_soap">SOAP结构指针</param>
        /// <param name="strAppId">应用ID 其余对应服务器端的值</param>
        /// <param name="strAuthenID">授权ID</param>
        /// <param name="strAuthenPwd">授权Key</param>
        /// <param name="strFingerData">指纹请求数据xml格式：<cmd><userID>205305519</userID><fingerData>161AF629--下略--62A78F64</fingerData></cmd></param>
        /// <param name="strExtInfo">扩展信息 </param>
        /// <param name="iRsp">返回文件保存地址</param>
        /// <returns></returns>
        [DllImport("XDesignEx.dll", EntryPoint = "wsFPVerify",
                     CharSet = CharSet.Ansi)]
        public static extern IntPtr wsFPVerify(IntPtr test_soap, string strAppId, string strAuthenID,
                    string strAuthenPwd, string strFingerData, string strExtInfo,ref int iRsp);

        /// <summary>
        /// 指纹识别
        /// </summary>
        /// <param name="test_soap">SOAP结构指针</param>
        /// <param name="strAppId">应用ID 其余对应服务器端的值</param>
        /// <param name="strAuthenID">授权ID </param>
        /// <param name="strAuthenPwd">授权Key</param>
        /// <param name="strFingerData">指纹识别数据 xml格式：<cmd rowid="1"><fingerData>161AF629--下略--62A78F64</fingerData></cmd></param>
        /// <param name="strExtInfo">扩展信息</param>
        /// <param name="iRsp">返回标准XML</param>
        /// <returns></returns>
        [DllImport("XDesignEx.dll", EntryPoint = "wsFPIdentify",
                     CharSet = CharSet.Ansi)]
        public static extern IntPtr wsFPIdentify(IntPtr test_soap, string strAppId, string strAuthenID,
                    string strAuthenPwd, string strFingerData, string strExtInfo, ref int iRsp);
    }
}
