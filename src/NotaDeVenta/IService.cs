/*
 * Declares the operations of the sale-note service in pairs, each synchronous operation beside a
 * Task-returning twin with the same parameters, so a client can call either one. The sale-note,
 * payment and reference-folio operations take the database type and connection string as
 * arguments, so each call names the database it works on.
 */
using System.ServiceModel;
using System.Threading.Tasks;

namespace NotaDeVenta
{
    /// <summary>
    /// The contract of the NotaDeVenta service: the members that ServiceClient calls.
    /// </summary>
    [ServiceContract]
    public interface IService
    {
        [OperationContract]
        byte[] GenerarCodigoQR(string strQRCodeInfo);

        [OperationContract]
        Task<byte[]> GenerarCodigoQRAsync(string strQRCodeInfo);

        [OperationContract]
        int ValidaConexion();

        [OperationContract]
        Task<int> ValidaConexionAsync();

        [OperationContract]
        string GeneraNotaVenta(string xml, string tipoBD, string conexionBD);

        [OperationContract]
        Task<string> GeneraNotaVentaAsync(string xml, string tipoBD, string conexionBD);

        /// <summary>
        /// Same arguments as GeneraNotaVenta, plus the folio as a string.
        /// </summary>
        [OperationContract]
        string GeneraPagoNotaDeVenta(string xml, string tipoBD, string conexionBD, string folio);

        [OperationContract]
        Task<string> GeneraPagoNotaDeVentaAsync(string xml, string tipoBD, string conexionBD, string folio);

        [OperationContract]
        string FolioReferencia(string tipoBD, string conexionBD);

        [OperationContract]
        Task<string> FolioReferenciaAsync(string tipoBD, string conexionBD);
    }
}
