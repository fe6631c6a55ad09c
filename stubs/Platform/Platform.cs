// Stand-in for the platform libraries that the proxies compile against; not the platform itself.
// It holds only the members the proxies call. ServiceProxyBase makes the real call over WCF to the
// address that the caller's site table gives.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using UFSoft.UBF.Exceptions;
using UFSoft.UBF.Service.Remote;

namespace UFSoft.UBF
{
	[Serializable]
	public class ExceptionBase : Exception
	{
		public ExceptionBase()
		{
		}

		public ExceptionBase(string message) : base(message)
		{
		}
	}
}

namespace UFSoft.UBF.Business
{
	[Serializable]
	public class BusinessException : ExceptionBase
	{
	}

	[Serializable]
	public class EntityNotExistException : BusinessException
	{
	}

	[Serializable]
	public class AttributeInValidException : BusinessException
	{
	}

	[Serializable]
	public class AttrsContainerException : BusinessException
	{
	}
}

namespace UFSoft.UBF.Service
{
	[Serializable]
	public class ServiceException : ExceptionBase
	{
		public ServiceException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// No site serves the target of a call.
	/// </summary>
	[Serializable]
	public class ServiceLostException : ServiceException
	{
		public ServiceLostException(string message) : base(message)
		{
		}
	}

	public class ServiceExceptionDetail
	{
	}
}

namespace UFSoft.UBF.Exceptions
{
	/// <summary>
	/// A message that a service returns: its text.
	/// </summary>
	public class MessageBase
	{
		public string Message { get; set; }
	}
}

namespace UFSoft.UBF.Util.Context
{
	public interface IContext
	{
	}

	public class ApplicationContext : IContext
	{
	}

	public class PlatformContext : IContext
	{
	}

	public class ThreadContext : IContext
	{
	}

	public static class ContextManager
	{
		[ThreadStatic]
		private static IContext context;

		/// <summary>
		/// The calling thread's current context; whoever logs in sets it.
		/// </summary>
		public static IContext Context
		{
			get { return context; }
			set { context = value; }
		}
	}
}

namespace UFSoft.UBF.Service.Remote
{
	/// <summary>
	/// The sites the caller fills in: no address is built in.
	/// </summary>
	public static class SiteTable
	{
		/// <summary>
		/// Site name to the base address of its services.
		/// </summary>
		public static readonly Dictionary<string, string> Addresses = new Dictionary<string, string>();

		/// <summary>
		/// Organization ID to the name of the site that serves it.
		/// </summary>
		public static readonly Dictionary<long, string> OrgSites = new Dictionary<long, string>();

		public static string DefaultSite;
	}
}

namespace UFSoft.UBF.Service.Base
{
	public abstract class ServiceProxyBase
	{
		/// <summary>
		/// The messages of the last call, for the proxy's caller to read.
		/// </summary>
		public IList<MessageBase> returnMsgs;

		protected abstract object InvokeImplement<T>(T oChannel);

		/// <summary>
		/// Opens a channel to the service on the named site and hands it to InvokeImplement.
		/// </summary>
		protected object InvokeBySite<T>(string targetSite)
		{
			string address;
			if (targetSite == null || !SiteTable.Addresses.TryGetValue(targetSite, out address))
			{
				throw new ServiceLostException("No site named " + targetSite);
			}
			ChannelFactory<T> factory = new ChannelFactory<T>(new BasicHttpBinding());
			factory.Endpoint.Address = new EndpointAddress(address.TrimEnd('/') + "/" + factory.Endpoint.Contract.Name + ".svc");
			try
			{
				object result = this.InvokeImplement<T>(factory.CreateChannel());
				factory.Close();
				return result;
			}
			finally
			{
				factory.Abort();
			}
		}

		protected object InvokeByOrg<T>(long targetOrgId)
		{
			string site;
			if (!SiteTable.OrgSites.TryGetValue(targetOrgId, out site))
			{
				throw new ServiceLostException("No site serves organization " + targetOrgId);
			}
			return this.InvokeBySite<T>(site);
		}

		/// <summary>
		/// Calls the service on the default site.
		/// </summary>
		protected object InvokeAgent<T>()
		{
			return this.InvokeBySite<T>(SiteTable.DefaultSite);
		}
	}
}
