/*
 * Declares a WCF service contract whose operations take plain strings, or one int, and always
 * return a single string, so structured requests and replies must travel as serialized text.
 */
using System.ServiceModel;

/// <summary>
/// WCF exposes only members marked OperationContract, so a method added here without that attribute
/// cannot be called by clients.
/// </summary>
[ServiceContract]
public interface IService
{

    [OperationContract]
    string Login(string usuario, string password, string tipoVendedor);

    [OperationContract]
    string Articulo(string articulo, string almacen);

    [OperationContract]
    string Cajas();

    [OperationContract]
    string CajasEntrar(string idCaja);

    [OperationContract]
    string CajasCerrar(string idCaja);

    [OperationContract]
    string GuardaNotaVentaEnEspera(string xml);

    [OperationContract]
    string GuardaNotaDeVenta(string xml);

    [OperationContract]
    string PagoNotaDeVenta(string xml, string folioNV);

    [OperationContract]
    string ValidaFolioEnEspera(string folio);

    [OperationContract]
    string Almacenes();

    [OperationContract]
    string ValidaCajas(string codigo);

    /// <summary>
    /// The only operation with a non-string argument; clients must send an integer here.
    /// </summary>
    [OperationContract]
    string ListaVendedores(int tipo);

    [OperationContract]
    string Validar();

    [OperationContract]
    string GeneraFolioReferencia();

    [OperationContract]
    string CatArticulos(string xml);

    [OperationContract]
    string CatalogoBascula(string xml);

    [OperationContract]
    string EnvioDeAlerta(string json);

    [OperationContract]
    string ValidaVersion();

    [OperationContract]
    string ValidaFolio(string folio);
    [OperationContract]
    string ValidaNotaVenta();

}
