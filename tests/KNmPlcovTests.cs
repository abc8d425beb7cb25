using System;
using System.Runtime.InteropServices;
using Xunit;

// Each job of KNmPlcov, called as a COM client calls it, against the stand-in server.
public class KNmPlcovTests : IClassFixture<StandIn>
{
	private readonly StandIn standIn;

	public KNmPlcovTests(StandIn standIn) => this.standIn = standIn;

	[Fact]
	public void ProgramLogin()
	{
		using var knmPlcov = standIn.Client();
		Assert.Equal(0, knmPlcov.ProgramLogin(new object[] { "ana", "secret" }, out object dataOut, out string error));
		Assert.Equal(new object[] { "ana" }, dataOut);
		Assert.Equal("", error);
	}

	[Fact]
	public void AS_GetRecords()
	{
		using var knmPlcov = standIn.Client();
		object parameters = new object[] { 7, "x" }, ownerData = "";
		Assert.Equal("Empleados: select * {7, x}",
			knmPlcov.AS_GetRecords("Empleados", 25, out int recsOut, 0, "select *", ref parameters, ref ownerData));
		Assert.Equal(25, recsOut);
		// After the call, the Params argument holds an empty string, not the array that was sent.
		Assert.Equal("", parameters);
	}

	[Fact]
	public void AS_ApplyUpdates()
	{
		using var knmPlcov = standIn.Client();
		object ownerData = "";
		Assert.Equal(DBNull.Value, knmPlcov.AS_ApplyUpdates("Nomina", new byte[] { 1, 2 }, -1, out int errorCount, ref ownerData));
		Assert.Equal(0, errorCount);
		standIn.Line("AS_ApplyUpdates(Nomina, System.Byte[], -1");
	}

	[Fact]
	public void AS_DataRequest()
	{
		using var knmPlcov = standIn.Client();
		Assert.Equal("Cargos: {a, 2}", knmPlcov.AS_DataRequest("Cargos", new object[] { "a", 2 }));
	}

	[Fact]
	public void AS_GetProviderNames()
	{
		using var knmPlcov = standIn.Client();
		knmPlcov.AS_DataRequest("Cargos", new object[] { "a" });
		knmPlcov.AS_DataRequest("Areas", new object[] { "a" });
		Assert.Equal("Cargos,Areas", knmPlcov.AS_GetProviderNames());
	}

	[Fact]
	public void AS_GetParams()
	{
		using var knmPlcov = standIn.Client();
		object ownerData = "dueño";
		Assert.Equal("Cargos: dueño", knmPlcov.AS_GetParams("Cargos", ref ownerData));
	}

	[Fact]
	public void AS_RowRequest()
	{
		using var knmPlcov = standIn.Client();
		object ownerData = "";
		Assert.Equal("Cargos: 3 fila", knmPlcov.AS_RowRequest("Cargos", "fila", 3, ref ownerData));
	}

	[Fact]
	public void AS_Execute()
	{
		using var knmPlcov = standIn.Client();
		object parameters = "p", ownerData = "";
		knmPlcov.AS_Execute("Cargos", "delete from cargos_exec", ref parameters, ref ownerData);
		// The empty OwnerData prints as nothing after the last comma.
		standIn.Line("AS_Execute(Cargos, delete from cargos_exec, p, )");
	}

	[Fact]
	public void Generic()
	{
		using var knmPlcov = standIn.Client();
		Assert.Equal(0, knmPlcov.Generic(new object[] { "g", 1 }, out object dataOut));
		Assert.Equal(new object[] { "g", 1 }, dataOut);
	}

