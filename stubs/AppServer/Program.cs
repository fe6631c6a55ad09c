// Stand-in for the application server that publishes the two services; not the server itself.
// It serves both contracts over SOAP (SoapCore) on the address given with --urls, at the paths that
// ServiceProxyBase builds, and computes each reply from what arrives.
using System.Collections.Generic;
using System.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;
using UFIDA.U9.SD.SDApproveDTOs;
using UFSoft.UBF.Exceptions;
using UFSoft.UBF.Util.Context;

namespace AppServer
{
	// The server's copies of the contracts: same names, namespaces and known types, but the messages
	// go out as List<MessageBase>, which SoapCore can create.
	[ServiceContract(Namespace = "http://www.UFIDA.example", Name = "UFIDA.U9.SD.PRApproveSDv2.IPRApproveSDv2")]
	public interface IPRApproveSDv2
	{
		[ServiceKnownType(typeof(ApplicationContext))]
		[ServiceKnownType(typeof(PlatformContext))]
		[ServiceKnownType(typeof(ThreadContext))]
		[OperationContract]
		SDReturnDTOData Do(IContext context, out List<MessageBase> outMessages, List<SDApproveIDCodeDTOData> bills, string actions);
	}

	[ServiceContract(Namespace = "http://www.UFIDA.org", Name = "UFIDA.U9.SD.SDApproveDTOs.IService")]
	public interface IService
	{
		[ServiceKnownType(typeof(ApplicationContext))]
		[ServiceKnownType(typeof(PlatformContext))]
		[ServiceKnownType(typeof(ThreadContext))]
		[OperationContract]
		void Do(IContext context, out List<MessageBase> outMessages);
	}

	public class Services : IPRApproveSDv2, IService
	{
		/// <summary>
		/// One message per bill, naming the action and the bill.
		/// </summary>
		public SDReturnDTOData Do(IContext context, out List<MessageBase> outMessages, List<SDApproveIDCodeDTOData> bills, string actions)
		{
			outMessages = new List<MessageBase>();
			foreach (SDApproveIDCodeDTOData bill in bills ?? new List<SDApproveIDCodeDTOData>())
			{
				outMessages.Add(new MessageBase { Message = actions + " " + bill.Code + " (ID " + bill.ID + ")" });
			}
			return new SDReturnDTOData();
		}

		/// <summary>
		/// One message naming the class of the context that came, or that none came.
		/// </summary>
		public void Do(IContext context, out List<MessageBase> outMessages)
		{
			string text = context == null ? "No context" : "Context " + context.GetType().Name;
			outMessages = new List<MessageBase> { new MessageBase { Message = text } };
		}
	}

	public static class Program
	{
		public static WebApplication Build(string[] args)
		{
			WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
			builder.Services.AddSoapCore();
			builder.Services.AddSingleton<Services>();
			builder.Services.AddSingleton<IPRApproveSDv2>(s => s.GetRequiredService<Services>());
			builder.Services.AddSingleton<IService>(s => s.GetRequiredService<Services>());
			WebApplication app = builder.Build();
			((IApplicationBuilder)app).UseSoapEndpoint<IPRApproveSDv2>("/UFIDA.U9.SD.PRApproveSDv2.IPRApproveSDv2.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
			((IApplicationBuilder)app).UseSoapEndpoint<IService>("/UFIDA.U9.SD.SDApproveDTOs.IService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
			return app;
		}

		public static void Main(string[] args)
		{
			Build(args).Run();
		}
	}
}
