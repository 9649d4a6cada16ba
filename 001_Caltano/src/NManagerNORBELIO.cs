/*
 * Initialize creates a "NNKM" GameObject that survives scene loads and adds this component to it.
 * Instance is set only in Start, so it stays null until Unity runs Start for that component, and
 * InitGame has no body. HistoyMessage bundles a request's name, RPC delegate, arguments and
 * callback delegate.
 */
using UnityEngine;
using NORBELIO;
using System.Security.Cryptography;
using TouchScript;
using TouchScript.Hit;
using Google.ProtocolBuffers;

/// <summary>
/// NKM管理器
/// </summary>
public class NManagerNORBELIO : MonoBehaviour
{
	#region 字段
    static NManagerNORBELIO m_instance = null;
    #endregion

    #region 属性

    public static NManagerNORBELIO Instance
    {
        get { return m_instance; }
    }
    #endregion

    #region 方法
    /// <summary>
    /// 初始化GameObject。
    /// </summary>
    public static void Initialize()
    {
        GameObject go = new GameObject("NNKM");
        go.AddComponent<NManagerNORBELIO>();

        DontDestroyOnLoad(go);
    }

    /// <summary>
    /// 执行Start操作
    /// </summary>
    void Start()
    {
        m_instance = this;        
        InitGame();
    }


    void InitGame()
    {
    }

    #endregion
}
/// <summary>
/// 不会断线的协议历史记录
/// </summary>
public class HistoyMessage{
public string name; //协议名
public DelegateRPC rpccall; //request委托
public IMessageLite[] args; //request的参数
public NetCallbackMessage messagecall; //回调委托
    public HistoyMessage(){
		
	}
}
