/*
 * Calls a remote approval service over WCF and collects the messages it sends back. Each public Do
 * overload picks how the call is routed: by site, by organization id, or through the agent. It
 * then hands the IService contract type to the matching base-class invoke method. The
 * InvokeImplement override runs the operation on a channel, using the ambient context.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using UFSoft.UBF.Service;
using UFSoft.UBF.Service.Base;
using UFSoft.UBF.Util.Context;
using UFSoft.UBF.Business;
using UFSoft.UBF.Service.Remote;
using UFSoft.UBF.Exceptions;

namespace UFIDA.U9.SD.SDApproveDTOs.Proxy
{
    [Serializable]
    public class ServiceProxy : ServiceProxyBase
    { 		
		public ServiceProxy()
        {
        }
		
        /// <summary>
        /// InitKeyList runs before the base invoke in every overload, so any key setup it does must
        /// come first.
        /// </summary>
        public void Do(string targetSite)
        {
            InitKeyList();
            this.InvokeBySite<IService>(targetSite);
            return ;
		}
		
        /// <summary>
        /// Same flow as the site overload, but the target is chosen by organization id.
        /// </summary>
        public void Do(long targetOrgId)
        {
            InitKeyList();
            this.InvokeByOrg<IService>(targetOrgId);
            return ;
		}
		
		/// <summary>
		/// With no target given, the call is routed through InvokeAgent.
		/// </summary>
		public void Do()
        {
            InitKeyList();
            this.InvokeAgent<IService>();
            return ;
		}
		
		/// <summary>
		/// Passes the current context to the remote Do and stores its out messages in returnMsgs.
		/// Returns null on every path. If the channel is not an IService, Do is never called and
		/// returnMsgs is left unchanged.
		/// </summary>
		protected override object InvokeImplement<T>(T oChannel)
        {
            IContext context = ContextManager.Context;
            IService _impl = oChannel as IService;
            if (_impl != null)
            {
                _impl.Do(context,out returnMsgs);
                return null;
            }
            return null;
        }
		
        private void InitKeyList()
        {
        }
    }

    [ServiceContract(
        Namespace = "http://www.UFIDA.org", 
		Name = "UFIDA.U9.SD.SDApproveDTOs.IService"
    )]
    public interface IService
    {
        /// <summary>
        /// Known types let the listed context and exception classes be serialized through the
        /// interface-typed parameters, and the fault contracts declare which exception types the
        /// operation may return as faults.
        /// </summary>
        [ServiceKnownType(typeof(UFSoft.UBF.Util.Context.ApplicationContext))]
	    [ServiceKnownType(typeof(UFSoft.UBF.Util.Context.PlatformContext))]
	    [ServiceKnownType(typeof(UFSoft.UBF.Util.Context.ThreadContext))]
	    [ServiceKnownType(typeof(UFSoft.UBF.Business.BusinessException))]
	    [ServiceKnownType(typeof(UFSoft.UBF.Business.EntityNotExistException))]
	    [ServiceKnownType(typeof(UFSoft.UBF.Business.AttributeInValidException))]
	    [ServiceKnownType(typeof(UFSoft.UBF.Business.AttrsContainerException))]
	    [ServiceKnownType(typeof(UFSoft.UBF.Exceptions.MessageBase))]
        [FaultContract(typeof(ServiceLostException))]
        [FaultContract(typeof(ServiceException))]
        [FaultContract(typeof(ServiceExceptionDetail))]
        [FaultContract(typeof(UFSoft.UBF.ExceptionBase))]
	    [FaultContract(typeof(System.Exception))]	
        [OperationContract]
        void Do(IContext context,out IList<MessageBase> outMessages);

    }
}
