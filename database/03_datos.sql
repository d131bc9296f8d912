-- Renglones que el programa necesita y que ningún procedimiento escribe la primera vez.
-- La contraseña de la sucursal "actual" y la del usuario van cifradas como las cifra el
-- acceso (ValidarUsuario): la de la base de datos es "pribeza" y la del usuario "admin".

INSERT INTO ConfiguracionGeneral (Nombre, NombreUsuarioCreo, NombreUsuarioActualizo) VALUES ('Empresa', 'Administrador', 'Administrador');

INSERT INTO Sucursales (NombreSucursal, ServidorBD, BaseDatos, Puerto, Usuario, Contrasena)
VALUES ('actual', '127.0.0.1', DATABASE(), '3306', 'pribeza', '26zluWuTssrFhwZxyhq+Yg==');

INSERT INTO Grupos (ClaveGrupo, Nombre, NombreUsuarioCreo, NombreUsuarioActualizo) VALUES (1, 'Administradores', 'Administrador', 'Administrador');

-- Un renglón por módulo de FuncionesCronox.Restricciones, todos los permisos.
INSERT INTO Privilegios (ClaveGrupo, Modulo, Visualizar, Crear, Modificar, Eliminar, VerReporte, ExportarExcel, Cancelar, Timbrar) VALUES
    (1, 'Horarios', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Empleados', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Bonificaciones', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'AsistenteH', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'CambiarHorarios', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'PermisosMasivos', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'SancionesMasivas', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Grupos', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Usuarios', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Percepciones', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Deducciones', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'TablaImpuestos', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Plantillas', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Nominas', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Dispositivos', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Bitacora', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'DescargarDesdeArchivo', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Permisos', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Sanciones', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Justificaciones', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Editor', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RAsistencia', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RInasistencia', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RInasistenciaD', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RDetallado', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RBitacora', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'REmpleados', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RHorarios', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RGrupos', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RUsuarios', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RPermisos', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RSanciones', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RJustificaciones', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RBonificaciones', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RDiasFeriados', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'PreNomina', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Nomina', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Actas', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'ConteoPersonas', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'CambiarContrasena', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'CambiarColores', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'ConfiguracionGeneral', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'DiasFeriados', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'CambiarConexion', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Sucursales', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RespadosBaseDatos', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Exportar', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'RExportar', 1, 1, 1, 1, 1, 1, 1, 1),
    (1, 'Reloj', 1, 1, 1, 1, 1, 1, 1, 1);

INSERT INTO Usuarios (Nombre, Contrasena, ClaveGrupo, Estado, NombreUsuarioCreo, NombreUsuarioActualizo)
VALUES ('Administrador', 'zEqzFEviXxWpvrfJvFdRcQ==', 1, 'Activo', 'Administrador', 'Administrador');
