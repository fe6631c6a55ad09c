// Example: approves two bills and runs ServiceProxy against the AppServer at the given base address.
using System;
using System.Collections.Generic;
using UFIDA.U9.SD.PRApproveSDv2.Proxy;
using UFIDA.U9.SD.SDApproveDTOs;
using UFIDA.U9.SD.SDApproveDTOs.Proxy;
using UFSoft.UBF.Exceptions;
using UFSoft.UBF.Service.Remote;
using UFSoft.UBF.Util.Context;

namespace Example
{
	/// <summary>
	/// Sends one approval request and one plain service call to the AppServer whose base address is
	/// given as the first argument, then prints the messages each call returns.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			// The site table holds no built-in addresses, so the first argument becomes the base
			// address of site "main"; with no argument, args[0] throws.
			SiteTable.Addresses["main"] = args[0];
			// The parameterless ServiceProxy.Do below reaches a server only through this default
			// site.
			SiteTable.DefaultSite = "main";
			// ContextManager.Context is thread-static, so it has to be set on the thread that
			// makes the calls.
			ContextManager.Context = new ApplicationContext();

			PRApproveSDv2Proxy approve = new PRApproveSDv2Proxy();
			approve.Actions = "Approve";
			approve.Bills = new List<SDApproveIDCodeDTOData>
			{
				new SDApproveIDCodeDTOData { ID = 1001, Code = "SO-1001" },
				new SDApproveIDCodeDTOData { ID = 1002, Code = "SO-1002" }
			};
			SDReturnDTOData result = approve.Do("main");
			Console.WriteLine("PRApproveSDv2 returned " + result);
			foreach (MessageBase message in approve.returnMsgs)
			{
				Console.WriteLine("  " + message.Message);
			}

			// With no argument, Do goes to the default site "main".
			ServiceProxy service = new ServiceProxy();
			service.Do();
			Console.WriteLine("SDApproveDTOs:");
			foreach (MessageBase message in service.returnMsgs)
			{
				Console.WriteLine("  " + message.Message);
			}
		}
	}
}
