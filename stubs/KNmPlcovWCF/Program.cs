// Stand-in for the KNmPlcovWCF application server (the maker's, with its database), which can't be had here.
// It serves KNmPlcovBD's own contract over net.tcp, one instance per session, and answers each call
// from its own arguments. It prints a line when it listens and one for each call it gets.
// Run under Mono: mono KNmPlcovWCF.exe PORT
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using KNmPlcovBD.ServiceReference;

namespace KNmPlcovWCF
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
	public class KNmPlcovWCF : IKNmPlcovWCF
	{
		private readonly List<string> providers = new List<string>();

		private string Provider(string ProviderName)
		{
			if (String.IsNullOrEmpty(ProviderName))
				throw new ArgumentException("Debe indicar el ProviderName");
			if (!providers.Contains(ProviderName))
				providers.Add(ProviderName);
			return ProviderName;
		}

		public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
		{
			Provider(ProviderName);
			ErrorCount = 0;
			return null;
		}

		public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
		{
			RecsOut = Count;
			return Provider(ProviderName) + ": " + CommandText + " " + Show(Params);
		}

		public object AS_DataRequest(string ProviderName, object[] Data) { return Provider(ProviderName) + ": " + Show(Data); }

		public object AS_GetProviderNames() { return String.Join(",", providers); }

		public object AS_GetParams(string ProviderName, ref object OwnerData) { return Provider(ProviderName) + ": " + Show(OwnerData); }

		public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
		{
			return Provider(ProviderName) + ": " + RequestType + " " + Show(Row);
		}

		public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData) { Provider(ProviderName); }

		public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
		{
			string user = pDataIN == null || pDataIN.Length == 0 ? "" : Convert.ToString(pDataIN[0]);
			pDataOUT = new object[] { user };
			pStError = user == "" ? "Debe indicar el usuario" : "";
			return user == "" ? 1 : 0;
		}

		public int Generic(object[] pDataIN, out object[] pDataOUT) { pDataOUT = pDataIN; return 0; }

		public DateTime BuscarFechaServidor() { return DateTime.Now; }

		public void ActualizarSalidas(string pStCodProg) { }

		public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
		{
			pDataOUT = pArrPrograma.Select(p => (object)(pStCodUsua + "/" + p + "?" + pStParams)).ToArray();
		}

		public int GenerarRMT(object[] pDataIN) { return pDataIN.Length; }

		public void AsignaEmpresa(object[] pDataIN) { }

		public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError) { return Echo(pDataIN, out pDataOUT, out pStError); }

		public int Procesar(object[] pDataIn, out object[] pDataOut, out string pStError) { return Echo(pDataIn, out pDataOut, out pStError); }

		public int Progreso(object[] pDataIn, out object[] pDataOut, out string pStError) { return Echo(pDataIn, out pDataOut, out pStError); }

		private static int Echo(object[] pDataIN, out object[] pDataOUT, out string pStError) { pDataOUT = pDataIN; pStError = ""; return 0; }

		internal static string Show(object value)
		{
			var list = value as object[];
			return list == null ? Convert.ToString(value) : "{" + String.Join(", ", list.Select(Show)) + "}";
		}
	}

	// Prints each call (see Printed), and turns what a call throws into a fault that Mono sends at once.
	class Behavior : IServiceBehavior, IErrorHandler
	{
		public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
		{
			foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers)
			{
				dispatcher.ErrorHandlers.Add(this);
				foreach (var endpoint in dispatcher.Endpoints)
					foreach (var operation in endpoint.DispatchRuntime.Operations)
						operation.Invoker = new Printed(operation.Name, operation.Invoker);
			}
		}

		public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }

		public void Validate(ServiceDescription description, ServiceHostBase host) { }

		public bool HandleError(Exception error) { return true; }

		public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
		{
			fault = Message.CreateMessage(version, MessageFault.CreateFault(new FaultCode("Receiver"), error.Message),
				"http://www.w3.org/2005/08/addressing/soap/fault");
			fault.Headers.RelatesTo = OperationContext.Current.IncomingMessageHeaders.MessageId;
		}
	}

	// Prints the operation's name and its arguments, then calls it.
	class Printed : IOperationInvoker
	{
		private readonly string name;
		private readonly IOperationInvoker invoker;

		public Printed(string name, IOperationInvoker invoker) { this.name = name; this.invoker = invoker; }

		public object[] AllocateInputs() { return invoker.AllocateInputs(); }

		public object Invoke(object instance, object[] inputs, out object[] outputs)
		{
			Console.WriteLine(name + "(" + String.Join(", ", inputs.Select(KNmPlcovWCF.Show)) + ")");
			return invoker.Invoke(instance, inputs, out outputs);
		}

		public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state) { return invoker.InvokeBegin(instance, inputs, callback, state); }

		public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) { return invoker.InvokeEnd(instance, out outputs, result); }

		public bool IsSynchronous { get { return invoker.IsSynchronous; } }
	}

	static class Program
	{
		static void Main(string[] args)
		{
			var host = new ServiceHost(typeof(KNmPlcovWCF), new Uri("net.tcp://localhost:" + args[0] + "/KNmPlcov"));
			host.AddServiceEndpoint(typeof(IKNmPlcovWCF), new NetTcpBinding(SecurityMode.None), "");
			host.Description.Behaviors.Add(new Behavior());
			host.Open();
			Console.WriteLine("KNmPlcovWCF escuchando en " + host.BaseAddresses[0]);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
