#pragma warning disable 1591

using System;

namespace KNmPlcovBD.ServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kactus", ConfigurationName="ServiceReference.IKNmPlcovWCF", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IKNmPlcovWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/AS_ApplyUpdates", ReplyAction="http://kactus/IKNmPlcovWCF/AS_ApplyUpdatesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/AS_GetRecords", ReplyAction="http://kactus/IKNmPlcovWCF/AS_GetRecordsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/AS_DataRequest", ReplyAction="http://kactus/IKNmPlcovWCF/AS_DataRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_DataRequest(string ProviderName, object[] Data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/AS_GetProviderNames", ReplyAction="http://kactus/IKNmPlcovWCF/AS_GetProviderNamesResponse")]
        object AS_GetProviderNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/AS_GetParams", ReplyAction="http://kactus/IKNmPlcovWCF/AS_GetParamsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetParams(string ProviderName, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/AS_RowRequest", ReplyAction="http://kactus/IKNmPlcovWCF/AS_RowRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/AS_Execute", ReplyAction="http://kactus/IKNmPlcovWCF/AS_ExecuteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/ProgramLogin", ReplyAction="http://kactus/IKNmPlcovWCF/ProgramLoginResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/Generic", ReplyAction="http://kactus/IKNmPlcovWCF/GenericResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int Generic(object[] pDataIN, out object[] pDataOUT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/BuscarFechaServidor", ReplyAction="http://kactus/IKNmPlcovWCF/BuscarFechaServidorResponse")]
        System.DateTime BuscarFechaServidor();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/ActualizarSalidas", ReplyAction="http://kactus/IKNmPlcovWCF/ActualizarSalidasResponse")]
        void ActualizarSalidas(string pStCodProg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/BuscarPathProgramaArreglo", ReplyAction="http://kactus/IKNmPlcovWCF/BuscarPathProgramaArregloResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/GenerarRMT", ReplyAction="http://kactus/IKNmPlcovWCF/GenerarRMTResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GenerarRMT(object[] pDataIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/AsignaEmpresa", ReplyAction="http://kactus/IKNmPlcovWCF/AsignaEmpresaResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AsignaEmpresa(object[] pDataIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/EjecutarSQL", ReplyAction="http://kactus/IKNmPlcovWCF/EjecutarSQLResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/Procesar", ReplyAction="http://kactus/IKNmPlcovWCF/ProcesarResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int Procesar(object[] pDataIn, out object[] pDataOut, out string pStError);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPlcovWCF/Progreso", ReplyAction="http://kactus/IKNmPlcovWCF/ProgresoResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int Progreso(object[] pDataIn, out object[] pDataOut, out string pStError);
    }
}

