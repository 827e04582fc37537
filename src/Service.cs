/*
 * Answers each operation with a JSON reply built from a PostgreSQL query on the connection string
 * in the app settings. Consulta runs the SQL with its arguments as positional parameters and fills
 * a DataTable. Valor turns the first cell of the first row into a reply with Codigo "1", or into
 * Codigo "0" and an error message when no row comes back. Lista puts every row into a named JSON
 * array. Sale-note, payment and reference-folio operations are passed to a
 * NotaDeVenta.ServiceClient along with the database type and connection string read here. Main
 * opens the WCF host and keeps the process alive.
 */
using System;
using System.Configuration;
using System.Data;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;

/// <summary>
/// Implements IService on the database of the settings, and hosts it; sale notes go through NotaDeVenta.
/// </summary>
public class Service : IService
{
    /// <summary>
    /// Read once, when the type is first used; a missing key gives null.
    /// </summary>
    static readonly string tipoBD = ConfigurationManager.AppSettings["tipoBD"];
    static readonly string conexionBD = ConfigurationManager.AppSettings["conexionBD"];
    /// <summary>
    /// Callers append " AND ..." to this query, so $1 is always the warehouse and extra arguments
    /// start at $2. importe is quantity times price with tax: 2 units at 116.0 give 232.0.
    /// </summary>
    const string sqlArticulos = "SELECT cod1_art, des_art, can_art, pre_art, pre_iva, cod_und, can_art * pre_iva importe FROM articulos WHERE almacen = $1";

    /// <summary>
    /// tipo is cast to text so that it can be compared with the string argument; the reply carries
    /// the nombre of the first matching seller.
    /// </summary>
    public string Login(string usuario, string password, string tipoVendedor) => Valor("Usuario o contraseña incorrectos", "SELECT nombre FROM vendedores WHERE usuario = $1 AND password = $2 AND tipo::text = $3", usuario, password, tipoVendedor);

    public string Articulo(string articulo, string almacen)
    {
        DataTable filas = Consulta(sqlArticulos + " AND cod1_art = $2", almacen, articulo);
        // No row gives Codigo "0"; otherwise every matching row goes into the array.
        return filas.Rows.Count == 0 ? Respuesta("0", "Artículo no encontrado") : Lista("Articulos", filas);
    }

    public string Cajas() => Lista("Cajas", Consulta("SELECT idcaja, codigo, nombre, abierta FROM cajas"));

    /// <summary>
    /// The NOT abierta condition makes a second open of the same box match no row, so it answers
    /// Codigo "0". RETURNING supplies the success message as the first cell.
    /// </summary>
    public string CajasEntrar(string idCaja) => Valor("Caja inexistente o ya abierta", "UPDATE cajas SET abierta = true WHERE idcaja::text = $1 AND NOT abierta RETURNING 'Caja abierta'", idCaja);

    public string CajasCerrar(string idCaja) => Valor("Caja inexistente o ya cerrada", "UPDATE cajas SET abierta = false WHERE idcaja::text = $1 AND abierta RETURNING 'Caja cerrada'", idCaja);

    /// <summary>
    /// The folio that the table generates for the new row comes back as the message.
    /// </summary>
    public string GuardaNotaVentaEnEspera(string xml) => Valor(null, "INSERT INTO notas_espera (xml) VALUES ($1) RETURNING folio", xml);

    public string GuardaNotaDeVenta(string xml) => EnNotaDeVenta(cliente => cliente.GeneraNotaVenta(xml, tipoBD, conexionBD));

    public string PagoNotaDeVenta(string xml, string folioNV) => EnNotaDeVenta(cliente => cliente.GeneraPagoNotaDeVenta(xml, tipoBD, conexionBD, folioNV));

    public string ValidaFolioEnEspera(string folio) => Valor("Folio en espera inexistente", "SELECT xml FROM notas_espera WHERE folio::text = $1", folio);

    public string Almacenes() => Lista("Almacenes", Consulta("SELECT almacen, nombre FROM almacenes"));

    public string ValidaCajas(string codigo) => Valor("Caja no registrada", "SELECT idcaja FROM cajas WHERE codigo = $1", codigo);

    public string ListaVendedores(int tipo) => Lista("Vendedores", Consulta("SELECT usuario, nombre FROM vendedores WHERE tipo = $1", tipo));

    /// <summary>
    /// Intenta turns any exception, such as a failed connection, into Codigo "0" with the exception
    /// text. Operations not wrapped this way let exceptions reach WCF.
    /// </summary>
    public string Validar() => Intenta(() => Valor(null, "SELECT 'Conexión correcta'"));

    public string GeneraFolioReferencia() => EnNotaDeVenta(cliente => cliente.FolioReferencia(tipoBD, conexionBD));

