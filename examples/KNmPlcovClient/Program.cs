// Does what a client program does with KNmPlcovBD.KNmPlcov through COM.
// Usage: KNmPlcovClient SERVER SERVICE USER PASSWORD, e.g. localhost:8733 KNmPlcov user secret
using System;
using KNmPlcovBD;

var knmPlcov = new KNmPlcov();
// Opens the channel that every other call uses, so it has to come first.
knmPlcov.Set_Appserver(args[0], args[1]);
// The wrapper keeps these login arguments to log in again after a lost connection; 1 means
// failure.
if (knmPlcov.ProgramLogin(new object[] { args[2], args[3] }, out object login, out string error) == 1)
{
	Console.Error.WriteLine("ProgramLogin: " + error);
	return 1;
}
Console.WriteLine("ProgramLogin: " + string.Join(", ", (object[])login));
Console.WriteLine("BuscarFechaServidor: " + knmPlcov.BuscarFechaServidor());
object parameters = new object[] { args[2] }, ownerData = "";
Console.WriteLine("AS_GetRecords: " + knmPlcov.AS_GetRecords("Empleados", -1, out int recsOut, 0,
	"select * from empleados where usuario = :usuario", ref parameters, ref ownerData) + " (RecsOut " + recsOut + ")");
knmPlcov.Generic(new object[] { "Generic", args[2] }, out object dataOut);
Console.WriteLine("Generic: " + string.Join(", ", (object[])dataOut));
knmPlcov.Dispose();
return 0;
