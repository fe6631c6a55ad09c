using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using UFIDA.U9.SD.PRApproveSDv2.Proxy;
using UFIDA.U9.SD.SDApproveDTOs;
using UFIDA.U9.SD.SDApproveDTOs.Proxy;
using UFSoft.UBF.Service;
using UFSoft.UBF.Service.Remote;
using UFSoft.UBF.Util.Context;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Starts the AppServer stand-in on a free loopback port and names it in the site table.
	/// </summary>
	public class Server : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system pick a free port, so the real address is known only after
		/// StartAsync.
		/// </summary>
		private readonly WebApplication app = AppServer.Program.Build(new[] { "--urls", "http://127.0.0.1:0" });

		public Server()
		{
			this.app.StartAsync().Wait();
			// SiteTable is static, so every test in the process sees these entries; organization
			// 1001 and the default both lead to this one server.
			SiteTable.Addresses["main"] = this.app.Urls.First();
			SiteTable.OrgSites[1001] = "main";
			SiteTable.DefaultSite = "main";
		}

		public void Dispose()
		{
			this.app.StopAsync().Wait();
		}
	}

	public class ProxyTests : IClassFixture<Server>
	{
		private static string[] Texts(UFSoft.UBF.Service.Base.ServiceProxyBase proxy)
		{
			return proxy.returnMsgs.Select(m => m.Message).ToArray();
		}

		[Fact]
		public void ApprovesBillsOnNamedSite()
		{
			PRApproveSDv2Proxy proxy = new PRApproveSDv2Proxy { Actions = "Approve" };
			proxy.Bills = new List<SDApproveIDCodeDTOData> { new SDApproveIDCodeDTOData { ID = 7, Code = "SO-7" }, new SDApproveIDCodeDTOData { ID = 8, Code = "SO-8" } };
			Assert.NotNull(proxy.Do("main"));
			Assert.Equal(new[] { "Approve SO-7 (ID 7)", "Approve SO-8 (ID 8)" }, Texts(proxy));
		}

		[Fact]
		public void NullBillsReachTheServiceAndGiveNoMessages()
		{
			PRApproveSDv2Proxy proxy = new PRApproveSDv2Proxy { Actions = "Approve" };
			Assert.NotNull(proxy.Do("main"));
			Assert.Empty(proxy.returnMsgs);
		}

		[Fact]
		public void RunsSDApproveDTOsService()
		{
			// Tests may share a thread and the context is thread-static, so it is cleared here to
			// get "No context".
			ContextManager.Context = null;
			ServiceProxy proxy = new ServiceProxy();
			proxy.Do("main");
			Assert.Equal(new[] { "No context" }, Texts(proxy));
		}

		[Fact]
		public void BothProxiesRunByOrganizationAndDefaultSite()
		{
			ContextManager.Context = new ApplicationContext();
			ServiceProxy service = new ServiceProxy();
			service.Do(1001);
			service.Do();
			// Two calls but one message, because returnMsgs holds only the last call's messages.
			Assert.Equal(new[] { "Context ApplicationContext" }, Texts(service));
			PRApproveSDv2Proxy approve = new PRApproveSDv2Proxy { Actions = "Close", Bills = new List<SDApproveIDCodeDTOData> { new SDApproveIDCodeDTOData { ID = 1, Code = "A" } } };
			Assert.NotNull(approve.Do(1001));
			Assert.NotNull(approve.Do());
			Assert.Equal(new[] { "Close A (ID 1)" }, Texts(approve));
		}

		[Fact]
		public void UnknownSiteOrOrganizationIsLost()
		{
			Assert.Throws<ServiceLostException>(() => new PRApproveSDv2Proxy().Do("nowhere"));
			// 42 is in no site mapping, so the lookup fails before any channel is opened.
			Assert.Throws<ServiceLostException>(() => new PRApproveSDv2Proxy().Do(42L));
			Assert.Throws<ServiceLostException>(() => new ServiceProxy().Do("nowhere"));
			Assert.Throws<ServiceLostException>(() => new ServiceProxy().Do(42L));
		}

		[Fact]
		public void SendsTheContextAtCallTime()
		{
			ContextManager.Context = new ApplicationContext();
			ServiceProxy proxy = new ServiceProxy();
			// The reply names PlatformContext, so the context is read when Do runs, not when the
			// proxy is built.
			ContextManager.Context = new PlatformContext();
			proxy.Do();
			Assert.Equal(new[] { "Context PlatformContext" }, Texts(proxy));
		}
	}
}
