/*
 * Calls a running service over HTTP through a channel and checks its JSON replies. Each test reads
 * Codigo and Mensaje through Mensaje. Expected values depend on rows already in the database, and
 * several tests add rows or change the state of boxes.
 */
using System.ServiceModel;
using Xunit;

public class ServiceTests
{
    /// <summary>
    /// One channel is shared by all tests; the service must be listening at this address.
    /// </summary>
    static readonly IService servicio = new ChannelFactory<IService>(new BasicHttpBinding(), "http://localhost:8080/Service.svc").CreateChannel();

    /// <summary>
    /// Asserts the code and returns the message, so one call's result can feed the next.
    /// </summary>
    static string Mensaje(string codigo, string json)
    {
        clsRespuesta respuesta = new clsRespuesta(json);
        Assert.Equal(codigo, respuesta.Codigo);
        return respuesta.Mensaje;
    }

    [Fact]
    public void Login()
    {
        Assert.Equal("Ana Pérez", Mensaje("1", servicio.Login("ana", "secreta", "1")));
        Mensaje("0", servicio.Login("ana", "otra", "1"));
    }

    [Fact]
    public void ListaVendedores() => Assert.Contains("\"Vendedores\":[{\"usuario\":\"luis\",\"nombre\":\"Luis Gómez\"}]", servicio.ListaVendedores(2));

    [Fact]
    public void Almacenes() => Assert.Contains("{\"almacen\":\"A2\",\"nombre\":\"Norte\"}", servicio.Almacenes());

    [Fact]
    public void Articulo()
    {
        Assert.Equal("232.0", new clsRespuestaArt(servicio.Articulo("100", "A1")).Articulos[0].IMPORTE);
        Mensaje("0", servicio.Articulo("200", "A2"));
    }

    [Fact]
    public void CatArticulos() => Assert.Equal(2, new clsRespuestaArt(servicio.CatArticulos("<Catalogo><Almacen>A1</Almacen></Catalogo>")).Articulos.Count);

    [Fact]
    public void CatalogoBascula() => Assert.Single(new clsRespuestaArt(servicio.CatalogoBascula("<Catalogo><Almacen>A1</Almacen></Catalogo>")).Articulos);

    /// <summary>
    /// The idcaja returned by ValidaCajas is spliced into the expected text, so Cajas must list
    /// that box with codigo T2 right after idcaja, as the SELECT column order gives.
    /// </summary>
    [Fact]
    public void CajasYValidaCajas() => Assert.Contains("\"idcaja\":" + Mensaje("1", servicio.ValidaCajas("T2")) + ",\"codigo\":\"T2\"", servicio.Cajas());

    [Fact]
    public void CajasEntrarYCerrar()
    {
        // Box 1 must be closed when this starts; the sequence leaves it closed again.
        Mensaje("1", servicio.CajasEntrar("1"));
        Mensaje("0", servicio.CajasEntrar("1"));
        Mensaje("1", servicio.CajasCerrar("1"));
        Mensaje("0", servicio.CajasCerrar("1"));
    }

    [Fact]
    public void NotaEnEspera()
    {
        Assert.Equal("<Nota/>", Mensaje("1", servicio.ValidaFolioEnEspera(Mensaje("1", servicio.GuardaNotaVentaEnEspera("<Nota/>")))));
        Mensaje("0", servicio.ValidaFolioEnEspera("0"));
    }

    [Fact]
    public void EnvioDeAlerta()
    {
        // The empty second object still counts as an alert, so the count is 2.
        Assert.Equal("2", Mensaje("1", servicio.EnvioDeAlerta("{\"Alertas\":[{\"Caja\":\"T1\"},{}]}")));
        Mensaje("0", servicio.EnvioDeAlerta(""));
    }

    [Fact]
    public void ValidarYValidaVersion()
    {
        Mensaje("1", servicio.Validar());
        Assert.NotEmpty(Mensaje("1", servicio.ValidaVersion()));
    }

    [Fact]
    public void NotaDeVentaYPago()
    {
        // The folio from the new sale note is then checked and paid; paying folio "0" must fail.
        string folio = Mensaje("1", servicio.GuardaNotaDeVenta("<Nota/>"));
        Mensaje("1", servicio.ValidaFolio(folio));
        Mensaje("1", servicio.PagoNotaDeVenta("<Pago/>", folio));
        Mensaje("0", servicio.PagoNotaDeVenta("<Pago/>", "0"));
    }

    /// <summary>
    /// Two successive calls must give different folios.
    /// </summary>
    [Fact]
    public void GeneraFolioReferencia() => Assert.NotEqual(Mensaje("1", servicio.GeneraFolioReferencia()), Mensaje("1", servicio.GeneraFolioReferencia()));

    [Fact]
    public void ValidaNotaVenta() => Mensaje("1", servicio.ValidaNotaVenta());
}
