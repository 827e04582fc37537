namespace NotaDeVenta {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceClient : System.ServiceModel.ClientBase<IService>, IService {
        
        public ServiceClient() {
        }
        
        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] GenerarCodigoQR(string strQRCodeInfo) {
            return base.Channel.GenerarCodigoQR(strQRCodeInfo);
        }
        
        public System.Threading.Tasks.Task<byte[]> GenerarCodigoQRAsync(string strQRCodeInfo) {
            return base.Channel.GenerarCodigoQRAsync(strQRCodeInfo);
        }
        
        public int ValidaConexion() {
            return base.Channel.ValidaConexion();
        }
        
        public System.Threading.Tasks.Task<int> ValidaConexionAsync() {
            return base.Channel.ValidaConexionAsync();
        }
        
        public string GeneraNotaVenta(string xml, string tipoBD, string conexionBD) {
            return base.Channel.GeneraNotaVenta(xml, tipoBD, conexionBD);
        }
        
        public System.Threading.Tasks.Task<string> GeneraNotaVentaAsync(string xml, string tipoBD, string conexionBD) {
            return base.Channel.GeneraNotaVentaAsync(xml, tipoBD, conexionBD);
        }
        
        public string GeneraPagoNotaDeVenta(string xml, string tipoBD, string conexionBD, string folio) {
            return base.Channel.GeneraPagoNotaDeVenta(xml, tipoBD, conexionBD, folio);
        }
        
        public System.Threading.Tasks.Task<string> GeneraPagoNotaDeVentaAsync(string xml, string tipoBD, string conexionBD, string folio) {
            return base.Channel.GeneraPagoNotaDeVentaAsync(xml, tipoBD, conexionBD, folio);
        }
        
        public string FolioReferencia(string tipoBD, string conexionBD) {
            return base.Channel.FolioReferencia(tipoBD, conexionBD);
        }
        
        public System.Threading.Tasks.Task<string> FolioReferenciaAsync(string tipoBD, string conexionBD) {
            return base.Channel.FolioReferenciaAsync(tipoBD, conexionBD);
        }
    }
}
