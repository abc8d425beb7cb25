// Stand-in for the Midas (Delphi DataSnap) type library's IAppServer interface,
// which can't be had here: only the members that KNmPlcov implements.
using System;

namespace Midas
{
	public interface IAppServer
	{
		object AS_ApplyUpdates(String ProviderName, Object Delta, int MaxErrors, out Int32 ErrorCount, ref Object OwnerData);
		object AS_GetRecords(String ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData);
		object AS_DataRequest(String ProviderName, object Data);
		object AS_GetProviderNames();
		object AS_GetParams(String ProviderName, ref object OwnerData);
		object AS_RowRequest(String ProviderName, object Row, int RequestType, ref object OwnerData);
		void AS_Execute(String ProviderName, string CommandText, ref object Params, ref object OwnerData);
	}
}
