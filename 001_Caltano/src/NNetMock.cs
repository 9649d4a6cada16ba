/*
 * Stands in for RPC calls by name: a DelegateMock builds a whole reply after a 0.1-second
 * coroutine delay, while a DelegateMockPart receives both the request and a response and answers
 * at once. A reply that is a boxed int is treated as an error code with a null response; any other
 * object is cast to NRpcParams with error 0. Each entry point comes in two forms, one passing
 * error and response to a DelegateRPC, the other passing only the response to a
 * NetCallbackMessage. Mock and MockPart index the maps directly, so the name must be registered,
 * which IsMock and IsMockPart report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NNetMock : MonoBehaviour
{
	private Dictionary<string, DelegateMock> m_mockMap = new Dictionary<string, DelegateMock>();

	private Dictionary<string, DelegateMockPart> m_partMockMap = new Dictionary<string, DelegateMockPart>();

	public static NNetMock Instance
	{
		get;
		private set;
	}

	public static void Initialize()
	{
		GameObject gameObject = new GameObject("NetMock");
		gameObject.AddComponent<NNetMock>();
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}

	private void Awake()
	{
		NNetMock.Instance = this;
	}

	/// <summary>
	/// Maps an RPC name to its fake reply; registering a name again replaces the reply.
	/// </summary>
	public void Register(string name, DelegateMock mock)
	{
		this.m_mockMap[name] = mock;
	}

	/// <summary>
	/// Same replace-on-repeat rule as Register but kept in a separate map, so one name can have
	/// both kinds of mock.
	/// </summary>
	public void RegisterPart(string name, DelegateMockPart mock)
	{
		this.m_partMockMap[name] = mock;
	}

	public bool IsMock(string name)
	{
		return this.m_mockMap.ContainsKey(name);
	}

	public bool IsMockPart(string name)
	{
		return this.m_partMockMap.ContainsKey(name);
	}

	public void Mock(string name, NRpcParams request, DelegateRPC callback)
	{
		// The indexer throws KeyNotFoundException for an unregistered name.
		DelegateMock mock = this.m_mockMap[name];
		base.StartCoroutine(this.MockImpl(mock, request, delegate(int error, NRpcParams response)
		{
			if (callback != null)
			{
				callback(error, response);
			}
		}));
	}

	private IEnumerator MockImpl(DelegateMock mock, NRpcParams request, Callback<int, NRpcParams> callback)
	{
		yield return new WaitForSeconds(0.1f);
		object response = mock(request);
		NDebug.Log("type : {0}", new object[]
		{
			response.GetType().ToString()
		});
		// The type is compared by full name, so only a boxed int counts as an error code; a reply
		// of another type that is not NRpcParams becomes a null response with error 0. Example: a
		// mock returning 5 calls back with (5, null).
		if (response.GetType().ToString() == "System.Int32")
		{
			callback(Convert.ToInt32(response), null);
		}
		else
		{
			callback(0, response as NRpcParams);
		}
		yield break;
	}

	public void MockPart(string name, NRpcParams request, NRpcParams response, DelegateRPC callback)
	{
		// Unlike Mock, this runs at once on the caller's stack with no delay.
		this.MockPartImpl(name, request, response, delegate(int error, NRpcParams result)
		{
			if (callback != null)
			{
				callback(error, result);
			}
		});
	}

	private void MockPartImpl(string name, NRpcParams request, NRpcParams response, Callback<int, NRpcParams> callback)
	{
		DelegateMockPart delegateMockPart = this.m_partMockMap[name];
		object obj = delegateMockPart(request, response);
		if (obj.GetType().ToString() == "System.Int32")
		{
			callback(Convert.ToInt32(obj), null);
		}
		else
		{
			callback(0, obj as NRpcParams);
		}
	}

	public void Mock(string name, NRpcParams request, NetCallbackMessage callback)
	{
		DelegateMock mock = this.m_mockMap[name];
		base.StartCoroutine(this.MockImpl(mock, request, delegate(int error, NRpcParams response)
		{
			// A nonzero error is only logged and the callback is not called, so the caller gets no
			// reply.
			if (error == 0)
			{
				callback(response);
			}
			else
			{
				NDebug.LogError("Mock Error : {0}", new object[]
				{
					error
				});
			}
		}));
	}

	public void MockPart(string name, NRpcParams request, NRpcParams response, NetCallbackMessage callback)
	{
		this.MockPartImpl(name, request, response, delegate(int error, NRpcParams result)
		{
			if (error == 0)
			{
				callback(result);
			}
			else
			{
				NDebug.LogError("MockPart Error : {0}", new object[]
				{
					error
				});
			}
		});
	}
}
