/*
 * Keeps two registries, one for requests and one for responses, each mapping a ushort opcode both
 * ways to a message type and holding one prebuilt instance per opcode. Awake sets the static
 * Instance and clears the request instances, then MessageBindingManager fills both tables through
 * the Bind methods. Senders ask for the opcode of a message type, and receivers ask for the stored
 * instance of an opcode and deserialize into it.
 */
using System;
using System.Collections.Generic;
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	public class OpcodeTypeComponent : Component, IAwake
	{
		public static OpcodeTypeComponent Instance { get; private set; }

		private readonly DoubleMap<ushort, Type> opcodeTypesRequest = new DoubleMap<ushort, Type>();
		private readonly Dictionary<ushort, object> typeMessagesRequest = new Dictionary<ushort, object>();

		private readonly DoubleMap<ushort, Type> opcodeTypesResponse = new DoubleMap<ushort, Type>();
		private readonly Dictionary<ushort, object> typeMessagesResponse = new Dictionary<ushort, object>();

		public void Awake()
		{
			Instance = this;

			this.typeMessagesRequest.Clear();

			MessageBindingManager.BindingMessageRquest();
			MessageBindingManager.BindingMessageResponse();
		}

		public void BindMessageRequest<T>(uint code) where T:IMessage
		{
			// The uint is truncated to 16 bits, so 65537 is stored as opcode 1.
			ushort opcode = (ushort)code;
			Type type = typeof (T);

			if (this.opcodeTypesRequest.ContainsKey(opcode))
			{
				// A repeated opcode is logged and skipped, so the first binding is kept.
				Log.Error($"Add opcode repeat : {opcode}  type : {type}");
				return;
			}
			
			this.opcodeTypesRequest.Add(opcode, type);
			this.typeMessagesRequest.Add(opcode, Activator.CreateInstance(type));
		}
		public void BindMessageResponse<T>(uint code) where T:IMessage
		{
			ushort opcode = (ushort)code;
			Type type = typeof (T);

			if (this.opcodeTypesResponse.ContainsKey(opcode))
			{
				Log.Error($"Add opcode repeat : {opcode}  type : {type}");
				return;
			}
			
			this.opcodeTypesResponse.Add(opcode, type);
			this.typeMessagesResponse.Add(opcode, Activator.CreateInstance(type));
		}

		public ushort GetOpcodeByRequest(Type type)
		{
			return this.opcodeTypesRequest.GetKeyByValue(type);
		}

		public object GetTypeInstanceByRequest(ushort opcode)
		{
			// An unbound opcode makes the indexer throw, unlike the response lookup, which returns
			// null.
			return this.typeMessagesRequest[opcode];
		}
		
		public ushort GetOpcodeByResponse(Type type)
		{
			return this.opcodeTypesResponse.GetKeyByValue(type);
		}

		public object GetTypeInstanceByResponse(ushort opcode)
		{
			try
			{
				if (typeMessagesResponse.ContainsKey(opcode))
				{
					return this.typeMessagesResponse[opcode];
				}
			}
			catch (Exception e)
			{
				Log.Error($"opcode : {opcode} e:{e}");
			}

			return null;
		}
	}
}
