using System;
using System.ServiceModel;

namespace KactusDiscovery
{
	/// <summary>
	/// Opens a channel of contract T to the server valueA (host:port), service valueB, over net.tcp.
	/// </summary>
	public class ServiceWrapper<T>
	{
		public ServiceWrapper(String valueA, String valueB)
		{
			var factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None),
				new EndpointAddress("net.tcp://" + valueA + "/" + valueB));
			Channel = factory.CreateChannel();
		}

		public T Channel { get; private set; }
	}
}
