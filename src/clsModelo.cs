/*
 * Models JSON replies as plain classes read with Newtonsoft.Json. Each class has an empty
 * constructor and one taking a JSON string, which deserializes a whole instance of the same class
 * and copies its properties onto the new object. clsRespuestaArt and clsLista hold lists of
 * clsArticulo and clsAlertas, filled in the same pass.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

class clsRespuesta
{
    public clsRespuesta() { }


    public clsRespuesta(string json)
    {
        // An empty string skips deserialization, leaving Codigo and Mensaje null.
        if (json != "")
        {
            // Json.NET builds this temporary object through the public parameterless constructor,
            // so this constructor does not call itself again.
            clsRespuesta obj = Newtonsoft.Json.JsonConvert.DeserializeObject<clsRespuesta>(json);
            Mensaje = obj.Mensaje;
            Codigo = obj.Codigo;
        }

    }
    public string Codigo { get; set; }
    public string Mensaje { get; set; }
}


class clsLista
{
    public clsLista() { }


    public clsLista(string json)
    {
        if (json != "")
        {
            clsLista obj = Newtonsoft.Json.JsonConvert.DeserializeObject<clsLista>(json);
            // The list reference is shared with the temporary object, not copied item by item.
            Alertas = obj.Alertas;
        }

    }
    /// <summary>
    /// Json.NET fills each element through clsAlertas' parameterless constructor, not its string
    /// constructor.
    /// </summary>
    public List<clsAlertas> Alertas { get; set; }

}


class clsAlertas
{
    public clsAlertas() { }


    public clsAlertas(string json)
    {
        if (json != "")
        {
            clsAlertas obj = Newtonsoft.Json.JsonConvert.DeserializeObject<clsAlertas>(json);
            Caja = obj.Caja;
            Almacen = obj.Almacen;
            Ubicacion = obj.Ubicacion;
            Nombre_Ubicacion = obj.Nombre_Ubicacion;
            Fecha = obj.Fecha;
            Hora = obj.Hora;

        }

    }
    public string Caja { get; set; }
    public string Almacen { get; set; }
    public string Ubicacion { get; set; }
    public string Nombre_Ubicacion { get; set; }
    public string Fecha { get; set; }
    public string Hora { get; set; }
}


class clsRespuestaArt
{
    public clsRespuestaArt() { }


    public clsRespuestaArt(string json)
    {
        if (json != "")
        {
            clsRespuestaArt obj = Newtonsoft.Json.JsonConvert.DeserializeObject<clsRespuestaArt>(json);
            Mensaje = obj.Mensaje;
            Codigo = obj.Codigo;
            // Articulos is null when the JSON has no matching array.
            Articulos = obj.Articulos;
        }

    }
    public string Codigo         { get; set; }
    public string Mensaje        { get; set; }
    public List<clsArticulo> Articulos { get; set; }
}


class clsArticulo
{
    public clsArticulo() { }


    public clsArticulo(string json)
    {
        if (json != "")
        {
            clsArticulo obj = Newtonsoft.Json.JsonConvert.DeserializeObject<clsArticulo>(json);
            CAN_ART = obj.CAN_ART;
            COD1_ART = obj.COD1_ART;
            DES_ART = obj.DES_ART ;
            PRE_IVA = obj.PRE_IVA;
            PRE_ART = obj.PRE_ART;
            COD_UND = obj.COD_UND;
            IMPORTE = obj.IMPORTE;
        }

    }
    /// <summary>
    /// Every value, including quantities and prices, is kept as text, so callers must parse any
    /// number before doing arithmetic.
    /// </summary>
    public string CAN_ART { get; set; }
    public string COD1_ART { get; set; }
    public string DES_ART { get; set; }
    public string PRE_IVA { get; set; }
    public string PRE_ART { get; set; }
    public string COD_UND { get;  set; }
    public string IMPORTE { get;  set; }
}