	[Fact]
	public void BuscarFechaServidor()
	{
		using var knmPlcov = standIn.Client();
		Assert.InRange(knmPlcov.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
	}

	[Fact]
	public void ActualizarSalidas()
	{
		using var knmPlcov = standIn.Client();
		knmPlcov.ActualizarSalidas("NM0042");
		standIn.Line("ActualizarSalidas(NM0042)");
	}

	[Fact]
	public void BuscarPathProgramaArreglo()
	{
		using var knmPlcov = standIn.Client();
		knmPlcov.BuscarPathProgramaArreglo(new object[] { "NM01", "NM02" }, "x=1", "A", "ana", out object dataOut);
		// Each entry is user + "/" + program + "?" + params, so "ana" and "NM01" with "x=1" give
		// "ana/NM01?x=1".
		Assert.Equal(new object[] { "ana/NM01?x=1", "ana/NM02?x=1" }, dataOut);
	}

	[Fact]
	public void GenerarRMT()
	{
		using var knmPlcov = standIn.Client();
		Assert.Equal(3, knmPlcov.GenerarRMT(new object[] { 1, 2, 3 }));
	}

	[Fact]
	public void AsignaEmpresa()
	{
		using var knmPlcov = standIn.Client();
		knmPlcov.AsignaEmpresa(new object[] { "EMP9" });
		standIn.Line("AsignaEmpresa({EMP9})");
	}

	[Fact]
	public void EjecutarSQL()
	{
		using var knmPlcov = standIn.Client();
		Assert.Equal(0, knmPlcov.EjecutarSQL(new object[] { "select 1" }, out object dataOut, out string error));
		Assert.Equal(new object[] { "select 1" }, dataOut);
		Assert.Equal("", error);
	}

	[Fact]
	public void Procesar()
	{
		using var knmPlcov = standIn.Client();
		Assert.Equal(0, knmPlcov.Procesar(new object[] { "proceso" }, out object dataOut, out string error));
		Assert.Equal(new object[] { "proceso" }, dataOut);
	}

	[Fact]
	public void Progreso()
	{
		using var knmPlcov = standIn.Client();
		Assert.Equal(0, knmPlcov.Progreso(new object[] { 50 }, out object dataOut, out string error));
		Assert.Equal(new object[] { 50 }, dataOut);
	}

	[Fact]
	public void Dispose_closes_the_channel()
	{
		var knmPlcov = standIn.Client();
		knmPlcov.Dispose();
		// After Dispose, a call on the same object throws a COMException instead of reconnecting.
		Assert.Throws<COMException>(() => knmPlcov.Generic(new object[] { "g" }, out _));
	}

	[Fact]
	public void DBNull_is_sent_as_empty()
	{
		using var knmPlcov = standIn.Client();
		object parameters = DBNull.Value, ownerData = "";
		Assert.Equal("Vacio: select {}", knmPlcov.AS_GetRecords("Vacio", 1, out _, 0, "select", ref parameters, ref ownerData));
		Assert.Equal("", parameters);
		Assert.Equal("Vacio: {}", knmPlcov.AS_DataRequest("Vacio", DBNull.Value));
		knmPlcov.Generic(DBNull.Value, out object dataOut);
		Assert.Equal(new object[] { "" }, dataOut);
	}

	[Fact]
	public void A_server_fault_reaches_the_caller_with_its_text()
	{
		using var knmPlcov = standIn.Client();
		object parameters = "", ownerData = "";
		Assert.Contains("Debe indicar el ProviderName", Assert.Throws<COMException>(() =>
			knmPlcov.AS_GetRecords("", 1, out _, 0, "select", ref parameters, ref ownerData)).Message);
		Assert.Contains("Debe indicar el ProviderName", Assert.Throws<COMException>(() =>
			knmPlcov.AS_ApplyUpdates("", "", -1, out _, ref ownerData)).Message);
	}

	[Fact]
	public void A_refused_login_answers_1_with_the_text()
	{
		using var knmPlcov = standIn.Client();
		// An empty user is refused with 1 and the text in the error argument, not with an
		// exception.
		Assert.Equal(1, knmPlcov.ProgramLogin(new object[] { "", "secret" }, out _, out string error));
		Assert.Equal("Debe indicar el usuario", error);
	}
}
