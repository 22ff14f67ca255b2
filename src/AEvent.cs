/*
 * Abstract event handlers for zero to three arguments, each implementing IEvent by routing one
 * Handle overload to a typed Run. A dispatcher calls Handle with object arguments. The class whose
 * argument count matches casts them and calls Run, and every other overload throws
 * NotImplementedException, so the caller must pass exactly as many arguments as the subclass
 * declares.
 */
using System;

namespace ETHotfix
{
	public abstract class AEvent: IEvent
	{
		public abstract void Run();

		public void Handle()
		{
			Run();
		}

		public void Handle(object a)
		{
			throw new NotImplementedException();
		}

		public void Handle(object a, object b)
		{
			throw new NotImplementedException();
		}

		public void Handle(object a, object b, object c)
		{
			throw new NotImplementedException();
		}
	}

	public abstract class AEvent<A>: IEvent
	{
		public abstract void Run(A a);

		public void Handle()
		{
			throw new NotImplementedException();
		}

		public void Handle(object a)
		{
			// The cast throws InvalidCastException when the object is not an A; null passes only
			// when A is a reference or nullable type.
			Run((A)a);
		}

		public void Handle(object a, object b)
		{
			throw new NotImplementedException();
		}

		public void Handle(object a, object b, object c)
		{
			throw new NotImplementedException();
		}
	}

	public abstract class AEvent<A, B>: IEvent
	{
		public abstract void Run(A a, B b);

		public void Handle()
		{
			throw new NotImplementedException();
		}

		public void Handle(object a)
		{
			throw new NotImplementedException();
		}

		public void Handle(object a, object b)
		{
			Run((A)a, (B)b);
		}

		public void Handle(object a, object b, object c)
		{
			throw new NotImplementedException();
		}
	}

	public abstract class AEvent<A, B, C>: IEvent
	{
		public abstract void Run(A a, B b, C c);

		public void Handle()
		{
			throw new NotImplementedException();
		}

		public void Handle(object a)
		{
			throw new NotImplementedException();
		}

		public void Handle(object a, object b)
		{
			throw new NotImplementedException();
		}

		public void Handle(object a, object b, object c)
		{
			Run((A)a, (B)b, (C)c);
		}
	}
}
