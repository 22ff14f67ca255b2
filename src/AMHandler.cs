/*
 * Lets a typed handler take untyped messages: Handle casts to Message and calls Run, or logs the
 * type mismatch and returns; GetMessageType reports Message.
 */
using System;
using ETModel;

namespace ETHotfix
{
	public abstract class AMHandler<Message>: IMHandler where Message: class
	{
		protected abstract void Run(ETModel.Session session, Message message);

		public void Handle(ETModel.Session session, object msg)
		{
			Message message = msg as Message;
			if (message == null)
			{
				Log.Error($"Message type conversion error: {msg.GetType().Name} to {typeof (Message).Name}");
				return;
			}
			
			this.Run(session, message);
		}

		public Type GetMessageType()
		{
			return typeof (Message);
		}
	}
}