namespace KNmPlcovBD
{
	/// <summary>
	/// Summary description for KNmPlcov.
	/// </summary>
	/// 
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ProgId("KNmPlcovBD.KNmPlcov")]
	[System.Runtime.InteropServices.Guid("49D72156-82FC-4B22-8FB6-EC214670B267")]
	public class KNmPlcov : IKNmPlcov, Midas.IAppServer, IDisposable
	{
		public KNmPlcov() { }

        string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        private ServiceReference.IKNmPlcovWCF com;
        private Object g_data_in;
        private Object g_data_out;
        private String g_Txterror;

        private String g_valueA;
        private String g_valueB;
        private void InicializaServer()
        {
            Set_Appserver(g_valueA, g_valueB);
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1)
                throw new System.Runtime.InteropServices.COMException(g_Txterror);
        }



        public void Set_Appserver(String valueA, String valueB)
        {
            g_valueA = valueA;
            g_valueB = valueB;

            com = new KactusDiscovery.ServiceWrapper<ServiceReference.IKNmPlcovWCF>(valueA, valueB).Channel;
        }

        private void OnChannelFaulted(object sender, EventArgs e )
        {
        }

        public object AS_ApplyUpdates(String ProviderName, Object Delta,
			int MaxErrors, out Int32 ErrorCount, ref Object OwnerData)
        {
            try
            {
                var valor = com.AS_ApplyUpdates(ProviderName, Delta,
                    MaxErrors, out ErrorCount, ref OwnerData);
                return (valor == null ? DBNull.Value : (valor));
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                var valor = com.AS_ApplyUpdates(ProviderName, Delta,
                    MaxErrors, out ErrorCount, ref OwnerData);
                return (valor == null ? DBNull.Value : (valor));
            }
            catch (TimeoutException)
            {
                InicializaServer();
                var valor = com.AS_ApplyUpdates(ProviderName, Delta,
                    MaxErrors, out ErrorCount, ref OwnerData);
                return (valor == null ? DBNull.Value : (valor));
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }

		public object AS_GetRecords(String ProviderName,int Count, out int RecsOut, int Options, 
			string CommandText, ref object Params, ref object OwnerData)
        {
            if (CommandText == null)
                CommandText = "";
            if (Params is DBNull)
                Params = "";
            
            object[] param;
            if ((Params is object[]) && !(Params is DBNull))
                param = Params as object[];
            else
                param = new object[] { Params };

            try
            {
                var resultado = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options,
                CommandText, ref param, ref OwnerData);
                Params = "";
                return resultado;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                var resultado = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options,
                CommandText, ref param, ref OwnerData);

                Params = "";
                return resultado;
            }
            catch (TimeoutException)
            {
                InicializaServer();
                var resultado = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options,
                CommandText, ref param, ref OwnerData);
                Params = "";
                return resultado;
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }

		public object AS_DataRequest(String ProviderName, object Data)
        {
            object[] param;
            if (!(Data is DBNull))
                param = (object[])Data;
            else
                param = new object[] { "" };

            try
            {
                return com.AS_DataRequest(ProviderName, param);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                return com.AS_DataRequest(ProviderName, param);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }

		public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }

		public object AS_GetParams(String ProviderName,
			ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }

        public object AS_RowRequest(String ProviderName, object Row,
			int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }

        public void AS_Execute(String ProviderName, string CommandText,
			ref object Params, ref object OwnerData)
        {
            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException ccomm)
            {
                throw new System.Runtime.InteropServices.COMException(ccomm.Message);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }

        public int ProgramLogin(Object p_data_in, out Object p_data_out, out String p_txtError)
        {
            try
            {
                g_data_in = p_data_in;
                Object[] pDataIN = (Object[])p_data_in;
                Object[] pDataOUT;
                int resultado = com.ProgramLogin(pDataIN, out pDataOUT, out p_txtError);
                p_data_out = pDataOUT;
                return resultado;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException ccomm)
            {
                p_data_out = 0;
                p_txtError = ccomm.Message;
                return 0;
            }
            catch (TimeoutException t)
            {
                p_data_out = 0;
                p_txtError = t.Message;
                return 0;
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
        }

        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] param;
            if (pDataIN is System.DBNull)
                param = new object[] { "" };
            else
                param = (object[])pDataIN;
            try
            {
                Object[] dataOUT;
                int resultado = com.Generic(param, out dataOUT);
                pDataOUT = dataOUT;
                return resultado;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException ccomm)
            {
                throw new System.Runtime.InteropServices.COMException(ccomm.GetType().FullName + Message);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }

        public DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException ccomm)
            {
                throw new System.Runtime.InteropServices.COMException(ccomm.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName+ "  " + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName+ "  " + e.Message);
            }
        }
       
        public void ActualizarSalidas(String pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException ccomm)
            {
                throw new System.Runtime.InteropServices.COMException(ccomm.GetType().FullName+ "  " + Message);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName+ "  " + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

        public void BuscarPathProgramaArreglo(Object pArrPrograma, String pStParams, String pStTipUsua, String pStCodUsua, out Object pDataOUT)
        {
            try
            {
                Object[] pArrProgramaPaso = (Object[])pArrPrograma;
                Object[] pDataOUTPaso;
                com.BuscarPathProgramaArreglo(pArrProgramaPaso, pStParams, pStTipUsua, pStCodUsua, out pDataOUTPaso);                               
                pDataOUT = pDataOUTPaso;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException ccomm)
            {
                throw new System.Runtime.InteropServices.COMException(ccomm.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName + "  " + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

        public int GenerarRMT(Object pDataIN)
        {
            try
            {
                Object[] pDataINPaso = (Object[])pDataIN;
                return com.GenerarRMT(pDataINPaso);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException ccomm)
            {
                throw new System.Runtime.InteropServices.COMException(ccomm.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName + "  " +  Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

        public void AsignaEmpresa(Object pDataIN)
        {

            try
            {
                Object[] param = (Object[])pDataIN;
                com.AsignaEmpresa(param);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException ccomm)
            {
                throw new System.Runtime.InteropServices.COMException(ccomm.GetType().FullName + "  " +  Message);
            }
            catch (TimeoutException t)
            {
                throw new System.Runtime.InteropServices.COMException(t.GetType().FullName+ "  " + Message);
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName+ "  " + e.Message);
            }
        }

        public int EjecutarSQL(Object pDataIN, out Object pDataOUT, out String pStError)
        {
            try
            {
                Object[] param = (Object[])pDataIN;
                Object[] dataOUT;
                int resultado = com.EjecutarSQL(param, out dataOUT, out pStError);

                pDataOUT = dataOUT;
                return resultado;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                Object[] param = (Object[])pDataIN;
                Object[] dataOUT;
                int resultado = com.EjecutarSQL(param, out dataOUT, out pStError);

                pDataOUT = dataOUT;
                return resultado;
            }
            catch (TimeoutException)
            {
                InicializaServer();
                Object[] param = (Object[])pDataIN;
                Object[] dataOUT;
                int resultado = com.EjecutarSQL(param, out dataOUT, out pStError);

                pDataOUT = dataOUT;
                return resultado;
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

        public int Procesar(Object pDataIn, out Object pDataOut, out String pStError)
        {
            try
            {
                Object[] param = (Object[])pDataIn;
                Object[] dataOUT;
                int resultado = com.Procesar(param, out dataOUT, out pStError);

                pDataOut = dataOUT;
                return resultado;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException ccomm)
            {
                pDataOut = 0;
                pStError = ccomm.Message;
                return 0;
            }
            catch (TimeoutException t)
            {
                pDataOut = 0;
                pStError = t.Message;
                return 0;
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

        public int Progreso(Object pDataIn, out Object pDataOut, out String pStError)
        {

            try
            {
                Object[] param = (Object[])pDataIn;
                Object[] dataOUT;
                int resultado = com.Progreso(param, out dataOUT, out pStError);

                pDataOut = dataOUT;
                return resultado;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                Object[] param = (Object[])pDataIn;
                Object[] dataOUT;
                int resultado= com.Progreso(param, out dataOUT, out pStError);

                pDataOut = dataOUT;
                return resultado;
            }
            catch (TimeoutException)
            {
                InicializaServer();
                Object[] param = (Object[])pDataIn;
                Object[] dataOUT;
                int resultado = com.Progreso(param, out dataOUT, out pStError);

                pDataOut = dataOUT;
                return resultado;
            }
            catch (Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

        public void Dispose()
        {
            if (com != null)
            {
                if (((System.ServiceModel.Channels.IChannel)com).State == System.ServiceModel.CommunicationState.Faulted)
                {
                    ((System.ServiceModel.Channels.IChannel)com).Abort();
                }
                else
                {
                    ((System.ServiceModel.ICommunicationObject)com).Close();
                }
            }
        }
	}
}

#pragma warning restore 1591
