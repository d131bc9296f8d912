-- Renglones que el programa necesita y que ningún procedimiento escribe la primera vez.
-- La contraseña de la sucursal "actual" y la del usuario van cifradas como las cifra el
-- acceso (ValidarUsuario): la de la base de datos es "pribeza" y la del usuario "admin".

-- The company logo: a blank picture whose last byte is the branch tier the program reads
-- (ConfiguracionGeneralControl.CargarLimiteSucursal); 1 gives the same limit, 10, as no logo at all.
INSERT INTO ConfiguracionGeneral (Nombre, NombreUsuarioCreo, NombreUsuarioActualizo, Logotipo) VALUES ('Empresa', 'Administrador', 'Administrador', X'89504e470d0a1a0a0000000d494844520000001000000010080200000090916836000000144944415478da63f84f226018d530aa61f86a0000afadfd1f6de8a0ca0000000049454e44ae42608201');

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
    (1, 'GenerarNomina', 1, 1, 1, 1, 1, 1, 1, 1),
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

-- Los catálogos de percepciones y deducciones del SAT (complemento de nómina 1.1), en su orden:
-- la nómina cuenta con sus claves (16: horas extra "019"; deducción 2: ISR, 6: incapacidad "006").
INSERT INTO Percepciones (ClaveInterna, Concepto, Tipo, TipoActual) VALUES
    ('001', 'Sueldos, Salarios Rayas y Jornales', 1, '001'),
    ('002', 'Gratificación Anual (Aguinaldo)', 2, '002'),
    ('003', 'Participación de los Trabajadores en las Utilidades PTU', 3, '003'),
    ('004', 'Reembolso de Gastos Médicos Dentales y Hospitalarios', 4, '004'),
    ('005', 'Fondo de Ahorro', 5, '005'),
    ('006', 'Caja de ahorro', 6, '006'),
    ('009', 'Contribuciones a Cargo del Trabajador Pagadas por el Patrón', 9, '009'),
    ('010', 'Premios por puntualidad', 10, '010'),
    ('011', 'Prima de Seguro de vida', 11, '011'),
    ('012', 'Seguro de Gastos Médicos Mayores', 12, '012'),
    ('013', 'Cuotas Sindicales Pagadas por el Patrón', 13, '013'),
    ('014', 'Subsidios por incapacidad', 14, '014'),
    ('015', 'Becas para trabajadores y/o hijos', 15, '015'),
    ('016', 'Otros', 16, '016'),
    ('017', 'Subsidio para el empleo', 17, '017'),
    ('019', 'Horas extra', 19, '019'),
    ('020', 'Prima dominical', 20, '020'),
    ('021', 'Prima vacacional', 21, '021'),
    ('022', 'Prima por antigüedad', 22, '022'),
    ('023', 'Pagos por separación', 23, '023'),
    ('024', 'Seguro de retiro', 24, '024'),
    ('025', 'Indemnizaciones', 25, '025'),
    ('026', 'Reembolso por funeral', 26, '026'),
    ('027', 'Cuotas de seguridad social pagadas por el patrón', 27, '027'),
    ('028', 'Comisiones', 28, '028'),
    ('029', 'Vales de despensa', 29, '029'),
    ('030', 'Vales de restaurante', 30, '030'),
    ('031', 'Vales de gasolina', 31, '031'),
    ('032', 'Vales de ropa', 32, '032'),
    ('033', 'Ayuda para renta', 33, '033'),
    ('034', 'Ayuda para artículos escolares', 34, '034'),
    ('035', 'Ayuda para anteojos', 35, '035'),
    ('036', 'Ayuda para transporte', 36, '036'),
    ('037', 'Ayuda para gastos de funeral', 37, '037'),
    ('038', 'Otros ingresos por salarios', 38, '038'),
    ('039', 'Jubilaciones, pensiones o haberes de retiro', 39, '039');

INSERT INTO Deducciones (ClaveInterna, Concepto, Tipo, TipoActual) VALUES
    ('001', 'Seguridad social', 1, '001'),
    ('002', 'ISR', 2, '002'),
    ('003', 'Aportaciones a retiro, cesantía en edad avanzada y vejez', 3, '003'),
    ('004', 'Otros', 4, '004'),
    ('005', 'Aportaciones a Fondo de vivienda', 5, '005'),
    ('006', 'Descuento por incapacidad', 6, '006'),
    ('007', 'Pensión alimenticia', 7, '007'),
    ('008', 'Renta', 8, '008'),
    ('009', 'Préstamos provenientes del Fondo Nacional de la Vivienda para los Trabajadores', 9, '009'),
    ('010', 'Pago por crédito de vivienda', 10, '010'),
    ('011', 'Pago de abonos INFONACOT', 11, '011'),
    ('012', 'Anticipo de salarios', 12, '012'),
    ('013', 'Pagos hechos con exceso al trabajador', 13, '013'),
    ('014', 'Errores', 14, '014'),
    ('015', 'Pérdidas', 15, '015'),
    ('016', 'Averías', 16, '016'),
    ('017', 'Adquisición de artículos producidos por la empresa o establecimiento', 17, '017'),
    ('018', 'Cuotas para la constitución y fomento de sociedades cooperativas y de cajas de ahorro', 18, '018'),
    ('019', 'Cuotas sindicales', 19, '019'),
    ('020', 'Ausencia (Ausentismo)', 20, '020'),
    ('021', 'Cuotas obrero patronales', 21, '021'),
    ('022', 'Impuestos Locales', 22, '022');

-- Factor de integración = 1 + (15 días de aguinaldo + 25 % de los días de vacaciones) / 365, con
-- las vacaciones de la Ley Federal del Trabajo por antigüedad (6 días el primer año, luego 8, 10, 12,
-- 14 desde el quinto y 2 más cada cinco años).
INSERT INTO FactoresIntegracion (Anios, Factor) VALUES
    (0, 1.0452), (2, 1.0466), (3, 1.0479), (4, 1.0493), (5, 1.0507), (10, 1.0521), (15, 1.0534), (20, 1.0548), (25, 1.0562), (30, 1.0575);
