// Stand-in for the NotaDeVenta service: the four operations that the back end calls, done on the database that conexionBD names.
using System.ServiceModel;
using System.Threading;
using Npgsql;

[ServiceContract(Name = "IService")]
public class Service
{
    [OperationContract]
    public int ValidaConexion() => 1;

    [OperationContract]
    public string GeneraNotaVenta(string xml, string tipoBD, string conexionBD) => Folio(conexionBD, "INSERT INTO notas (xml) VALUES ($1) RETURNING folio", xml);

    [OperationContract]
    public string GeneraPagoNotaDeVenta(string xml, string tipoBD, string conexionBD, string folio) => Folio(conexionBD, "INSERT INTO pagos SELECT folio, $1 FROM notas WHERE folio::text = $2 RETURNING folio", xml, folio);

    [OperationContract]
    public string FolioReferencia(string tipoBD, string conexionBD) => Folio(conexionBD, "SELECT nextval('folio_referencia')");

    static string Folio(string conexionBD, string sql, params object[] valores)
    {
        using (NpgsqlConnection conexion = new NpgsqlConnection(conexionBD))
        {
            NpgsqlCommand comando = new NpgsqlCommand(sql, conexion);
            foreach (object valor in valores)
            {
                comando.Parameters.Add(new NpgsqlParameter { Value = valor });
            }
            conexion.Open();
            object folio = comando.ExecuteScalar();
            return "{\"Codigo\":\"" + (folio == null ? "0\",\"Mensaje\":\"Folio inexistente" : "1\",\"Mensaje\":\"" + folio) + "\"}";
        }
    }

    static void Main()
    {
        ServiceHost host = new ServiceHost(typeof(Service));
        host.AddServiceEndpoint(typeof(Service), new BasicHttpBinding(), "http://localhost:8081/NotaDeVenta/Service.svc");
        host.Open();
        Thread.Sleep(Timeout.Infinite);
    }
}
