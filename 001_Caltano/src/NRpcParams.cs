/*
 * Holds RPC request parameters as a list in which each protobuf message becomes one serialized
 * byte array, in the order it was added. Static Encrypt and Decrypt run DES over raw bytes with
 * key and IV bytes cut from the static key string. The mode value is read from the system config
 * when the type is first used, so NGlobal.SysConfig must be ready by then.
 */
using Google.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 客户端向服务器端提交rpc请求时的请求参数数据结构
/// </summary>
public class NRpcParams : List<byte[]>
{
    /// <summary>
    /// 加密用的密码
    /// </summary>
    public static string key = "YOUR-32-CHARACTER-RPC-KEY-HERE!!";
	/// <summary>
	/// 密码中用作密钥的部分
	/// </summary>
	public static byte[] bKey = Encoding.UTF8.GetBytes (key.Substring (0, 8));
	/// <summary>
	/// 密码中用作偏移的部分
	/// </summary>
    public static byte[] bIV = Encoding.UTF8.GetBytes (key.Substring (24, 8));
	/// <summary>
	/// 从配置中读入的加密、解密类型
	/// </summary>
	public static int mode = NGlobal.SysConfig.GetIntConfigValue ("clientDecryptMode");
    /// <summary>
    /// 添加数据条目的方法
    /// </summary>
    /// <param name="data">数组格式的数据条目</param>
    /// <returns>当前的参数对象自身，链式连接用</returns>
    public NRpcParams AddData(IMessageLite[] data)
    {
        foreach (IMessageLite item in data)
        {
            // Each message is serialized separately; the entries are not joined into one buffer.
            Add(item.ToByteArray());
        }
        return this;
    }
	/// <summary>
	/// 添加数据条目的静态方法，要求传入数组格式参数
	/// </summary>
	/// <param name="data">数组格式的数据条目</param>
	/// <returns>新构建的参数对象</returns>
    public static NRpcParams CreateRpcParams(IMessageLite[] data)
    {
        NRpcParams param = new NRpcParams();
        param.AddData(data);
        return param;
    }
	/// <summary>
	/// 添加数据条目的静态方法，传入单项参数
	/// </summary>
	/// <param name="data">单项参数</param>
	/// <returns>新构建的参数对象</returns>
    public static NRpcParams CreateRpcParams(IMessageLite data)
    {
        // The collection initializer calls Add once, giving a list with exactly one entry.
        return new NRpcParams { data.ToByteArray() };
    }
	/// <summary>
	/// 对目标数据加密的静态方法
	/// </summary>
	/// <param name="src">要求加密的原文</param>
	/// <returns>加密后的密文</returns>
	public static byte[] Encrypt(byte[] src) 
	{
		// Any exception, including a null src, makes the method return null, so callers must test
		// the result.
		try{
			// Uses the provider's default mode and padding (CBC, PKCS7), so the output is rounded
			// up to whole 8-byte blocks; for example 10 input bytes give 16, and 16 give 24.
			DESCryptoServiceProvider DESProvider = new DESCryptoServiceProvider();  
			MemoryStream MemStream = new MemoryStream();
			CryptoStream DESStream = new CryptoStream( MemStream,  
			                                          DESProvider.CreateEncryptor(bKey, bIV),  
			                                          CryptoStreamMode.Write);  
			DESStream.Write( src, 0, src.Length);  
			// Writes the final padded block; without this call the last partial block would be
			// missing from MemStream.
			DESStream.FlushFinalBlock();
			return MemStream.ToArray();
		}catch {
			return null;
		}
	}

	/// <summary>
	/// 对目标数据的解密方法
	/// </summary>
	/// <param name="src">要求解密的密文</param>
	/// <returns>解密后的原文</returns>
	public static byte[] Decrypt(byte[] src) 
	{
		// A wrong key or IV, or corrupted input, fails the padding check in FlushFinalBlock, and
		// the method then returns null.
		try{
			DESCryptoServiceProvider DESProvider =new DESCryptoServiceProvider();
			MemoryStream MemStream = new MemoryStream();
			CryptoStream DESStream = new CryptoStream(MemStream, 
			                                          DESProvider.CreateDecryptor(bKey, bIV),
			                                          CryptoStreamMode.Write);
			DESStream.Write( src, 0, src.Length);
			DESStream.FlushFinalBlock();
			return MemStream.ToArray();
		}catch {
			return null;
		}
	}

}
