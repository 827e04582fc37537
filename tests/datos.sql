INSERT INTO vendedores VALUES ('ana', 'secreta', 1, 'Ana Pérez'), ('luis', 'clave', 2, 'Luis Gómez');
INSERT INTO almacenes VALUES ('A1', 'Centro'), ('A2', 'Norte');
INSERT INTO articulos VALUES ('A1', '100', 'Manzana', 10, 20, 23.2, 'KG'), ('A1', '200', 'Refresco', 4, 15, 17.4, 'PZA'), ('A2', '100', 'Manzana', 1, 20, 23.2, 'KG');
INSERT INTO cajas (codigo, nombre) VALUES ('T1', 'Caja 1'), ('T2', 'Caja 2');
