/// <summary>
/// Declares callback delegates taking zero to three arguments, RPC, push and mock handlers built on
/// NRpcParams, a resource-update progress callback, and an interface for handling network errors.
/// </summary>
public delegate void Callback<T>(T arg1);
public delegate void Callback<T, U>(T arg1, U arg2);
public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);
public delegate void Callback();
public delegate object DelegateMock(NRpcParams request);
/// <summary>
/// Gets the response as well as the request, where DelegateMock gets only the request.
/// </summary>
public delegate object DelegateMockPart(NRpcParams request, NRpcParams response);
public delegate void DelegatePushRPC(string name, NRpcParams results);
public delegate void DelegateRPC(int error, NRpcParams results);

public delegate void DUpdateResourceDelegate(EUpdateResourceState state, float value);

public interface IHandleNetError
{
    bool HandleNetError(int error, string name, NManagerNet.ENetType type, NRpcParams results);
}