    /// <summary>
    /// XElement.Parse throws on malformed XML, and a missing Almacen element throws on .Value;
    /// neither is caught here.
    /// </summary>
    public string CatArticulos(string xml) => Lista("Articulos", Consulta(sqlArticulos, XElement.Parse(xml).Element("Almacen").Value));

    public string CatalogoBascula(string xml) => Lista("Articulos", Consulta(sqlArticulos + " AND cod_und = 'KG'", XElement.Parse(xml).Element("Almacen").Value));

    /// <summary>
    /// Stores each alert as one row and answers with the number of alerts stored.
    /// </summary>
    public string EnvioDeAlerta(string json)
    {
        clsLista lista = new clsLista(json);
        // Input for which clsLista leaves Alertas null gets Codigo "0".
        if (lista.Alertas == null)
        {
            return Respuesta("0", "No hay alertas");
        }
        foreach (clsAlertas alerta in lista.Alertas)
        {
            // Values go in by column position, and null fields are stored as NULL. Each insert
            // opens its own connection, so rows inserted before a failing one stay.
            Consulta("INSERT INTO alertas VALUES ($1, $2, $3, $4, $5, $6)", alerta.Caja, alerta.Almacen, alerta.Ubicacion, alerta.Nombre_Ubicacion, alerta.Fecha, alerta.Hora);
        }
        return Respuesta("1", lista.Alertas.Count.ToString());
    }

    public string ValidaVersion() => Respuesta("1", ConfigurationManager.AppSettings["version"]);

    public string ValidaFolio(string folio) => Valor("Folio inexistente", "SELECT folio FROM notas WHERE folio::text = $1", folio);

    /// <summary>
    /// Only a reply of exactly 1 counts as success; errors in the remote call become Codigo "0"
    /// through Intenta.
    /// </summary>
    public string ValidaNotaVenta() => Intenta(() => EnNotaDeVenta(cliente => cliente.ValidaConexion() == 1) ? Respuesta("1", "NotaDeVenta responde") : Respuesta("0", "NotaDeVenta no valida"));

    static void Main()
    {
        // With no base address given, the endpoints come from the configuration file.
        new ServiceHost(typeof(Service)).Open();
        // Blocks the main thread forever so that the host keeps serving; it is never closed.
        Thread.Sleep(Timeout.Infinite);
    }

    static string Intenta(Func<string> operacion)
    {
        try
        {
            return operacion();
        }
        catch (Exception e)
        {
            return Respuesta("0", e.Message);
        }
    }

    static T EnNotaDeVenta<T>(Func<NotaDeVenta.ServiceClient, T> llamada)
    {
        // The client is disposed after every call, so each call opens a new channel.
        using (NotaDeVenta.ServiceClient cliente = new NotaDeVenta.ServiceClient())
        {
            return llamada(cliente);
        }
    }

    /// <summary>
    /// Also runs INSERT and UPDATE statements: rows from RETURNING fill the table, and a statement
    /// with no result gives an empty table.
    /// </summary>
    static DataTable Consulta(string sql, params object[] valores)
    {
        using (NpgsqlConnection conexion = new NpgsqlConnection(conexionBD))
        {
            NpgsqlCommand comando = new NpgsqlCommand(sql, conexion);
            foreach (object valor in valores)
            {
                // Parameters are unnamed, so they bind to $1, $2, … in the order of valores.
                // Npgsql needs DBNull.Value in place of null.
                comando.Parameters.Add(new NpgsqlParameter { Value = valor ?? DBNull.Value });
            }
            DataTable filas = new DataTable();
            // Fill opens and closes the connection itself.
            new NpgsqlDataAdapter(comando).Fill(filas);
            return filas;
        }
    }

    static string Respuesta(string codigo, string mensaje) => JsonConvert.SerializeObject(new clsRespuesta { Codigo = codigo, Mensaje = mensaje });

    static string Valor(string mensajeError, string sql, params object[] valores)
    {
        DataTable filas = Consulta(sql, valores);
        // Rows after the first are ignored. A NULL cell gives an empty message.
        return filas.Rows.Count == 0 ? Respuesta("0", mensajeError) : Respuesta("1", filas.Rows[0][0].ToString());
    }

    static string Lista(string nombre, DataTable filas)
    {
        // Starts from a success reply with an empty message, so an empty table still answers
        // Codigo "1" with an empty array.
        JObject respuesta = JObject.Parse(Respuesta("1", ""));
        // Newtonsoft writes each row as an object keyed by column name, such as
        // {"almacen":"A2","nombre":"Norte"}.
        respuesta[nombre] = JArray.FromObject(filas);
        // Compact output; the tests match substrings of it exactly.
        return respuesta.ToString(Formatting.None);
    }
}
