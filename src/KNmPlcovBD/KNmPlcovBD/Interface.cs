/*
 * Declares the COM-visible contract that KNmPlcov implements by forwarding each call over a WCF
 * channel, casting object arguments to object[]. Set_Appserver must run first, since it creates
 * that channel.
 */
using System;
using System.Runtime.InteropServices;
using KNmPlcovBD.ServiceReference;

namespace KNmPlcovBD
{
	/// <summary>
	// Description for IKNmPlcov.
	/// </summary>
	/// 
	[ComVisible(true)
	, GuidAttribute("B7BF4040-3DFA-4219-9C29-1271B0F6A1AA")
	]	
	public interface IKNmPlcov
	{		
		void Set_Appserver(string valueA, string valueB);
		/// <summary>
		/// The implementation keeps this input so a later reconnect can repeat the login, and that
		/// reconnect throws when the result is 1.
		/// </summary>
		int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);		
		int Generic(object pDataIN, out object pDataOUT);
		System.DateTime BuscarFechaServidor();
		void ActualizarSalidas(string pStCodProg);
		void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string  pStTipUsua, string  pStCodUsua, out object pDataOUT);
        int GenerarRMT(Object pDataIN);
        void AsignaEmpresa(Object pDataIN);
		int EjecutarSQL(Object pDataIN, out Object pDataOUT, out String pStError);
        int Procesar(Object pDataIn, out Object pDataOut, out String pStError);
        int Progreso(Object pDataIn, out Object pDataOut, out String pStError);
	}

}
