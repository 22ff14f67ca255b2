/*
 * Hotfix-side wrapper around a model Session. Awake adds a HotfixMessageComponent whose callbacks
 * send each incoming message to Run and dispose this object along with the model session. Run
 * deserializes into the response instance registered in OpcodeTypeComponent and hands the result
 * to MessageDispatherComponent.
 */
using System;
using System.IO;
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	public class Session : Entity, IAwake<ETModel.Session>
	{
		public ETModel.Session session;
		
		public void Awake(ETModel.Session mSession)
		{
			session = mSession;
			
			HotfixMessageComponent hotfixMessageComponent = mSession.AddComponent<HotfixMessageComponent>();
			hotfixMessageComponent.MessageCallback = (s, opcode, memoryStream) => Run(s, opcode, memoryStream);
			hotfixMessageComponent.DisposeCallback = (s) => Dispose();
		}
		
		public override void Dispose()
		{
			// Repeated Dispose calls do nothing, so the model session is disposed on the first
			// call only.
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
            session.Dispose();
		}
		
		public void Run(ETModel.Session s, ushort opcode, MemoryStream memoryStream)
		{
			try
			{
				object instance = OpcodeTypeComponent.Instance.GetTypeInstanceByResponse(opcode);
				if (instance == null)
				{
					Log.Error($"[Hotfix.Session] response instance null, opcode: {opcode}");
					return;
				}
				object message = ETModel.NetworkComponent.Instance.MessagePacker.DeserializeFrom(instance, memoryStream);
				MessageDispatherComponent.Instance.Handle(session, new MessageInfo(opcode, message));
            }
            catch (Exception e)
			{
				// Errors are logged and not rethrown, so one bad packet does not escape to the
				// caller of the message callback.
				Log.Error("Session error :" + e);
			}
        }
		
		public void Send(IMessage message)
		{
			ushort opcode = OpcodeTypeComponent.Instance.GetOpcodeByRequest(message.GetType());
			// A result of 0 is treated as an unbound type, and nothing is sent.
			if (opcode == 0)
			{
				return;
			}
			this.Send(opcode, message);
		}
		
		private void Send(ushort opcode, IMessage message)
		{
			this.session.Send(opcode, message);
		}
	}
	
}
