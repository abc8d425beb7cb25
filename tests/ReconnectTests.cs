using System.Runtime.InteropServices;
using Xunit;

// When the session is lost (the stand-in restarted), KNmPlcov logs in again with the login data it kept.
public class ReconnectTests
{
	[Fact]
	public void Calls_log_in_again_after_the_session_is_lost()
	{
		using var standIn = new StandIn();
		using var knmPlcov = standIn.Client();
		object parameters = new object[] { "p" }, ownerData = "";

		// Start clears the kept lines, so the Line check after each restart only sees the login
		// that happened after it.
		standIn.Stop();
		standIn.Start();
		Assert.Equal("Empleados: select {p}", knmPlcov.AS_GetRecords("Empleados", 1, out _, 0, "select", ref parameters, ref ownerData));
		standIn.Line("ProgramLogin({user, secret})");

		standIn.Stop();
		standIn.Start();
		Assert.Equal(0, knmPlcov.EjecutarSQL(new object[] { "select 1" }, out object dataOut, out _));
		Assert.Equal(new object[] { "select 1" }, dataOut);
		standIn.Line("ProgramLogin({user, secret})");

		// The refused login becomes the kept login data. The next login after the restart fails,
		// and its text arrives as a COMException.
		knmPlcov.ProgramLogin(new object[] { "", "secret" }, out _, out _);
		standIn.Stop();
		standIn.Start();
		Assert.Equal("Debe indicar el usuario", Assert.Throws<COMException>(() =>
			knmPlcov.AS_GetRecords("Empleados", 1, out _, 0, "select", ref parameters, ref ownerData)).Message);
	}
}
