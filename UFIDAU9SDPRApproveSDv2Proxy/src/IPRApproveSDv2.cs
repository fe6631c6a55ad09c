/*
 * Declares the service contract for one remote operation, Do, which takes the caller's context, a
 * list of bill ID/code DTOs and an actions string, and returns a single SDReturnDTOData. Messages
 * produced during the call come back separately through the out parameter. The proxy class opens a
 * channel on this interface and invokes Do through it.
 */
namespace UFIDA.U9.SD.PRApproveSDv2.Proxy
{
	using System;
	using System.ServiceModel;
	using System.Collections.Generic;
	
	using UFSoft.UBF.Util.Context;
	using UFSoft.UBF.Exceptions;
	using UFSoft.UBF.Service;
	using UFSoft.UBF.Service.Base;
	
	using UFIDA.U9.SD.SDApproveDTOs;


	#region ServicesContract
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.UFIDA.example", Name="UFIDA.U9.SD.PRApproveSDv2.IPRApproveSDv2")]
	public interface IPRApproveSDv2
	{

		/// <summary>
		/// The known types let the serializer recognise these context and business exception
		/// classes when they travel inside the context argument or the message list. The fault
		/// contracts list the exception types the operation may return as faults.
		/// </summary>
		[System.ServiceModel.ServiceKnownType(typeof(UFSoft.UBF.Util.Context.ApplicationContext))]
		[System.ServiceModel.ServiceKnownType(typeof(UFSoft.UBF.Util.Context.PlatformContext))]
		[System.ServiceModel.ServiceKnownType(typeof(UFSoft.UBF.Util.Context.ThreadContext))]
		[System.ServiceModel.ServiceKnownType(typeof(UFSoft.UBF.Business.BusinessException))]
		[System.ServiceModel.ServiceKnownType(typeof(UFSoft.UBF.Business.EntityNotExistException))]
		[System.ServiceModel.ServiceKnownType(typeof(UFSoft.UBF.Business.AttributeInValidException))]
		[System.ServiceModel.ServiceKnownType(typeof(UFSoft.UBF.Business.AttrsContainerException))]
		[System.ServiceModel.ServiceKnownType(typeof(UFSoft.UBF.Exceptions.MessageBase))]
		[System.ServiceModel.FaultContractAttribute(typeof(UFSoft.UBF.Service.ServiceLostException))]
		[System.ServiceModel.FaultContractAttribute(typeof(UFSoft.UBF.Service.ServiceException))]
		[System.ServiceModel.FaultContractAttribute(typeof(UFSoft.UBF.Service.ServiceExceptionDetail))]
		[System.ServiceModel.FaultContractAttribute(typeof(UFSoft.UBF.ExceptionBase))]
		[System.ServiceModel.FaultContractAttribute(typeof(System.Exception))]
		[System.ServiceModel.OperationContractAttribute()]
		UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData Do(
			UFSoft.UBF.Util.Context.IContext context,out System.Collections.Generic.IList<UFSoft.UBF.Exceptions.MessageBase> outMessages
			,System.Collections.Generic.List<UFIDA.U9.SD.SDApproveDTOs.SDApproveIDCodeDTOData> bills,string actions);

	}


	#endregion ServicesContract
}
