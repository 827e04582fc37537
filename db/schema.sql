CREATE TABLE vendedores (usuario text, password text, tipo int, nombre text);
CREATE TABLE almacenes (almacen text, nombre text);
CREATE TABLE articulos (almacen text, cod1_art text, des_art text, can_art numeric, pre_art numeric, pre_iva numeric, cod_und text);
CREATE TABLE cajas (idcaja serial, codigo text, nombre text, abierta boolean DEFAULT false);
CREATE TABLE notas_espera (folio serial, xml text);
CREATE TABLE notas (folio serial, xml text);
CREATE TABLE pagos (folio int, xml text);
CREATE TABLE alertas (caja text, almacen text, ubicacion text, nombre_ubicacion text, fecha text, hora text);
CREATE SEQUENCE folio_referencia;
