/*
 * Sends one Do request to the approval service and returns its result. A caller sets Bills and
 * Actions, then calls one of three Do overloads, which target a named site, an organisation ID or
 * the default endpoint. Each overload first runs InitKeyList over the bills and then hands off to
 * the base invoker. The base invoker calls InvokeImplement with an open channel, and
 * InvokeImplement forwards the current context, the stored bills and the stored actions to the
 * contract's Do.
 */
namespace UFIDA.U9.SD.PRApproveSDv2.Proxy
{
	using System;
	using System.Collections.Generic;
	using UFSoft.UBF.Service.Base;
	using System.ServiceModel;
	using UFSoft.UBF.Util.Context;
	using System.Collections;
	using UFIDA.U9.SD.SDApproveDTOs;

	#region propertyProxy Header

	/// <summary>
	/// PRApproveSDv2Proxy代理类，实现服务暴露的MethodBy(PRApproveSDv2Th0)参数及返回对象的类型
	/// </summary>
	[System.SerializableAttribute()]
	public class PRApproveSDv2Proxy : UFSoft.UBF.Service.Base.ServiceProxyBase
	{
		#region Serialize Private Fields


		/// <summary>
		/// This list is sent as the contract's bills argument. It may be null, in which case
		/// InitKeyList skips it and null is sent.
		/// </summary>
		private System.Collections.Generic.List<UFIDA.U9.SD.SDApproveDTOs.SDApproveIDCodeDTOData> bills;
		/// <summary>
		/// Bills代理类属性
		/// </summary>
		public System.Collections.Generic.List<UFIDA.U9.SD.SDApproveDTOs.SDApproveIDCodeDTOData> Bills
		{
			get
			{
				return this.bills;
			}
			set
			{
				this.bills = value;
			}
		}


		/// <summary>
		/// This string is passed as the contract's actions argument without any change.
		/// </summary>
		private string actions;
		/// <summary>
		/// Actions代理类属性
		/// </summary>
		public string Actions
		{
			get
			{
				return this.actions;
			}
			set
			{
				this.actions = value;
			}
		}
		#endregion Serialize Private Fields

		#endregion propertyProxy Header

		#region Constructors

		public PRApproveSDv2Proxy():base()
		{
		}

		#endregion Constructors

		#region Agent Invoke
		/// <summary>
		/// 服务代理类实现方法Do调用
		/// <param name="targetSite">发布服务的站点名称或别名</param>
		/// </summary>
		public UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData Do(string targetSite)
		{
			// Key lists are prepared before the invoke so that the bills are ready when the
			// channel serializes them; all three overloads follow the same order.
			this.InitKeyList();
		UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData result = (UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData)base.InvokeBySite<IPRApproveSDv2>(targetSite);
			return this.GetRealResult(result);
		}

		/// <summary>
		/// 服务代理类实现方法Do调用
		/// <param name="targetOrgId">发布服务的OrgId</param>
		/// </summary>
		public UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData Do(long targetOrgId)
		{
			this.InitKeyList();
		UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData result = (UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData)base.InvokeByOrg<IPRApproveSDv2>(targetOrgId);
			return this.GetRealResult(result);
		}

		/// <summary>
		/// 服务代理类实现方法Do调用
		/// </summary>
		public UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData Do()
		{
			this.InitKeyList();
		UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData result = (UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData)this.InvokeAgent<IPRApproveSDv2>();
			return this.GetRealResult(result);
		}

		/// <summary>
		/// 服务代理类实现方法Do调用
		/// </summary>
		protected override object InvokeImplement<T>(T oChannel)
		{
			// The context is read when the call is made, so the request carries whatever
			// ContextManager holds on the calling thread at that moment.
			IContext oContext = UFSoft.UBF.Util.Context.ContextManager.Context;
			IPRApproveSDv2 currentChannel = oChannel as IPRApproveSDv2;
			// If the channel does not implement IPRApproveSDv2, null is returned, and the cast in
			// Do then produces a null result.
			if(currentChannel != null)
			{
				// The operation's messages are written into returnMsgs through the out parameter.
				return currentChannel.Do(oContext, out returnMsgs ,this.bills,this.actions);
			}
				else return null ;
		}
		#endregion Agent Invoke

		#region private method
		/// <summary>
		/// 服务代理类实现方法Do返回值
		/// </summary>
		private UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData GetRealResult(UFIDA.U9.SD.SDApproveDTOs.SDReturnDTOData result)
		{
			// The result is returned unchanged.
			return result;
		}
		private void InitKeyList()
		{
			// A new table is created on each call, and every bill in the list shares it while
			// building its key list.
			Hashtable keyIndex = new Hashtable();
			if (this.Bills != null)
			{
				foreach ( UFIDA.U9.SD.SDApproveDTOs.SDApproveIDCodeDTOData dt in this.Bills)
				{
					dt.DoSerializeKeyList(keyIndex);
				}
			}
		}
		#endregion
	}
}
