using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using KNmPlcovBD;
using Xunit;

// Runs the stand-in KNmPlcovWCF server (stubs/KNmPlcovWCF) under mono on a free loopback port,
// and keeps the lines it prints.
public sealed class StandIn : IDisposable
{
	public readonly int Port;
	private readonly List<string> lines = new List<string>();
	private Process process;

	public StandIn()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		Start();
	}

	public void Start()
	{
		// Old output is dropped, so a Line after a restart cannot match what the previous process
		// printed.
		lock (lines) lines.Clear();
		var exe = typeof(StandIn).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "StandIn").Value;
		process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {Port}") { RedirectStandardOutput = true });
		process.OutputDataReceived += (_, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
		process.BeginOutputReadLine();
		Line("escuchando");
	}

	public void Stop()
	{
		process.Kill();
		process.WaitForExit();
	}

	// Waits for the stand-in to print a line that holds text.
	public void Line(string text)
	{
		// The output is checked every 50 ms, for up to 30 seconds.
		for (var waited = 0; waited < 30000; waited += 50, Thread.Sleep(50))
			lock (lines)
				if (lines.Exists(l => l.Contains(text)))
					return;
		throw new TimeoutException("the stand-in printed no line with " + text);
	}

	// A KNmPlcov as a client program sets it up: the server's address, then the login.
	public KNmPlcov Client()
	{
		var knmPlcov = new KNmPlcov();
		// The address must be set before ProgramLogin. A failed login fails the test here.
		knmPlcov.Set_Appserver("localhost:" + Port, "KNmPlcov");
		Assert.Equal(0, knmPlcov.ProgramLogin(new object[] { "user", "secret" }, out _, out _));
		return knmPlcov;
	}

	public void Dispose() => Stop();
}
