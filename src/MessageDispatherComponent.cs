/*
 * Builds an opcode-to-handler table in Awake and then sends each incoming MessageInfo to every
 * handler stored for its opcode. Awake scans every type from Game.System.GetTypes that carries
 * MessageHandlerAttribute, creates an instance, and keys it by the opcode of its message type.
 * When the ETModel dispatcher and opcode table exist on the scene, each handler is also wrapped in
 * a MessageProxy and registered there, so messages that ETModel dispatches reach handlers defined
 * here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 用来实现消息分发
	/// </summary>
	public class MessageDispatherComponent: Component, IAwake
	{
	    public static MessageDispatherComponent Instance { get; private set; }

		private readonly Dictionary<ushort, List<IMHandler>> handlers = new Dictionary<ushort, List<IMHandler>>();

		public void Awake()
		{
			Instance = this;
			this.handlers.Clear();

			ETModel.MessageDispatherComponent messageDispatherComponent = ETModel.Game.Scene.GetComponent<ETModel.MessageDispatherComponent>();
			ETModel.OpcodeTypeComponent opcodeTypeComponent = ETModel.Game.Scene.GetComponent<ETModel.OpcodeTypeComponent>();

            List<Type> types = Game.System.GetTypes();
			foreach (Type type in types)
			{
				object[] attrs = type.GetCustomAttributes(typeof(ETModel.MessageHandlerAttribute), false);
				if (attrs.Length == 0)
				{
					continue;
				}

				// Needs a public parameterless constructor; otherwise Activator throws and the
				// rest of the scan does not run.
				object obj = Activator.CreateInstance(type);

				IMHandler imHandler = obj as IMHandler;
				if (imHandler == null)
				{
					Log.Error($"Message handler {type.Name} needs to inherit IMHandler");
					continue;
				}
			    Type messageType = imHandler.GetMessageType();
			    ushort opcode = OpcodeTypeComponent.Instance.GetOpcodeByResponse(messageType);
				// Zero means the message type has no opcode in this table; such a handler is not
				// stored locally but can still be proxied below.
				if (opcode != 0)
				{
				    this.RegisterHandler(opcode, imHandler);
				}

				// 热更层注册处理map协议
				if (messageDispatherComponent != null && opcodeTypeComponent != null)
				{
					ushort messageOpcode = opcodeTypeComponent.GetOpcodeByResponse(messageType);
					if (messageOpcode != 0)
					{
						ETModel.MessageProxy messageProxy = new ETModel.MessageProxy(messageType, (session, message) =>
						{
							imHandler.Handle(session, message);
						});

						messageDispatherComponent.RegisterHandler(messageOpcode, messageProxy);
					}
				}
			}
		}

		public void RegisterHandler(ushort opcode, IMHandler handler)
		{
			if (!this.handlers.ContainsKey(opcode))
			{
				this.handlers.Add(opcode, new List<IMHandler>());
			}
			this.handlers[opcode].Add(handler);
		}

		public void Handle(ETModel.Session session, ETModel.MessageInfo messageInfo)
		{
			List<IMHandler> actions;
			if (!this.handlers.TryGetValue(messageInfo.Opcode, out actions))
			{
				Log.Error($"Message {messageInfo.Message.GetType().FullName} has not been handled");
				return;
			}

			// Each handler runs in its own try block, so one that throws is logged and the rest
			// still run.
			foreach (IMHandler ev in actions)
			{
				try
				{
					ev.Handle(session, messageInfo.Message);
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
		}
	}
}
