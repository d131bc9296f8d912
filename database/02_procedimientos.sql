-- Procedimientos almacenados que llama la capa de datos (las clases *Datos).
-- Los parámetros llevan los nombres que envían los métodos de *Datos (MySql.Data los liga por nombre).
-- Dentro de cada procedimiento las columnas van con el alias de su tabla: un nombre sin alias es el parámetro.
-- Una clave 0 en un *_Guardar agrega un registro; otra clave actualiza el suyo.

DELIMITER $$

-- ConfiguracionGeneralDatos ---------------------------------------------------

DROP PROCEDURE IF EXISTS stp_ConfiguracionGeneral_Cargar $$
CREATE PROCEDURE stp_ConfiguracionGeneral_Cargar()
BEGIN
    SELECT * FROM ConfiguracionGeneral ORDER BY Clave;
END $$

DROP PROCEDURE IF EXISTS stp_ConfiguracionGeneral_Datos $$
CREATE PROCEDURE stp_ConfiguracionGeneral_Datos()
BEGIN
    SELECT c.Nombre AS Empresa, c.Ciudad, c.Estado FROM ConfiguracionGeneral c ORDER BY c.Clave;
END $$

DROP PROCEDURE IF EXISTS stp_ConfiguracionGeneral_Guardar $$
CREATE PROCEDURE stp_ConfiguracionGeneral_Guardar(
    IN Nombre VARCHAR(300),
    IN Direccion VARCHAR(300),
    IN Ciudad VARCHAR(300),
    IN Estado VARCHAR(300),
    IN Telefono VARCHAR(300),
    IN CodigoPostal VARCHAR(300),
    IN SitioWeb VARCHAR(300),
    IN Domingo TINYINT(1),
    IN Lunes TINYINT(1),
    IN Martes TINYINT(1),
    IN Miercoles TINYINT(1),
    IN Jueves TINYINT(1),
    IN Viernes TINYINT(1),
    IN Sabado TINYINT(1),
    IN TiempoPresentarJustificante SMALLINT,
    IN AlertaDomingo TINYINT(1),
    IN AlertaLunes TINYINT(1),
    IN AlertaMartes TINYINT(1),
    IN AlertaMiercoles TINYINT(1),
    IN AlertaJueves TINYINT(1),
    IN AlertaViernes TINYINT(1),
    IN AlertaSabado TINYINT(1),
    IN HoraDomingo DATETIME,
    IN HoraLunes DATETIME,
    IN HoraMartes DATETIME,
    IN HoraMiercoles DATETIME,
    IN HoraJueves DATETIME,
    IN HoraViernes DATETIME,
    IN HoraSabado DATETIME,
    IN CuantosMinutosRedondear DATETIME,
    IN ComoRegistrarEventos SMALLINT,
    IN PedirContrasenia TINYINT(1),
    IN NombreUsuario VARCHAR(300),
    IN TipoLector SMALLINT,
    IN Logotipo LONGBLOB,
    IN GenerarEmpleado INT,
    IN PuntualDependeAsistencia TINYINT(1),
    IN RFC VARCHAR(300),
    IN ManejaCFDi SMALLINT,
    IN Localidad VARCHAR(300),
    IN RegistroPatronal VARCHAR(300),
    IN Colonia VARCHAR(300),
    IN Pais VARCHAR(300),
    IN DireccionCER VARCHAR(300),
    IN DireccionKEY VARCHAR(300),
    IN NoExterior VARCHAR(300),
    IN NoInterior VARCHAR(300),
    IN CalleSuc VARCHAR(300),
    IN NoExteriorSuc VARCHAR(300),
    IN NoInteriorSuc VARCHAR(300),
    IN ColoniaSuc VARCHAR(300),
    IN CiudadSuc VARCHAR(300),
    IN EstadoSuc VARCHAR(300),
    IN CPSuc VARCHAR(300),
    IN DireccionXML VARCHAR(300),
    IN Contrasena VARCHAR(300),
    IN NoCertificado VARCHAR(300),
    IN FolioProximaNomina VARCHAR(300),
    IN CertificadoKey LONGBLOB,
    IN FechaVigenciaInicio DATETIME,
    IN FechaVigenciaFin DATETIME,
    IN Certificado LONGTEXT,
    IN RegimenFiscal VARCHAR(300),
    IN UsuarioTimbrado VARCHAR(300),
    IN ContrasenaTimbrado VARCHAR(300),
    IN URLWS VARCHAR(300),
    IN NumeroCuenta VARCHAR(300),
    IN FechaTimbre DATETIME,
    IN NumeroTimbres INT,
    IN ClienteID INT,
    IN TipoPAC INT,
    IN SerieNomina VARCHAR(300),
    IN CertificadoCer LONGBLOB,
    IN LeyendaRecibo LONGTEXT,
    IN DiasTrabajados VARCHAR(300),
    IN HorasExtras VARCHAR(300),
    IN HorasExtras3 VARCHAR(300),
    IN Descanso VARCHAR(300),
    IN Vacaciones VARCHAR(300),
    IN PermisosSinSueldo VARCHAR(300),
    IN PermisoConSueldo VARCHAR(300),
    IN Incapacidad VARCHAR(300),
    IN Maternidad VARCHAR(300),
    IN Feriado VARCHAR(300),
    IN Faltas VARCHAR(300))
BEGIN
    IF NOT EXISTS (SELECT 1 FROM ConfiguracionGeneral) THEN
        INSERT INTO ConfiguracionGeneral (NombreUsuarioCreo) VALUES (NombreUsuario);
    END IF;
    UPDATE ConfiguracionGeneral c SET
        c.Nombre = Nombre,
        c.Direccion = Direccion,
        c.Ciudad = Ciudad,
        c.Estado = Estado,
        c.Telefono = Telefono,
        c.CodigoPostal = CodigoPostal,
        c.SitioWeb = SitioWeb,
        c.Domingo = Domingo,
        c.Lunes = Lunes,
        c.Martes = Martes,
        c.Miercoles = Miercoles,
        c.Jueves = Jueves,
        c.Viernes = Viernes,
        c.Sabado = Sabado,
        c.TiempoPresentarJustificante = TiempoPresentarJustificante,
        c.AlertaDomingo = AlertaDomingo,
        c.AlertaLunes = AlertaLunes,
        c.AlertaMartes = AlertaMartes,
        c.AlertaMiercoles = AlertaMiercoles,
        c.AlertaJueves = AlertaJueves,
        c.AlertaViernes = AlertaViernes,
        c.AlertaSabado = AlertaSabado,
        c.HoraDomingo = TIME(HoraDomingo),
        c.HoraLunes = TIME(HoraLunes),
        c.HoraMartes = TIME(HoraMartes),
        c.HoraMiercoles = TIME(HoraMiercoles),
        c.HoraJueves = TIME(HoraJueves),
        c.HoraViernes = TIME(HoraViernes),
        c.HoraSabado = TIME(HoraSabado),
        c.CuantosMinutosRedondear = TIME(CuantosMinutosRedondear),
        c.ComoRegistrarEventos = ComoRegistrarEventos,
        c.PedirContrasenia = PedirContrasenia,
        c.TipoLector = TipoLector,
        c.Logotipo = Logotipo,
        c.PuntualDependeAsistencia = PuntualDependeAsistencia,
        c.RFC = RFC,
        c.ManejaCFDi = ManejaCFDi,
        c.Localidad = Localidad,
        c.RegistroPatronal = RegistroPatronal,
        c.Colonia = Colonia,
        c.Pais = Pais,
        c.DireccionCER = DireccionCER,
        c.DireccionKEY = DireccionKEY,
        c.NoExterior = NoExterior,
        c.NoInterior = NoInterior,
        c.CalleSuc = CalleSuc,
        c.NoExteriorSuc = NoExteriorSuc,
        c.NoInteriorSuc = NoInteriorSuc,
        c.ColoniaSuc = ColoniaSuc,
        c.CiudadSuc = CiudadSuc,
        c.EstadoSuc = EstadoSuc,
        c.CPSuc = CPSuc,
        c.DireccionXML = DireccionXML,
        c.Contrasena = Contrasena,
        c.NoCertificado = NoCertificado,
        c.FolioProximaNomina = FolioProximaNomina,
        c.CertificadoKey = CertificadoKey,
        c.FechaVigenciaInicio = FechaVigenciaInicio,
        c.FechaVigenciaFin = FechaVigenciaFin,
        c.Certificado = Certificado,
        c.RegimenFiscal = RegimenFiscal,
        c.UsuarioTimbrado = UsuarioTimbrado,
        c.ContrasenaTimbrado = ContrasenaTimbrado,
        c.URLWS = URLWS,
        c.NumeroCuenta = NumeroCuenta,
        c.FechaTimbre = FechaTimbre,
        c.NumeroTimbres = NumeroTimbres,
        c.ClienteID = ClienteID,
        c.TipoPAC = TipoPAC,
        c.SerieNomina = SerieNomina,
        c.CertificadoCer = CertificadoCer,
        c.LeyendaRecibo = LeyendaRecibo,
        c.DiasTrabajados = DiasTrabajados,
        c.HorasExtras = HorasExtras,
        c.HorasExtras3 = HorasExtras3,
        c.Descanso = Descanso,
        c.Vacaciones = Vacaciones,
        c.PermisosSinSueldo = PermisosSinSueldo,
        c.PermisoConSueldo = PermisoConSueldo,
        c.Incapacidad = Incapacidad,
        c.Maternidad = Maternidad,
        c.Feriado = Feriado,
        c.Faltas = Faltas,
        c.GenerarEmpleado = GenerarEmpleado,
        c.NombreUsuarioActualizo = NombreUsuario,
        c.FechaActualizacion = NOW();
END $$

DROP PROCEDURE IF EXISTS stp_ConfiguracionGeneral_Guardar_Logotipo $$
CREATE PROCEDURE stp_ConfiguracionGeneral_Guardar_Logotipo(IN Logotipo LONGBLOB)
BEGIN
    UPDATE ConfiguracionGeneral c SET c.Logotipo = Logotipo;
END $$

-- SucursalesDatos -------------------------------------------------------------

DROP PROCEDURE IF EXISTS stp_Sucursales_Guardar $$
CREATE PROCEDURE stp_Sucursales_Guardar(
    IN ClaveSucursal SMALLINT,
    IN NombreSucursal VARCHAR(100),
    IN ServidorBD VARCHAR(200),
    IN BaseDatos VARCHAR(100),
    IN Puerto VARCHAR(10),
    IN Usuario VARCHAR(100),
    IN Contrasena VARCHAR(300),
    IN Operacion INT)
BEGIN
    IF ClaveSucursal = 0 THEN
        INSERT INTO Sucursales (NombreSucursal, ServidorBD, BaseDatos, Puerto, Usuario, Contrasena)
        VALUES (NombreSucursal, ServidorBD, BaseDatos, Puerto, Usuario, Contrasena);
    ELSE
        UPDATE Sucursales s SET s.NombreSucursal = NombreSucursal, s.ServidorBD = ServidorBD, s.BaseDatos = BaseDatos,
            s.Puerto = Puerto, s.Usuario = Usuario, s.Contrasena = Contrasena
        WHERE s.Clave = ClaveSucursal;
    END IF;
END $$

-- NombreSucursal vacío carga todas; "actual" es el renglón de esta base de datos.
DROP PROCEDURE IF EXISTS stp_Sucursales_Cargar $$
CREATE PROCEDURE stp_Sucursales_Cargar(IN NombreSucursal VARCHAR(100))
BEGIN
    SELECT s.Clave, s.NombreSucursal, s.ServidorBD, s.BaseDatos, s.Puerto, s.Usuario, s.Contrasena
    FROM Sucursales s
    WHERE NombreSucursal = '' OR s.NombreSucursal = NombreSucursal
    ORDER BY s.Clave;
END $$

DROP PROCEDURE IF EXISTS stp_Sucursales_Borrar $$
CREATE PROCEDURE stp_Sucursales_Borrar(IN ClaveSucursal SMALLINT)
BEGIN
    DELETE FROM Sucursales WHERE Clave = ClaveSucursal;
END $$

DROP PROCEDURE IF EXISTS stp_Sucursales_Comparar $$
CREATE PROCEDURE stp_Sucursales_Comparar()
BEGIN
    SELECT s.Clave, s.NombreSucursal FROM Sucursales s ORDER BY s.Clave;
END $$

-- GrupoDatos y PrivilegiosDatos ----------------------------------------------

DROP PROCEDURE IF EXISTS stp_Grupos_Guardar $$
CREATE PROCEDURE stp_Grupos_Guardar(IN ClaveGrupo SMALLINT, IN Nombre VARCHAR(100), IN NombreUsuario VARCHAR(100))
BEGIN
    IF ClaveGrupo = 0 THEN
        INSERT INTO Grupos (Nombre, NombreUsuarioCreo, NombreUsuarioActualizo) VALUES (Nombre, NombreUsuario, NombreUsuario);
    ELSE
        UPDATE Grupos g SET g.Nombre = Nombre, g.NombreUsuarioActualizo = NombreUsuario, g.FechaActualizacion = NOW()
        WHERE g.ClaveGrupo = ClaveGrupo;
    END IF;
END $$

-- Un renglón por grupo y módulo, en orden de grupo (GrupoDatos.Cargar junta los renglones seguidos).
-- ConsultaNormal 1 busca el nombre exacto; si no, el nombre contiene el texto.
DROP PROCEDURE IF EXISTS stp_Grupos_Cargar $$
CREATE PROCEDURE stp_Grupos_Cargar(IN ClaveGrupo SMALLINT, IN Nombre VARCHAR(100), IN NombreUsuario VARCHAR(100), IN ConsultaNormal SMALLINT)
BEGIN
    SELECT g.ClaveGrupo, g.Nombre AS NombreGrupo, g.NombreUsuarioCreo, g.NombreUsuarioActualizo, g.FechaCreacion, g.FechaActualizacion,
        IFNULL(p.Modulo, '') AS Modulo, IFNULL(p.Visualizar, 0) AS Visualizar, IFNULL(p.Crear, 0) AS Crear,
        IFNULL(p.Modificar, 0) AS Modificar, IFNULL(p.Eliminar, 0) AS Eliminar, IFNULL(p.VerReporte, 0) AS VerReporte,
        IFNULL(p.ExportarExcel, 0) AS ExportarExcel, IFNULL(p.Cancelar, 0) AS Cancelar, IFNULL(p.Timbrar, 0) AS Timbrar
    FROM Grupos g LEFT JOIN Privilegios p ON p.ClaveGrupo = g.ClaveGrupo
    WHERE (ClaveGrupo = 0 OR g.ClaveGrupo = ClaveGrupo)
        AND (Nombre = '' OR (ConsultaNormal = 1 AND g.Nombre = Nombre) OR (ConsultaNormal <> 1 AND g.Nombre LIKE CONCAT('%', Nombre, '%')))
        AND (NombreUsuario = '' OR g.NombreUsuarioCreo = NombreUsuario)
    ORDER BY g.ClaveGrupo, p.Modulo;
END $$

DROP PROCEDURE IF EXISTS stp_Grupos_Borrar $$
CREATE PROCEDURE stp_Grupos_Borrar(IN ClaveGrupo SMALLINT)
BEGIN
    DELETE FROM Privilegios WHERE Privilegios.ClaveGrupo = ClaveGrupo;
    DELETE FROM Grupos WHERE Grupos.ClaveGrupo = ClaveGrupo;
END $$

DROP PROCEDURE IF EXISTS stp_Privilegios_Borrar $$
CREATE PROCEDURE stp_Privilegios_Borrar(IN ClaveGrupo SMALLINT)
BEGIN
    DELETE FROM Privilegios WHERE Privilegios.ClaveGrupo = ClaveGrupo;
END $$

-- Los privilegios de un grupo nuevo llegan con clave 0: son del grupo que stp_Grupos_Guardar
-- acaba de agregar en la misma transacción.
DROP PROCEDURE IF EXISTS stp_Privilegios_Guardar $$
CREATE PROCEDURE stp_Privilegios_Guardar(IN ClaveGrupo SMALLINT, IN Modulo VARCHAR(100), IN Visualizar SMALLINT, IN Crear SMALLINT,
    IN Modificar SMALLINT, IN Eliminar SMALLINT, IN VerReporte SMALLINT, IN ExportarExcel SMALLINT, IN Cancelar SMALLINT, IN Timbrar SMALLINT)
BEGIN
    INSERT INTO Privilegios (ClaveGrupo, Modulo, Visualizar, Crear, Modificar, Eliminar, VerReporte, ExportarExcel, Cancelar, Timbrar)
    VALUES (IF(ClaveGrupo = 0, LAST_INSERT_ID(), ClaveGrupo), Modulo, Visualizar, Crear, Modificar, Eliminar, VerReporte, ExportarExcel, Cancelar, Timbrar);
END $$

-- Modulo vacío carga todos los módulos del grupo.
DROP PROCEDURE IF EXISTS stp_Privilegios_Cargar $$
CREATE PROCEDURE stp_Privilegios_Cargar(IN ClaveGrupo SMALLINT, IN Modulo VARCHAR(100))
BEGIN
    SELECT p.ClaveGrupo, p.Modulo, p.Visualizar, p.Crear, p.Modificar, p.Eliminar, p.VerReporte, p.ExportarExcel, p.Cancelar, p.Timbrar
    FROM Privilegios p
    WHERE p.ClaveGrupo = ClaveGrupo AND (Modulo = '' OR p.Modulo = Modulo)
    ORDER BY p.Modulo;
END $$

-- UsuarioDatos ------------------------------------------------------------------

DROP PROCEDURE IF EXISTS stp_Usuarios_Guardar $$
CREATE PROCEDURE stp_Usuarios_Guardar(IN ClaveUsuario SMALLINT, IN Nombre VARCHAR(100), IN Contrasena VARCHAR(300), IN NombreGrupo VARCHAR(100),
    IN Estado VARCHAR(20), IN NombreUsuario VARCHAR(100), IN ClaveEmpleado SMALLINT, IN NombreEmpleado VARCHAR(200))
BEGIN
    DECLARE Grupo INT DEFAULT (SELECT IFNULL(MIN(g.ClaveGrupo), 0) FROM Grupos g WHERE g.Nombre = NombreGrupo);
    IF ClaveUsuario = 0 THEN
        INSERT INTO Usuarios (Nombre, Contrasena, ClaveGrupo, Estado, ClaveEmpleado, NombreEmpleado, NombreUsuarioCreo, NombreUsuarioActualizo)
        VALUES (Nombre, Contrasena, Grupo, Estado, ClaveEmpleado, NombreEmpleado, NombreUsuario, NombreUsuario);
    ELSE
        UPDATE Usuarios u SET u.Nombre = Nombre, u.Contrasena = Contrasena, u.ClaveGrupo = Grupo, u.Estado = Estado,
            u.ClaveEmpleado = ClaveEmpleado, u.NombreEmpleado = NombreEmpleado,
            u.NombreUsuarioActualizo = NombreUsuario, u.FechaActualizacion = NOW()
        WHERE u.ClaveUsuario = ClaveUsuario;
    END IF;
END $$

-- Los textos vacíos y las claves 0 no filtran. ConsultaNormal 1 busca el nombre exacto (el
-- acceso y la revisión de nombres repetidos); si no, el nombre contiene el texto.
-- PorFechaCreado 1 filtra la fecha de creación entre FechaInicio y FechaFin.
DROP PROCEDURE IF EXISTS stp_Usuarios_Cargar $$
CREATE PROCEDURE stp_Usuarios_Cargar(IN ClaveUsuario SMALLINT, IN Nombre VARCHAR(100), IN Estado VARCHAR(20), IN NombreGrupo VARCHAR(100),
    IN PorFechaCreado SMALLINT, IN FechaInicio DATETIME, IN FechaFin DATETIME, IN NombreUsuario VARCHAR(100), IN ConsultaNormal SMALLINT)
BEGIN
    SELECT u.ClaveUsuario, u.Nombre, u.Contrasena, u.ClaveGrupo, IFNULL(g.Nombre, '') AS NombreGrupo, u.Estado,
        u.NombreUsuarioCreo, u.NombreUsuarioActualizo, u.FechaCreacion, u.FechaActualizacion, u.ClaveEmpleado, u.NombreEmpleado
    FROM Usuarios u LEFT JOIN Grupos g ON g.ClaveGrupo = u.ClaveGrupo
    WHERE (ClaveUsuario = 0 OR u.ClaveUsuario = ClaveUsuario)
        AND (Nombre = '' OR (ConsultaNormal = 1 AND u.Nombre = Nombre) OR (ConsultaNormal <> 1 AND u.Nombre LIKE CONCAT('%', Nombre, '%')))
        AND (Estado = '' OR u.Estado = Estado)
        AND (NombreGrupo = '' OR g.Nombre = NombreGrupo)
        AND (PorFechaCreado = 0 OR DATE(u.FechaCreacion) BETWEEN DATE(FechaInicio) AND DATE(FechaFin))
        AND (NombreUsuario = '' OR u.NombreUsuarioCreo = NombreUsuario)
    ORDER BY u.Nombre;
END $$

-- Los usuarios activos cuyo grupo puede ver el módulo "Reloj" (el parámetro lleva la clave del usuario; 0 = todos).
DROP PROCEDURE IF EXISTS stp_Usuarios_Cargar_Reloj $$
CREATE PROCEDURE stp_Usuarios_Cargar_Reloj(IN TipoEvento SMALLINT)
BEGIN
    SELECT u.Nombre
    FROM Usuarios u JOIN Privilegios p ON p.ClaveGrupo = u.ClaveGrupo AND p.Modulo = 'Reloj' AND p.Visualizar = 1
    WHERE u.Estado = 'Activo' AND (TipoEvento = 0 OR u.ClaveUsuario = TipoEvento)
    ORDER BY u.Nombre;
END $$

DROP PROCEDURE IF EXISTS stp_Usuarios_Cambiar_Contrasena $$
CREATE PROCEDURE stp_Usuarios_Cambiar_Contrasena(IN ClaveUsuario SMALLINT, IN Contrasena VARCHAR(300))
BEGIN
    UPDATE Usuarios u SET u.Contrasena = Contrasena, u.FechaActualizacion = NOW() WHERE u.ClaveUsuario = ClaveUsuario;
END $$

DROP PROCEDURE IF EXISTS stp_Usuarios_Borrar $$
CREATE PROCEDURE stp_Usuarios_Borrar(IN ClaveUsuario SMALLINT)
BEGIN
    DELETE FROM Usuarios WHERE Usuarios.ClaveUsuario = ClaveUsuario;
END $$

-- BitacoraDatos -------------------------------------------------------------------

DROP PROCEDURE IF EXISTS stp_Bitacoras_Guardar $$
CREATE PROCEDURE stp_Bitacoras_Guardar(IN ClaveBitacora SMALLINT, IN Descripcion LONGTEXT, IN Fecha DATETIME, IN Lector VARCHAR(100), IN Evento VARCHAR(200))
BEGIN
    IF ClaveBitacora = 0 THEN
        INSERT INTO Bitacoras (Descripcion, Fecha, Lector, Evento) VALUES (Descripcion, Fecha, Lector, Evento);
    ELSE
        UPDATE Bitacoras b SET b.Descripcion = Descripcion, b.Fecha = Fecha, b.Lector = Lector, b.Evento = Evento
        WHERE b.ClaveBitacora = ClaveBitacora;
    END IF;
END $$

-- Las fechas llegan como texto (yyyy-MM-dd); un texto vacío no limita.
DROP PROCEDURE IF EXISTS stp_Bitacoras_Cargar $$
CREATE PROCEDURE stp_Bitacoras_Cargar(IN FechaInicio VARCHAR(30), IN FechaFin VARCHAR(30))
BEGIN
    SELECT b.ClaveBitacora, b.Descripcion, b.Fecha, b.Lector, b.Evento
    FROM Bitacoras b
    WHERE (FechaInicio = '' OR DATE(b.Fecha) >= DATE(FechaInicio)) AND (FechaFin = '' OR DATE(b.Fecha) <= DATE(FechaFin))
    ORDER BY b.Fecha;
END $$

DROP PROCEDURE IF EXISTS stp_Bitacoras_Borrar $$
CREATE PROCEDURE stp_Bitacoras_Borrar()
BEGIN
    DELETE FROM Bitacoras;
END $$

-- Escribe en el servidor de la base de datos, en la ruta Ubicacion, un archivo separado por comas.
DROP PROCEDURE IF EXISTS stp_Bitacoras_ExportarExcel $$
CREATE PROCEDURE stp_Bitacoras_ExportarExcel(IN FechaInicio VARCHAR(30), IN FechaFin VARCHAR(30), IN Ubicacion VARCHAR(500))
BEGIN
    SET @Inicio = FechaInicio, @Fin = FechaFin;
    SET @Consulta = CONCAT('SELECT b.ClaveBitacora, b.Fecha, b.Lector, b.Evento, b.Descripcion FROM Bitacoras b',
        ' WHERE (? = '''' OR DATE(b.Fecha) >= DATE(?)) AND (? = '''' OR DATE(b.Fecha) <= DATE(?)) ORDER BY b.Fecha',
        ' INTO OUTFILE ', QUOTE(Ubicacion), ' FIELDS TERMINATED BY '','' OPTIONALLY ENCLOSED BY ''"'' LINES TERMINATED BY ''\\r\\n''');
    PREPARE Exportar FROM @Consulta;
    EXECUTE Exportar USING @Inicio, @Inicio, @Fin, @Fin;
    DEALLOCATE PREPARE Exportar;
END $$

DROP PROCEDURE IF EXISTS stp_Bitacoras_Fecha $$
CREATE PROCEDURE stp_Bitacoras_Fecha()
BEGIN
    SELECT MIN(b.Fecha) AS Fecha, MAX(b.Fecha) AS FechaMax FROM Bitacoras b HAVING COUNT(*) > 0;
END $$

-- DiasFeriadosDatos ----------------------------------------------------------------

DROP PROCEDURE IF EXISTS stp_DiasFeriados_Guardar $$
CREATE PROCEDURE stp_DiasFeriados_Guardar(IN ClaveDiaFeriado SMALLINT, IN Fecha DATETIME, IN Comentario VARCHAR(300), IN Estado VARCHAR(20), IN NombreUsuario VARCHAR(100))
BEGIN
    IF ClaveDiaFeriado = 0 THEN
        INSERT INTO DiasFeriados (Fecha, Comentario, Estado, NombreUsuarioCreo, NombreUsuarioActualizo)
        VALUES (DATE(Fecha), Comentario, Estado, NombreUsuario, NombreUsuario);
    ELSE
        UPDATE DiasFeriados d SET d.Fecha = DATE(Fecha), d.Comentario = Comentario, d.Estado = Estado,
            d.NombreUsuarioActualizo = NombreUsuario, d.FechaActualizacion = NOW()
        WHERE d.ClaveDiaFeriado = ClaveDiaFeriado;
    END IF;
END $$

-- FechaInicio y FechaFin limitan la fecha del día feriado; el año 1900 (el valor sin asignar) no limita.
DROP PROCEDURE IF EXISTS stp_DiasFeriados_Cargar $$
CREATE PROCEDURE stp_DiasFeriados_Cargar(IN ClaveDiaFeriado SMALLINT, IN FechaInicio DATETIME, IN FechaFin DATETIME, IN Estado VARCHAR(20))
BEGIN
    SELECT d.ClaveDiaFeriado, d.Fecha, d.Comentario, d.Estado, d.NombreUsuarioCreo, d.NombreUsuarioActualizo, d.FechaCreacion, d.FechaActualizacion
    FROM DiasFeriados d
    WHERE (ClaveDiaFeriado = 0 OR d.ClaveDiaFeriado = ClaveDiaFeriado)
        AND (YEAR(FechaInicio) <= 1900 OR d.Fecha >= DATE(FechaInicio))
        AND (YEAR(FechaFin) <= 1900 OR d.Fecha <= DATE(FechaFin))
        AND (Estado = '' OR d.Estado = Estado)
    ORDER BY d.Fecha;
END $$

-- Los días feriados entre FechaUno y FechaDos, los dos incluidos.
DROP PROCEDURE IF EXISTS stp_DiasFeriados_Comparar $$
CREATE PROCEDURE stp_DiasFeriados_Comparar(IN FechaUno DATETIME, IN FechaDos DATETIME)
BEGIN
    SELECT d.ClaveDiaFeriado, d.Fecha, d.Estado FROM DiasFeriados d
    WHERE d.Fecha BETWEEN DATE(FechaUno) AND DATE(FechaDos)
    ORDER BY d.Fecha;
END $$

DROP PROCEDURE IF EXISTS stp_DiasFeriados_Borrar $$
CREATE PROCEDURE stp_DiasFeriados_Borrar(IN ClaveDiaFeriado SMALLINT)
BEGIN
    DELETE FROM DiasFeriados WHERE DiasFeriados.ClaveDiaFeriado = ClaveDiaFeriado;
END $$

-- BonificacionesDatos (Tipo 0 "Llegar Temprano", 1 "Asistencia") ------------------------

DROP PROCEDURE IF EXISTS stp_Bonificaciones_Guardar $$
CREATE PROCEDURE stp_Bonificaciones_Guardar(IN ClaveBonificacion INT, IN Nombre VARCHAR(100), IN Tipo INT)
BEGIN
    IF ClaveBonificacion = 0 THEN
        INSERT INTO Bonificaciones (Nombre, Tipo) VALUES (Nombre, Tipo);
    ELSE
        UPDATE Bonificaciones b SET b.Nombre = Nombre, b.Tipo = Tipo WHERE b.ClaveBonificacion = ClaveBonificacion;
    END IF;
END $$

-- Clave 0, nombre vacío y tipo -1 no filtran; ConsultaNormal busca el nombre exacto, si no, el que lo contiene.
DROP PROCEDURE IF EXISTS stp_Bonificaciones_Cargar $$
CREATE PROCEDURE stp_Bonificaciones_Cargar(IN ClaveBonificacion INT, IN Nombre VARCHAR(100), IN Tipo INT, IN ConsultaNormal TINYINT(1))
BEGIN
    SELECT b.ClaveBonificacion, b.Nombre, b.Tipo FROM Bonificaciones b
    WHERE (ClaveBonificacion = 0 OR b.ClaveBonificacion = ClaveBonificacion)
        AND (Nombre = '' OR (ConsultaNormal AND b.Nombre = Nombre) OR (NOT ConsultaNormal AND b.Nombre LIKE CONCAT('%', Nombre, '%')))
        AND (Tipo = -1 OR b.Tipo = Tipo)
    ORDER BY b.Nombre;
END $$

DROP PROCEDURE IF EXISTS stp_Bonificaciones_Borrar $$
CREATE PROCEDURE stp_Bonificaciones_Borrar(IN ClaveBonificacion INT)
BEGIN
    DELETE FROM Bonificaciones WHERE Bonificaciones.ClaveBonificacion = ClaveBonificacion;
END $$

-- EmpleadoDatos ------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS stp_Empleados_Guardar $$
CREATE PROCEDURE stp_Empleados_Guardar(
    IN ClaveEmpleado INT,
    IN NumeroEmpleado INT,
    IN Nombre VARCHAR(200),
    IN Domicilio VARCHAR(200),
    IN Telefono VARCHAR(200),
    IN Movil VARCHAR(200),
    IN Ciudad VARCHAR(200),
    IN Estado VARCHAR(200),
    IN CodigoPostal VARCHAR(200),
    IN EstadoCivil INT,
    IN Sexo INT,
    IN FechaNacimiento DATETIME,
    IN SeguroSocial VARCHAR(200),
    IN CorreoElectronico VARCHAR(200),
    IN Fotografia LONGBLOB,
    IN TamanioFotografia INT,
    IN EstadoEmpresa VARCHAR(200),
    IN FechaInactivo DATETIME,
    IN Area VARCHAR(200),
    IN Departamento VARCHAR(200),
    IN Puesto VARCHAR(200),
    IN ClaveHorario INT,
    IN FormaPago INT,
    IN FechaIngreso DATETIME,
    IN Sueldo DOUBLE,
    IN PagarTiempoExtra INT,
    IN PorcentajePagarExtra INT,
    IN LimiteTiempoExtra INT,
    IN SalidaLaboral TINYINT(1),
    IN AnioInicioVacaciones INT,
    IN DiasInicioVacaciones INT,
    IN DiasVacacionesIncremento1 INT,
    IN AplicarIncremento1Cada INT,
    IN AnioSegundoIncremento INT,
    IN DiasVacacionesIncremento2 INT,
    IN AplicarIncremento2Cada INT,
    IN RetardosFalta INT,
    IN Bonificaciones INT,
    IN TipoBonificacion INT,
    IN PorcentajePagarBono INT,
    IN MinutosHolguraBonificacion DATETIME,
    IN UsarSoloClave TINYINT(1),
    IN Comentarios TEXT,
    IN NombreUsuario VARCHAR(200),
    IN EmpleadoPassword INT,
    IN ClaveSupervisor INT,
    IN Supervisor TINYINT(1),
    IN TipoBonoTemprano VARCHAR(200),
    IN TipoBonoAsistencia VARCHAR(200),
    IN MontoBonoTemprano DOUBLE,
    IN MontoBonoAsistencia DOUBLE,
    IN RecibeBonoTemprano TINYINT(1),
    IN RecibeBonoAsistencia TINYINT(1),
    IN FechaActualizarHorario DATETIME,
    IN ActualizarHorario TINYINT(1),
    IN ClaveHorarioAnterior INT,
    IN ExtraSinPermiso TINYINT(1),
    IN RFC VARCHAR(200),
    IN CURP VARCHAR(200),
    IN Regimen VARCHAR(200),
    IN Clabe VARCHAR(200),
    IN Banco VARCHAR(200),
    IN TipoContrato VARCHAR(200),
    IN TipoJornada VARCHAR(200),
    IN FormaPagoRecibo VARCHAR(200),
    IN SueldoBase DOUBLE,
    IN RiesgoPuesto VARCHAR(200),
    IN SueldoDiario DOUBLE,
    IN Pais VARCHAR(200),
    IN ClavePercepcion INT,
    IN PagarPrima INT,
    IN ConsiderarTiempoExtra INT,
    IN NumeroNomipaq VARCHAR(200),
    IN TipoPeriodoNomipaq VARCHAR(200),
    IN DiasPeriodoNomipaq INT,
    IN InicioPeriodoNomipaq DATETIME)
BEGIN
    IF ClaveEmpleado = 0 THEN
        INSERT INTO Empleados (NumeroEmpleado, Nombre, Domicilio, Telefono, Movil, Ciudad, Estado, CodigoPostal, EstadoCivil, Sexo, FechaNacimiento, SeguroSocial, CorreoElectronico, Fotografia, TamanioFotografia, EstadoEmpresa, FechaInactivo, Area, Departamento, Puesto, ClaveHorario, FormaPago, FechaIngreso, Sueldo, PagarTiempoExtra, PorcentajePagarExtra, LimiteTiempoExtra, SalidaLaboral, AnioInicioVacaciones, DiasInicioVacaciones, DiasVacacionesIncremento1, AplicarIncremento1Cada, AnioSegundoIncremento, DiasVacacionesIncremento2, AplicarIncremento2Cada, RetardosFalta, Bonificaciones, TipoBonificacion, PorcentajePagarBono, MinutosHolguraBonificacion, UsarSoloClave, Comentarios, Password, ClaveSupervisor, Supervisor, TipoBonoTemprano, TipoBonoAsistencia, MontoBonoTemprano, MontoBonoAsistencia, RecibeBonoTemprano, RecibeBonoAsistencia, FechaActualizarHorario, ActualizarHorario, ClaveHorarioAnterior, ExtraSinPermiso, RFC, CURP, Regimen, Clabe, Banco, TipoContrato, TipoJornada, FormaPagoRecibo, SueldoBase, RiesgoPuesto, SueldoDiario, Pais, ClavePercepcion, PagarPrima, ConsiderarTiempoExtra, NumeroNomipaq, TipoPeriodoNomipaq, DiasPeriodoNomipaq, InicioPeriodoNomipaq, NombreUsuarioCreo, NombreUsuarioActualizo)
        VALUES (NumeroEmpleado, Nombre, Domicilio, Telefono, Movil, Ciudad, Estado, CodigoPostal, EstadoCivil, Sexo, FechaNacimiento, SeguroSocial, CorreoElectronico, Fotografia, TamanioFotografia, EstadoEmpresa, FechaInactivo, Area, Departamento, Puesto, ClaveHorario, FormaPago, FechaIngreso, Sueldo, PagarTiempoExtra, PorcentajePagarExtra, LimiteTiempoExtra, SalidaLaboral, AnioInicioVacaciones, DiasInicioVacaciones, DiasVacacionesIncremento1, AplicarIncremento1Cada, AnioSegundoIncremento, DiasVacacionesIncremento2, AplicarIncremento2Cada, RetardosFalta, Bonificaciones, TipoBonificacion, PorcentajePagarBono, TIME(MinutosHolguraBonificacion), UsarSoloClave, Comentarios, EmpleadoPassword, ClaveSupervisor, Supervisor, TipoBonoTemprano, TipoBonoAsistencia, MontoBonoTemprano, MontoBonoAsistencia, RecibeBonoTemprano, RecibeBonoAsistencia, FechaActualizarHorario, ActualizarHorario, ClaveHorarioAnterior, ExtraSinPermiso, RFC, CURP, Regimen, Clabe, Banco, TipoContrato, TipoJornada, FormaPagoRecibo, SueldoBase, RiesgoPuesto, SueldoDiario, Pais, ClavePercepcion, PagarPrima, ConsiderarTiempoExtra, NumeroNomipaq, TipoPeriodoNomipaq, DiasPeriodoNomipaq, InicioPeriodoNomipaq, NombreUsuario, NombreUsuario);
    ELSE
        UPDATE Empleados e SET
            e.NumeroEmpleado = NumeroEmpleado,
            e.Nombre = Nombre,
            e.Domicilio = Domicilio,
            e.Telefono = Telefono,
            e.Movil = Movil,
            e.Ciudad = Ciudad,
            e.Estado = Estado,
            e.CodigoPostal = CodigoPostal,
            e.EstadoCivil = EstadoCivil,
            e.Sexo = Sexo,
            e.FechaNacimiento = FechaNacimiento,
            e.SeguroSocial = SeguroSocial,
            e.CorreoElectronico = CorreoElectronico,
            e.Fotografia = Fotografia,
            e.TamanioFotografia = TamanioFotografia,
            e.EstadoEmpresa = EstadoEmpresa,
            e.FechaInactivo = FechaInactivo,
            e.Area = Area,
            e.Departamento = Departamento,
            e.Puesto = Puesto,
            e.ClaveHorario = ClaveHorario,
            e.FormaPago = FormaPago,
            e.FechaIngreso = FechaIngreso,
            e.Sueldo = Sueldo,
            e.PagarTiempoExtra = PagarTiempoExtra,
            e.PorcentajePagarExtra = PorcentajePagarExtra,
            e.LimiteTiempoExtra = LimiteTiempoExtra,
            e.SalidaLaboral = SalidaLaboral,
            e.AnioInicioVacaciones = AnioInicioVacaciones,
            e.DiasInicioVacaciones = DiasInicioVacaciones,
            e.DiasVacacionesIncremento1 = DiasVacacionesIncremento1,
            e.AplicarIncremento1Cada = AplicarIncremento1Cada,
            e.AnioSegundoIncremento = AnioSegundoIncremento,
            e.DiasVacacionesIncremento2 = DiasVacacionesIncremento2,
            e.AplicarIncremento2Cada = AplicarIncremento2Cada,
            e.RetardosFalta = RetardosFalta,
            e.Bonificaciones = Bonificaciones,
            e.TipoBonificacion = TipoBonificacion,
            e.PorcentajePagarBono = PorcentajePagarBono,
            e.MinutosHolguraBonificacion = TIME(MinutosHolguraBonificacion),
            e.UsarSoloClave = UsarSoloClave,
            e.Comentarios = Comentarios,
            e.Password = EmpleadoPassword,
            e.ClaveSupervisor = ClaveSupervisor,
            e.Supervisor = Supervisor,
            e.TipoBonoTemprano = TipoBonoTemprano,
            e.TipoBonoAsistencia = TipoBonoAsistencia,
            e.MontoBonoTemprano = MontoBonoTemprano,
            e.MontoBonoAsistencia = MontoBonoAsistencia,
            e.RecibeBonoTemprano = RecibeBonoTemprano,
            e.RecibeBonoAsistencia = RecibeBonoAsistencia,
            e.FechaActualizarHorario = FechaActualizarHorario,
            e.ActualizarHorario = ActualizarHorario,
            e.ClaveHorarioAnterior = ClaveHorarioAnterior,
            e.ExtraSinPermiso = ExtraSinPermiso,
            e.RFC = RFC,
            e.CURP = CURP,
            e.Regimen = Regimen,
            e.Clabe = Clabe,
            e.Banco = Banco,
            e.TipoContrato = TipoContrato,
            e.TipoJornada = TipoJornada,
            e.FormaPagoRecibo = FormaPagoRecibo,
            e.SueldoBase = SueldoBase,
            e.RiesgoPuesto = RiesgoPuesto,
            e.SueldoDiario = SueldoDiario,
            e.Pais = Pais,
            e.ClavePercepcion = ClavePercepcion,
            e.PagarPrima = PagarPrima,
            e.ConsiderarTiempoExtra = ConsiderarTiempoExtra,
            e.NumeroNomipaq = NumeroNomipaq,
            e.TipoPeriodoNomipaq = TipoPeriodoNomipaq,
            e.DiasPeriodoNomipaq = DiasPeriodoNomipaq,
            e.InicioPeriodoNomipaq = InicioPeriodoNomipaq,
            e.NombreUsuarioActualizo = NombreUsuario, e.FechaActualizacion = NOW()
        WHERE e.ClaveEmpleado = ClaveEmpleado;
    END IF;
END $$

-- Un texto vacío o nulo y una clave 0 no filtran; las fechas, desde 1900-01-01, tampoco (PorFechaCreado 1
-- filtra por fecha de alta, si no por la de actualización). ConsultaNormal 1 busca el número y el nombre exactos;
-- si no, el nombre contiene el texto. Claves es una lista de claves separadas por comas.
-- SinSupervisor deja los empleados que no tienen supervisor; SoloNomipaq, los que tienen número de Nomipaq.
DROP PROCEDURE IF EXISTS stp_Empleados_Cargar $$
CREATE PROCEDURE stp_Empleados_Cargar(IN ClaveEmpleado INT, IN NumeroEmpleado INT, IN Nombre VARCHAR(200), IN Area VARCHAR(200),
    IN Departamento VARCHAR(200), IN Puesto VARCHAR(200), IN NombreHorario VARCHAR(100), IN PorFechaCreado INT, IN FechaInicio DATETIME,
    IN FechaFin DATETIME, IN ConsultaNormal INT, IN Estado VARCHAR(200), IN Claves VARCHAR(500), IN ClaveSupervisor INT, IN ClaveExcluir INT,
    IN SinSupervisor TINYINT(1), IN SoloNomipaq INT)
BEGIN
    SELECT e.*, IFNULL(h.Nombre, '') AS NombreHorario, IFNULL(h.TipoHorario, '') AS TipoHorario, IFNULL(h.Reemplazar, 0) AS Reemplazar,
        IFNULL(t.FechaReemplazar, '1900-01-01 00:00:00') AS FechaReemplazar, IFNULL(p.ClaveInterna, '') AS ClaveInterna, IFNULL(p.Concepto, '') AS Concepto,
        IFNULL((SELECT MIN(d.FechaInicio) FROM DetalleHorarios d WHERE d.ClaveHorario = e.ClaveHorario), e.FechaIngreso) AS FechaInicioHorario
    FROM Empleados e
        LEFT JOIN Horarios h ON h.ClaveHorario = e.ClaveHorario
        LEFT JOIN HorariosTemporales t ON t.ClaveHorario = e.ClaveHorario
        LEFT JOIN Percepciones p ON p.ClavePercepcion = e.ClavePercepcion
    WHERE (ClaveEmpleado = 0 OR e.ClaveEmpleado = ClaveEmpleado)
        AND (NumeroEmpleado = 0 OR e.NumeroEmpleado = NumeroEmpleado)
        AND (Nombre = '' OR (ConsultaNormal = 1 AND e.Nombre = Nombre) OR (ConsultaNormal <> 1 AND e.Nombre LIKE CONCAT('%', Nombre, '%')))
        AND (IFNULL(Area, '') = '' OR e.Area = Area) AND (IFNULL(Departamento, '') = '' OR e.Departamento = Departamento)
        AND (IFNULL(Puesto, '') = '' OR e.Puesto = Puesto) AND (IFNULL(NombreHorario, '') = '' OR h.Nombre = NombreHorario)
        AND (DATE(FechaInicio) <= '1900-01-01' OR DATE(IF(PorFechaCreado = 1, e.FechaCreacion, e.FechaActualizacion)) BETWEEN DATE(FechaInicio) AND DATE(FechaFin))
        AND (Estado = '' OR e.EstadoEmpresa = Estado)
        AND (Claves = '' OR FIND_IN_SET(e.ClaveEmpleado, Claves) > 0)
        AND (ClaveSupervisor = 0 OR e.ClaveSupervisor = ClaveSupervisor)
        AND (ClaveExcluir = 0 OR e.ClaveEmpleado <> ClaveExcluir)
        AND (NOT SinSupervisor OR e.ClaveSupervisor = 0)
        AND (SoloNomipaq = 0 OR e.NumeroNomipaq <> '')
    ORDER BY e.NumeroEmpleado;
END $$

DROP PROCEDURE IF EXISTS stp_Empleados_Borrar $$
CREATE PROCEDURE stp_Empleados_Borrar(IN ClaveEmpleado INT)
BEGIN
    DELETE FROM Empleados WHERE Empleados.ClaveEmpleado = ClaveEmpleado;
END $$

DROP PROCEDURE IF EXISTS stp_Empleados_ActualizarPassword $$
CREATE PROCEDURE stp_Empleados_ActualizarPassword(IN ClaveEmpleado INT, IN EmpleadoPassword INT)
BEGIN
    UPDATE Empleados e SET e.Password = EmpleadoPassword WHERE e.ClaveEmpleado = ClaveEmpleado;
END $$

-- El horario nuevo rige desde FechaActualizarHorario; el anterior queda en ClaveHorarioAnterior.
DROP PROCEDURE IF EXISTS stp_Empleado_Actualizar_Horario $$
CREATE PROCEDURE stp_Empleado_Actualizar_Horario(IN ClaveEmpleado INT, IN FechaActualizarHorario DATETIME, IN ActualizarHorario TINYINT(1),
    IN ClaveHorario INT, IN ClaveHorarioAnterior INT)
BEGIN
    UPDATE Empleados e SET e.FechaActualizarHorario = FechaActualizarHorario, e.ActualizarHorario = ActualizarHorario,
        e.ClaveHorario = ClaveHorario, e.ClaveHorarioAnterior = ClaveHorarioAnterior, e.FechaActualizacion = NOW()
    WHERE e.ClaveEmpleado = ClaveEmpleado;
END $$

DROP PROCEDURE IF EXISTS stp_Empleados_Tiempos_Actualizar $$
CREATE PROCEDURE stp_Empleados_Tiempos_Actualizar(IN ClaveEmpleado INT, IN MinutosHolguraBonificacion DATETIME, IN TipoBonoTemprano VARCHAR(200),
    IN TipoBonoAsistencia VARCHAR(200), IN MontoBonoTemprano DOUBLE, IN MontoBonoAsistencia DOUBLE, IN RecibeBonoTemprano TINYINT(1),
    IN RecibeBonoAsistencia TINYINT(1), IN NombreUsuario VARCHAR(100))
BEGIN
    UPDATE Empleados e SET e.MinutosHolguraBonificacion = TIME(MinutosHolguraBonificacion), e.TipoBonoTemprano = TipoBonoTemprano,
        e.TipoBonoAsistencia = TipoBonoAsistencia, e.MontoBonoTemprano = MontoBonoTemprano, e.MontoBonoAsistencia = MontoBonoAsistencia,
        e.RecibeBonoTemprano = RecibeBonoTemprano, e.RecibeBonoAsistencia = RecibeBonoAsistencia,
        e.NombreUsuarioActualizo = NombreUsuario, e.FechaActualizacion = NOW()
    WHERE e.ClaveEmpleado = ClaveEmpleado;
END $$

DROP PROCEDURE IF EXISTS stp_Empleados_Vacaciones_Actualizar $$
CREATE PROCEDURE stp_Empleados_Vacaciones_Actualizar(IN ClaveEmpleado INT, IN AnioInicioVacaciones INT, IN DiasInicioVacaciones INT,
    IN DiasVacacionesIncremento1 INT, IN AplicarIncremento1Cada INT, IN AnioSegundoIncremento INT, IN DiasVacacionesIncremento2 INT,
    IN AplicarIncremento2Cada INT, IN NombreUsuario VARCHAR(100))
BEGIN
    UPDATE Empleados e SET e.AnioInicioVacaciones = AnioInicioVacaciones, e.DiasInicioVacaciones = DiasInicioVacaciones,
        e.DiasVacacionesIncremento1 = DiasVacacionesIncremento1, e.AplicarIncremento1Cada = AplicarIncremento1Cada,
        e.AnioSegundoIncremento = AnioSegundoIncremento, e.DiasVacacionesIncremento2 = DiasVacacionesIncremento2,
        e.AplicarIncremento2Cada = AplicarIncremento2Cada, e.NombreUsuarioActualizo = NombreUsuario, e.FechaActualizacion = NOW()
    WHERE e.ClaveEmpleado = ClaveEmpleado;
END $$

-- ClavesEmpleados: las claves del equipo del supervisor, separadas por comas; los que dejan de estar en la lista quedan sin supervisor.
DROP PROCEDURE IF EXISTS stp_Empleados_Actualizar_Supervisor $$
CREATE PROCEDURE stp_Empleados_Actualizar_Supervisor(IN ClavesEmpleados VARCHAR(500), IN ClaveSupervisor INT, IN NombreUsuario VARCHAR(100))
BEGIN
    UPDATE Empleados e SET e.ClaveSupervisor = 0 WHERE e.ClaveSupervisor = ClaveSupervisor AND FIND_IN_SET(e.ClaveEmpleado, ClavesEmpleados) = 0;
    UPDATE Empleados e SET e.ClaveSupervisor = ClaveSupervisor, e.NombreUsuarioActualizo = NombreUsuario
    WHERE FIND_IN_SET(e.ClaveEmpleado, ClavesEmpleados) > 0;
END $$

-- CargarDatosReporte: las listas de los filtros de los reportes.
DROP PROCEDURE IF EXISTS stp_Cargar_Area $$
CREATE PROCEDURE stp_Cargar_Area()
BEGIN
    SELECT DISTINCT e.Area FROM Empleados e WHERE e.Area <> '' ORDER BY e.Area;
END $$

DROP PROCEDURE IF EXISTS stp_Cargar_Departamento $$
CREATE PROCEDURE stp_Cargar_Departamento()
BEGIN
    SELECT DISTINCT e.Departamento FROM Empleados e WHERE e.Departamento <> '' ORDER BY e.Departamento;
END $$

DROP PROCEDURE IF EXISTS stp_Cargar_Puesto $$
CREATE PROCEDURE stp_Cargar_Puesto()
BEGIN
    SELECT DISTINCT e.Puesto FROM Empleados e WHERE e.Puesto <> '' ORDER BY e.Puesto;
END $$

DROP PROCEDURE IF EXISTS stp_Cargar_Horario $$
CREATE PROCEDURE stp_Cargar_Horario()
BEGIN
    SELECT DISTINCT h.Nombre AS Horario FROM Horarios h ORDER BY h.Nombre;
END $$

-- HorarioDatos, TiemposHorariosDatos y DetalleHorarioDatos ---------------------------------

DROP PROCEDURE IF EXISTS stp_Horarios_Guardar $$
CREATE PROCEDURE stp_Horarios_Guardar(IN ClaveHorario INT, IN Nombre VARCHAR(100), IN TipoHorario VARCHAR(50), IN CuandoRotar INT,
    IN NumeroHorarios INT, IN MinutosRetardo INT, IN MinutosFalta INT, IN NombreUsuario VARCHAR(100), IN Reemplazar INT,
    IN AsistenciaPerfecta INT, IN ContabilizarComoHrsExtra INT)
BEGIN
    IF ClaveHorario = 0 THEN
        INSERT INTO Horarios (Nombre, TipoHorario, CuandoRotar, NumeroHorarios, MinutosRetardo, MinutosFalta, Reemplazar, AsistenciaPerfecta,
            ContabilizarComoHrsExtra, NombreUsuarioCreo, NombreUsuarioActualizo)
        VALUES (Nombre, TipoHorario, CuandoRotar, NumeroHorarios, MinutosRetardo, MinutosFalta, Reemplazar, AsistenciaPerfecta,
            ContabilizarComoHrsExtra, NombreUsuario, NombreUsuario);
    ELSE
        UPDATE Horarios h SET h.Nombre = Nombre, h.TipoHorario = TipoHorario, h.CuandoRotar = CuandoRotar, h.NumeroHorarios = NumeroHorarios,
            h.MinutosRetardo = MinutosRetardo, h.MinutosFalta = MinutosFalta, h.Reemplazar = Reemplazar, h.AsistenciaPerfecta = AsistenciaPerfecta,
            h.ContabilizarComoHrsExtra = ContabilizarComoHrsExtra, h.NombreUsuarioActualizo = NombreUsuario, h.FechaActualizacion = NOW()
        WHERE h.ClaveHorario = ClaveHorario;
    END IF;
END $$

DROP PROCEDURE IF EXISTS stp_TiemposHorario_Borrar $$
CREATE PROCEDURE stp_TiemposHorario_Borrar(IN ClaveHorario INT)
BEGIN
    DELETE FROM TiemposHorario WHERE TiemposHorario.ClaveHorario = ClaveHorario;
END $$

-- Los días de un horario nuevo llegan con clave 0: son del horario que stp_Horarios_Guardar acaba de agregar.
DROP PROCEDURE IF EXISTS stp_TiemposHorario_Guardar $$
CREATE PROCEDURE stp_TiemposHorario_Guardar(IN ClaveHorario INT, IN Dia INT, IN DiaHabilitado INT, IN NumeroHorario INT, IN NombreHorario VARCHAR(100), IN InicioDia DATETIME,
    IN FinDia INT, IN Entrada DATETIME, IN Salida INT, IN Comida TINYINT(1), IN SalidaComer INT, IN RegresoComer INT, IN TotalHoras DOUBLE,
    IN Descanso INT, IN TiempoComida INT)
BEGIN
    INSERT INTO TiemposHorario (ClaveHorario, Dia, DiaHabilitado, NumeroHorario, NombreHorario, InicioDia, FinDia, Entrada, Salida, Comida,
        SalidaComer, RegresoComer, TotalHoras, Descanso, TiempoComida)
    VALUES (IF(ClaveHorario = 0, LAST_INSERT_ID(), ClaveHorario), Dia, DiaHabilitado, NumeroHorario, NombreHorario, TIME(InicioDia), FinDia,
        TIME(Entrada), Salida, Comida, SalidaComer, RegresoComer, TotalHoras, Descanso, TiempoComida);
END $$

-- Un renglón por horario y día, en orden de horario (HorarioDatos.Cargar junta los renglones seguidos).
DROP PROCEDURE IF EXISTS stp_Horarios_Cargar $$
CREATE PROCEDURE stp_Horarios_Cargar(IN ClaveHorario INT, IN Nombre VARCHAR(100), IN TipoHorario VARCHAR(50), IN PorFechaCreado INT,
    IN FechaInicio DATETIME, IN FechaFin DATETIME, IN ConsultaNormal INT)
BEGIN
    SELECT h.ClaveHorario, h.Nombre, h.TipoHorario, h.CuandoRotar, h.NumeroHorarios, h.MinutosRetardo, h.MinutosFalta, h.Reemplazar,
        h.AsistenciaPerfecta AS Asistencia, h.ContabilizarComoHrsExtra AS DescansoHrsExtra, h.NombreUsuarioCreo, h.NombreUsuarioActualizo,
        h.FechaCreacion, h.FechaActualizacion, IFNULL(r.FechaReemplazar, '1900-01-01 00:00:00') AS FechaReemplazar,
        IFNULL(t.Dia, 0) AS Dia, IFNULL(t.DiaHabilitado, 0) AS DiaHabilitado, IFNULL(t.NumeroHorario, 1) AS NumeroHorario,
        IFNULL(t.NombreHorario, '') AS NombreHorario, IFNULL(t.InicioDia, '00:00:00') AS InicioDia, IFNULL(t.FinDia, 0) AS FinDia,
        IFNULL(t.Entrada, '00:00:00') AS Entrada, IFNULL(t.Salida, 0) AS Salida, IFNULL(t.Comida, 0) AS Comida,
        IFNULL(t.SalidaComer, 0) AS SalidaComer, IFNULL(t.RegresoComer, 0) AS RegresoComer, IFNULL(t.TotalHoras, 0) AS TotalHoras,
        IFNULL(t.Descanso, 0) AS Descanso, IFNULL(t.TiempoComida, 0) AS TiempoComida
    FROM Horarios h
        LEFT JOIN TiemposHorario t ON t.ClaveHorario = h.ClaveHorario
        LEFT JOIN HorariosTemporales r ON r.ClaveHorario = h.ClaveHorario
    WHERE (ClaveHorario = 0 OR h.ClaveHorario = ClaveHorario)
        AND (Nombre = '' OR (ConsultaNormal = 1 AND h.Nombre = Nombre) OR (ConsultaNormal <> 1 AND h.Nombre LIKE CONCAT('%', Nombre, '%')))
        AND (TipoHorario = '' OR h.TipoHorario = TipoHorario)
        AND (PorFechaCreado = 0 OR DATE(h.FechaCreacion) BETWEEN DATE(FechaInicio) AND DATE(FechaFin))
    ORDER BY h.ClaveHorario, t.NumeroHorario, t.Dia;
END $$

-- Un horario que tienen empleados no se borra: regresa cuántos lo tienen (0 = borrado).
DROP PROCEDURE IF EXISTS stp_Horarios_Borrar $$
CREATE PROCEDURE stp_Horarios_Borrar(IN ClaveHorario INT)
BEGIN
    DECLARE Asignados INT DEFAULT (SELECT COUNT(*) FROM Empleados e WHERE e.ClaveHorario = ClaveHorario);
    IF Asignados = 0 THEN
        DELETE FROM TiemposHorario WHERE TiemposHorario.ClaveHorario = ClaveHorario;
        DELETE FROM TiemposHorarioTemporal WHERE TiemposHorarioTemporal.ClaveHorario = ClaveHorario;
        DELETE FROM HorariosTemporales WHERE HorariosTemporales.ClaveHorario = ClaveHorario;
        DELETE FROM DetalleHorarios WHERE DetalleHorarios.ClaveHorario = ClaveHorario;
        DELETE FROM Horarios WHERE Horarios.ClaveHorario = ClaveHorario;
    END IF;
    SELECT Asignados;
END $$

-- El número de horario (de un horario rotativo) con que el empleado registró por última vez; el parámetro lleva la clave del empleado.
DROP PROCEDURE IF EXISTS stp_Cargar_NumeroHorario $$
CREATE PROCEDURE stp_Cargar_NumeroHorario(IN ClaveEmpleado INT)
BEGIN
    SELECT IFNULL(MAX(t.NumeroHorario), 1) AS NumeroHorario
    FROM Empleados e LEFT JOIN TiemposHorario t ON t.ClaveHorario = e.ClaveHorario
    WHERE e.ClaveEmpleado = ClaveEmpleado;
END $$

DROP PROCEDURE IF EXISTS stp_Horarios_Actualizar_Reemplazar $$
CREATE PROCEDURE stp_Horarios_Actualizar_Reemplazar(IN ClaveHorario INT, IN Reemplazar INT)
BEGIN
    UPDATE Horarios h SET h.Reemplazar = Reemplazar WHERE h.ClaveHorario = ClaveHorario;
END $$

DROP PROCEDURE IF EXISTS stp_HorariosTemporales_Borrar $$
CREATE PROCEDURE stp_HorariosTemporales_Borrar(IN ClaveHorario INT)
BEGIN
    DELETE FROM TiemposHorarioTemporal WHERE TiemposHorarioTemporal.ClaveHorario = ClaveHorario;
    DELETE FROM HorariosTemporales WHERE HorariosTemporales.ClaveHorario = ClaveHorario;
END $$

DROP PROCEDURE IF EXISTS stp_HorariosTemporales_Guardar $$
CREATE PROCEDURE stp_HorariosTemporales_Guardar(IN ClaveHorario INT, IN Nombre VARCHAR(100), IN TipoHorario VARCHAR(50), IN CuandoRotar INT,
    IN NumeroHorarios INT, IN MinutosRetardo INT, IN MinutosFalta INT, IN FechaReemplazar DATETIME, IN NombreUsuario VARCHAR(100),
    IN AsistenciaPerfecta INT, IN ContabilizarComoHrsExtra INT)
BEGIN
    INSERT INTO HorariosTemporales (ClaveHorario, Nombre, TipoHorario, CuandoRotar, NumeroHorarios, MinutosRetardo, MinutosFalta, FechaReemplazar,
        AsistenciaPerfecta, ContabilizarComoHrsExtra, NombreUsuarioActualizo)
    VALUES (ClaveHorario, Nombre, TipoHorario, CuandoRotar, NumeroHorarios, MinutosRetardo, MinutosFalta, FechaReemplazar,
        AsistenciaPerfecta, ContabilizarComoHrsExtra, NombreUsuario);
END $$

DROP PROCEDURE IF EXISTS stp_TiemposHorarioTemporal_Guardar $$
CREATE PROCEDURE stp_TiemposHorarioTemporal_Guardar(IN ClaveHorario INT, IN Dia INT, IN DiaHabilitado INT, IN NumeroHorario INT, IN NombreHorario VARCHAR(100), IN InicioDia DATETIME,
    IN FinDia INT, IN Entrada DATETIME, IN Salida INT, IN Comida TINYINT(1), IN SalidaComer INT, IN RegresoComer INT, IN TotalHoras DOUBLE)
BEGIN
    INSERT INTO TiemposHorarioTemporal (ClaveHorario, Dia, DiaHabilitado, NumeroHorario, NombreHorario, InicioDia, FinDia, Entrada, Salida, Comida,
        SalidaComer, RegresoComer, TotalHoras)
    VALUES (ClaveHorario, Dia, DiaHabilitado, NumeroHorario, NombreHorario, TIME(InicioDia), FinDia, TIME(Entrada), Salida, Comida,
        SalidaComer, RegresoComer, TotalHoras);
END $$

DROP PROCEDURE IF EXISTS stp_HorariosTemporales_Cargar $$
CREATE PROCEDURE stp_HorariosTemporales_Cargar(IN ClaveHorario INT)
BEGIN
    SELECT r.ClaveHorario, r.Nombre, r.TipoHorario, r.CuandoRotar, r.NumeroHorarios, r.MinutosRetardo, r.MinutosFalta, r.FechaReemplazar,
        r.AsistenciaPerfecta AS Asistencia, r.ContabilizarComoHrsExtra AS DescansoHrsExtra, r.NombreUsuarioActualizo,
        IFNULL(t.Dia, 0) AS Dia, IFNULL(t.DiaHabilitado, 0) AS DiaHabilitado, IFNULL(t.NumeroHorario, 1) AS NumeroHorario,
        IFNULL(t.NombreHorario, '') AS NombreHorario, IFNULL(t.InicioDia, '00:00:00') AS InicioDia, IFNULL(t.FinDia, 0) AS FinDia,
        IFNULL(t.Entrada, '00:00:00') AS Entrada, IFNULL(t.Salida, 0) AS Salida, IFNULL(t.Comida, 0) AS Comida,
        IFNULL(t.SalidaComer, 0) AS SalidaComer, IFNULL(t.RegresoComer, 0) AS RegresoComer, IFNULL(t.TotalHoras, 0) AS TotalHoras
    FROM HorariosTemporales r LEFT JOIN TiemposHorarioTemporal t ON t.ClaveHorario = r.ClaveHorario
    WHERE r.ClaveHorario = ClaveHorario
    ORDER BY r.ClaveHorario, t.NumeroHorario, t.Dia;
END $$

-- Los tiempos de un día de un horario; NumeroHorario 0 da los de todos sus números.
DROP PROCEDURE IF EXISTS stp_TiemposHorario_Cargar $$
CREATE PROCEDURE stp_TiemposHorario_Cargar(IN ClaveHorario INT, IN NumeroHorario INT, IN Dia INT)
BEGIN
    SELECT h.TipoHorario, t.Dia, t.DiaHabilitado, t.NumeroHorario, t.InicioDia, t.FinDia, t.Entrada, t.Salida, t.Comida, t.SalidaComer,
        t.RegresoComer, t.TotalHoras, t.Descanso, t.TiempoComida
    FROM TiemposHorario t JOIN Horarios h ON h.ClaveHorario = t.ClaveHorario
    WHERE t.ClaveHorario = ClaveHorario AND (NumeroHorario = 0 OR t.NumeroHorario = NumeroHorario) AND t.Dia = Dia
    ORDER BY t.NumeroHorario;
END $$

DROP PROCEDURE IF EXISTS stp_DetalleHorarios_Guardar $$
CREATE PROCEDURE stp_DetalleHorarios_Guardar(IN ClaveHorario INT, IN DiaDescanso INT, IN Fecha DATETIME)
BEGIN
    INSERT INTO DetalleHorarios (ClaveHorario, DiaDescanso, FechaInicio) VALUES (ClaveHorario, DiaDescanso, Fecha);
END $$

-- Los periodos del horario que tocan el rango (Tipo no filtra).
DROP PROCEDURE IF EXISTS stp_DetalleHorarios_Cargar $$
CREATE PROCEDURE stp_DetalleHorarios_Cargar(IN ClaveHorario INT, IN FechaInicio DATETIME, IN FechaFin DATETIME, IN Tipo INT)
BEGIN
    SELECT d.ClaveHorario AS Clave, d.DiaDescanso AS Dia, d.FechaInicio AS Inicio, d.FechaFin AS Fin
    FROM DetalleHorarios d
    WHERE d.ClaveHorario = ClaveHorario AND d.FechaInicio <= FechaFin AND (YEAR(d.FechaFin) <= 1900 OR d.FechaFin >= FechaInicio)
    ORDER BY d.FechaInicio;
END $$

-- Los días de descanso (no laborables) de un número de horario.
DROP PROCEDURE IF EXISTS stp_DetalleHorarios_Cargar_Dias $$
CREATE PROCEDURE stp_DetalleHorarios_Cargar_Dias(IN ClaveHorario INT, IN NumeroHorario INT)
BEGIN
    SELECT t.Dia AS Dias FROM TiemposHorario t
    WHERE t.ClaveHorario = ClaveHorario AND t.NumeroHorario = NumeroHorario AND t.DiaHabilitado = 0
    ORDER BY t.Dia;
END $$

-- Cierra el periodo abierto del horario en FechaFin.
DROP PROCEDURE IF EXISTS stp_DetalleHorarios_Actualizar $$
CREATE PROCEDURE stp_DetalleHorarios_Actualizar(IN ClaveHorario INT, IN FechaFin DATETIME)
BEGIN
    UPDATE DetalleHorarios d SET d.FechaFin = FechaFin WHERE d.ClaveHorario = ClaveHorario AND YEAR(d.FechaFin) <= 1900;
END $$

DROP PROCEDURE IF EXISTS stp_Cargar_FechaDetalle $$
CREATE PROCEDURE stp_Cargar_FechaDetalle(IN ClaveHorario INT)
BEGIN
    SELECT d.FechaInicio AS Fecha FROM DetalleHorarios d WHERE d.ClaveHorario = ClaveHorario ORDER BY d.FechaInicio;
END $$

DROP PROCEDURE IF EXISTS stp_DetalleHorarios_Borrar $$
CREATE PROCEDURE stp_DetalleHorarios_Borrar(IN ClaveHorario INT)
BEGIN
    DELETE FROM DetalleHorarios WHERE DetalleHorarios.ClaveHorario = ClaveHorario;
END $$

-- TemplateDatos: las huellas de los empleados ---------------------------------------------

-- Una huella por empleado, dedo y lector: guardar otra vez el mismo dedo la reemplaza.
DROP PROCEDURE IF EXISTS stp_Templates_Guardar $$
CREATE PROCEDURE stp_Templates_Guardar(IN Template LONGBLOB, IN ClaveTemplate INT, IN TamanioTemplate INT, IN Dedo INT, IN ClaveEmpleado INT, IN TipoLector INT)
BEGIN
    IF ClaveTemplate = 0 THEN
        DELETE FROM Templates WHERE Templates.ClaveEmpleado = ClaveEmpleado AND Templates.Dedo = Dedo AND Templates.TipoLector = TipoLector;
        INSERT INTO Templates (ClaveEmpleado, Template, TamanioTemplate, Dedo, TipoLector) VALUES (ClaveEmpleado, Template, TamanioTemplate, Dedo, TipoLector);
    ELSE
        UPDATE Templates t SET t.Template = Template, t.TamanioTemplate = TamanioTemplate, t.Dedo = Dedo, t.ClaveEmpleado = ClaveEmpleado, t.TipoLector = TipoLector
        WHERE t.ClaveTemplate = ClaveTemplate;
    END IF;
END $$

-- Clave 0 y dedo o lector -1 no filtran. Lleva los datos del empleado que el reloj muestra al reconocerlo.
DROP PROCEDURE IF EXISTS stp_Templates_Cargar $$
CREATE PROCEDURE stp_Templates_Cargar(IN ClaveTemplate INT, IN Dedo INT, IN ClaveEmpleado INT, IN TipoLector INT)
BEGIN
    SELECT t.ClaveTemplate, t.ClaveEmpleado, t.Template, t.TamanioTemplate, t.Dedo, t.TipoLector, e.NumeroEmpleado, e.Nombre, e.FechaNacimiento,
        e.EstadoEmpresa, e.Puesto, e.TamanioFotografia, e.Fotografia, e.UsarSoloClave, e.ClaveHorario, e.SalidaLaboral, e.FormaPago,
        e.RetardosFalta AS RetardosFaltas, IFNULL(h.Reemplazar, 0) AS Reemplazar, IFNULL(r.FechaReemplazar, '1900-01-01 00:00:00') AS FechaReemplazar
    FROM Templates t
        JOIN Empleados e ON e.ClaveEmpleado = t.ClaveEmpleado
        LEFT JOIN Horarios h ON h.ClaveHorario = e.ClaveHorario
        LEFT JOIN HorariosTemporales r ON r.ClaveHorario = e.ClaveHorario
    WHERE (ClaveTemplate = 0 OR t.ClaveTemplate = ClaveTemplate) AND (Dedo = -1 OR t.Dedo = Dedo)
        AND (ClaveEmpleado = 0 OR t.ClaveEmpleado = ClaveEmpleado) AND (TipoLector = -1 OR t.TipoLector = TipoLector)
    ORDER BY t.ClaveEmpleado, t.Dedo;
END $$

DROP PROCEDURE IF EXISTS stp_Templates_Borrar $$
CREATE PROCEDURE stp_Templates_Borrar(IN ClaveTemplate INT)
BEGIN
    DELETE FROM Templates WHERE Templates.ClaveTemplate = ClaveTemplate;
END $$

-- Percepciones: clave 0, tipo 0 y clave interna vacía no filtran; Diferente 1 excluye la clave dada.
DROP PROCEDURE IF EXISTS stp_Percepciones_Cargar $$
CREATE PROCEDURE stp_Percepciones_Cargar(IN ClavePercepcion INT, IN Tipo INT, IN ClaveInterna VARCHAR(20), IN Diferente INT)
BEGIN
    SELECT p.ClavePercepcion, p.ClaveInterna, p.Concepto, p.Tipo, p.TipoActual FROM Percepciones p
    WHERE (ClavePercepcion = 0 OR (Diferente = 0 AND p.ClavePercepcion = ClavePercepcion) OR (Diferente <> 0 AND p.ClavePercepcion <> ClavePercepcion))
        AND (Tipo = 0 OR p.Tipo = Tipo)
        AND (ClaveInterna = '' OR p.ClaveInterna = ClaveInterna)
    ORDER BY p.ClavePercepcion;
END $$

-- Registros: clave 0 inserta. Las dos formas de llamarlo (con y sin @Estatus) caben: el conector
-- sólo pasa los parámetros que el procedimiento declara, y Estatus queda en 0 al insertar.
DROP PROCEDURE IF EXISTS stp_Registros_Guardar $$
CREATE PROCEDURE stp_Registros_Guardar(IN ClaveRegistro INT, IN ClaveEmpleado INT, IN TipoEvento INT, IN Fecha DATETIME,
    IN Justificacion TINYINT(1), IN InicioDia DATETIME, IN FinDia INT, IN HoraInicio DATETIME, IN HoraFin INT, IN Comida TINYINT(1),
    IN SalidaComer INT, IN RegresoComer INT, IN NumeroHorarioActual INT, IN TipoHorario VARCHAR(20), IN HoraReal DATETIME,
    IN Estado VARCHAR(20), IN FueraLimiteFin TINYINT(1), IN Retardo TINYINT(1), IN Falta TINYINT(1), IN Motivo INT,
    IN InicioActividades DATETIME, IN FinActividades DATETIME)
BEGIN
    IF ClaveRegistro = 0 THEN
        INSERT INTO Registros (ClaveEmpleado, TipoEvento, Fecha, Justificacion, InicioDia, FinDia, HoraInicio, HoraFin, Comida, SalidaComer,
            RegresoComer, NumeroHorarioActual, TipoHorario, HoraReal, Estado, FueraLimiteFin, Retardo, Falta, Motivo, InicioActividades, FinActividades)
        VALUES (ClaveEmpleado, TipoEvento, Fecha, Justificacion, TIME(InicioDia), FinDia, HoraInicio, HoraFin, Comida, SalidaComer,
            RegresoComer, NumeroHorarioActual, TipoHorario, HoraReal, Estado, FueraLimiteFin, Retardo, Falta, Motivo, InicioActividades, FinActividades);
    ELSE
        -- Una checada ya guardada sólo cambia en lo que sus lectores devuelven (su justificación).
        UPDATE Registros r SET r.TipoEvento = TipoEvento, r.Fecha = Fecha, r.Justificacion = Justificacion, r.Retardo = Retardo, r.Falta = Falta
        WHERE r.ClaveRegistro = ClaveRegistro;
    END IF;
END $$

-- La justificación de una checada; clave de registro 0 es la checada recién insertada.
DROP PROCEDURE IF EXISTS stp_Justificaciones_Guardar $$
CREATE PROCEDURE stp_Justificaciones_Guardar(IN ClaveJustificacion INT, IN ClaveRegistro INT, IN MotivoJustificacion VARCHAR(500),
    IN NombreUsuario VARCHAR(100), IN FechaHoraReal DATETIME)
BEGIN
    DECLARE Registro INT DEFAULT IF(ClaveRegistro = 0, LAST_INSERT_ID(), ClaveRegistro);
    INSERT INTO Justificaciones (ClaveRegistro, MotivoJustificacion, FechaHoraReal, NombreUsuarioCreo)
    VALUES (Registro, MotivoJustificacion, FechaHoraReal, NombreUsuario)
    ON DUPLICATE KEY UPDATE MotivoJustificacion = VALUES(MotivoJustificacion), FechaHoraReal = VALUES(FechaHoraReal),
        NombreUsuarioCreo = VALUES(NombreUsuarioCreo), FechaActualizacion = NOW();
    UPDATE Registros r SET r.Justificacion = 1 WHERE r.ClaveRegistro = Registro;
END $$

-- Clave 0, tipo -1 y fecha de inicio 1900-01-01 no filtran; Justificacion deja sólo las justificadas y
-- UltimoRegistro sólo la última checada de cada empleado en el rango.
DROP PROCEDURE IF EXISTS stp_Registros_Cargar $$
CREATE PROCEDURE stp_Registros_Cargar(IN ClaveRegistro INT, IN ClaveEmpleado INT, IN Justificacion TINYINT(1), IN TipoEvento INT,
    IN FechaInicio DATETIME, IN FechaFin DATETIME, IN UltimoRegistro TINYINT(1))
BEGIN
    SELECT r.ClaveRegistro, r.ClaveEmpleado, e.Nombre, e.NumeroEmpleado, r.TipoEvento, r.Fecha, r.Justificacion, r.NumeroHorarioActual,
        r.InicioDia, r.FinDia, r.HoraInicio, r.HoraFin, r.HoraReal, r.Retardo, r.Falta,
        j.MotivoJustificacion, j.FechaHoraReal, j.FechaActualizacion
    FROM Registros r
        JOIN Empleados e ON e.ClaveEmpleado = r.ClaveEmpleado
        LEFT JOIN Justificaciones j ON j.ClaveRegistro = r.ClaveRegistro
    WHERE (ClaveRegistro = 0 OR r.ClaveRegistro = ClaveRegistro) AND (ClaveEmpleado = 0 OR r.ClaveEmpleado = ClaveEmpleado)
        AND (NOT Justificacion OR r.Justificacion = 1) AND (TipoEvento = -1 OR r.TipoEvento = TipoEvento)
        AND (DATE(FechaInicio) <= '1900-01-01' OR r.Fecha BETWEEN FechaInicio AND FechaFin)
        AND (NOT UltimoRegistro OR r.Fecha = (SELECT MAX(u.Fecha) FROM Registros u WHERE u.ClaveEmpleado = r.ClaveEmpleado
            AND (DATE(FechaInicio) <= '1900-01-01' OR u.Fecha BETWEEN FechaInicio AND FechaFin)))
    ORDER BY r.Fecha, r.ClaveRegistro;
END $$

-- Sanciones: clave 0 inserta.
DROP PROCEDURE IF EXISTS stp_Sanciones_Guardar $$
CREATE PROCEDURE stp_Sanciones_Guardar(IN ClaveSancion INT, IN ClaveEmpleado INT, IN Motivo VARCHAR(500), IN Fecha DATETIME, IN TipoSancion INT,
    IN HoraInicio DATETIME, IN Duracion INT, IN Limite DATETIME, IN PersonaAutoriza VARCHAR(200), IN NombreUsuario VARCHAR(100), IN Comentario VARCHAR(500))
BEGIN
    IF ClaveSancion = 0 THEN
        INSERT INTO Sanciones (ClaveEmpleado, Motivo, Fecha, TipoSancion, HoraInicio, Duracion, Limite, PersonaAutoriza, Comentario, NombreUsuarioCreo, NombreUsuarioActualizo)
        VALUES (ClaveEmpleado, Motivo, Fecha, TipoSancion, TIME(HoraInicio), Duracion, TIME(Limite), PersonaAutoriza, Comentario, NombreUsuario, NombreUsuario);
    ELSE
        UPDATE Sanciones s SET s.ClaveEmpleado = ClaveEmpleado, s.Motivo = Motivo, s.Fecha = Fecha, s.TipoSancion = TipoSancion, s.HoraInicio = TIME(HoraInicio),
            s.Duracion = Duracion, s.Limite = TIME(Limite), s.PersonaAutoriza = PersonaAutoriza, s.Comentario = Comentario,
            s.NombreUsuarioActualizo = NombreUsuario, s.FechaActualizacion = NOW()
        WHERE s.ClaveSancion = ClaveSancion;
    END IF;
END $$

-- Clave 0, tipo -1, persona vacía y fecha de inicio 1900-01-01 no filtran; las fechas acotan el día de la sanción.
DROP PROCEDURE IF EXISTS stp_Sanciones_Cargar $$
CREATE PROCEDURE stp_Sanciones_Cargar(IN ClaveSancion INT, IN ClaveEmpleado INT, IN FechaInicio DATETIME, IN FechaFin DATETIME,
    IN ConsultaNormal INT, IN PersonaAutoriza VARCHAR(200), IN TipoSancion INT)
BEGIN
    SELECT s.ClaveSancion, s.ClaveEmpleado, e.Nombre, s.Motivo, s.Fecha, s.TipoSancion, s.HoraInicio, s.Duracion, s.Limite, s.PersonaAutoriza,
        s.Comentario, s.NombreUsuarioCreo, s.NombreUsuarioActualizo, s.FechaCreacion, s.FechaActualizacion
    FROM Sanciones s JOIN Empleados e ON e.ClaveEmpleado = s.ClaveEmpleado
    WHERE (ClaveSancion = 0 OR s.ClaveSancion = ClaveSancion) AND (ClaveEmpleado = 0 OR s.ClaveEmpleado = ClaveEmpleado)
        AND (DATE(FechaInicio) <= '1900-01-01' OR DATE(s.Fecha) BETWEEN DATE(FechaInicio) AND DATE(FechaFin))
        AND (PersonaAutoriza = '' OR (ConsultaNormal = 1 AND s.PersonaAutoriza = PersonaAutoriza) OR (ConsultaNormal <> 1 AND s.PersonaAutoriza LIKE CONCAT('%', PersonaAutoriza, '%')))
        AND (TipoSancion = -1 OR s.TipoSancion = TipoSancion)
    ORDER BY s.Fecha, s.ClaveSancion;
END $$

DROP PROCEDURE IF EXISTS stp_Sanciones_Borrar $$
CREATE PROCEDURE stp_Sanciones_Borrar(IN ClaveSancion INT)
BEGIN
    DELETE FROM Sanciones WHERE Sanciones.ClaveSancion = ClaveSancion;
END $$

-- Los tipos de las sanciones del empleado en ese día.
DROP PROCEDURE IF EXISTS stp_Sanciones_Comparar $$
CREATE PROCEDURE stp_Sanciones_Comparar(IN ClaveEmpleado INT, IN FechaInicio DATETIME)
BEGIN
    SELECT s.TipoSancion FROM Sanciones s WHERE s.ClaveEmpleado = ClaveEmpleado AND DATE(s.Fecha) = DATE(FechaInicio);
END $$

-- Permisos: clave 0 inserta.
DROP PROCEDURE IF EXISTS stp_Permisos_Guardar $$
CREATE PROCEDURE stp_Permisos_Guardar(IN ClavePermiso INT, IN ClaveEmpleado INT, IN Motivo VARCHAR(500), IN FechaInicio DATETIME, IN FechaFin DATETIME,
    IN TipoPermiso INT, IN PorcentajePagarIncapacidad INT, IN HoraInicio DATETIME, IN Duracion INT, IN Limite DATETIME, IN NumeroDias INT,
    IN PersonaAutoriza VARCHAR(200), IN NombreUsuario VARCHAR(100), IN TipoIncapacidad INT)
BEGIN
    IF ClavePermiso = 0 THEN
        INSERT INTO Permisos (ClaveEmpleado, Motivo, FechaInicio, FechaFin, TipoPermiso, PorcentajePagarIncapacidad, HoraInicio, Duracion, Limite,
            NumeroDias, PersonaAutoriza, TipoIncapacidad, NombreUsuarioCreo, NombreUsuarioActualizo)
        VALUES (ClaveEmpleado, Motivo, FechaInicio, FechaFin, TipoPermiso, PorcentajePagarIncapacidad, TIME(HoraInicio), Duracion, TIME(Limite),
            NumeroDias, PersonaAutoriza, TipoIncapacidad, NombreUsuario, NombreUsuario);
    ELSE
        UPDATE Permisos p SET p.ClaveEmpleado = ClaveEmpleado, p.Motivo = Motivo, p.FechaInicio = FechaInicio, p.FechaFin = FechaFin,
            p.TipoPermiso = TipoPermiso, p.PorcentajePagarIncapacidad = PorcentajePagarIncapacidad, p.HoraInicio = TIME(HoraInicio),
            p.Duracion = Duracion, p.Limite = TIME(Limite), p.NumeroDias = NumeroDias, p.PersonaAutoriza = PersonaAutoriza,
            p.TipoIncapacidad = TipoIncapacidad, p.NombreUsuarioActualizo = NombreUsuario, p.FechaActualizacion = NOW()
        WHERE p.ClavePermiso = ClavePermiso;
    END IF;
END $$

-- Clave 0, tipo -1, persona vacía y fecha de inicio 1900-01-01 no filtran; las fechas dejan los permisos que
-- tocan ese rango.
DROP PROCEDURE IF EXISTS stp_Permisos_Cargar $$
CREATE PROCEDURE stp_Permisos_Cargar(IN ClavePermiso INT, IN ClaveEmpleado INT, IN FechaInicio DATETIME, IN FechaFin DATETIME,
    IN ConsultaNormal INT, IN PersonaAutoriza VARCHAR(200), IN TipoPermiso INT)
BEGIN
    SELECT p.ClavePermiso, p.ClaveEmpleado, e.Nombre, p.Motivo, p.FechaInicio, p.FechaFin, p.TipoPermiso, p.PorcentajePagarIncapacidad,
        p.HoraInicio, p.Duracion, p.Limite, p.NumeroDias, p.PersonaAutoriza, p.TipoIncapacidad, p.NombreUsuarioCreo, p.NombreUsuarioActualizo,
        p.FechaCreacion, p.FechaActualizacion
    FROM Permisos p JOIN Empleados e ON e.ClaveEmpleado = p.ClaveEmpleado
    WHERE (ClavePermiso = 0 OR p.ClavePermiso = ClavePermiso) AND (ClaveEmpleado = 0 OR p.ClaveEmpleado = ClaveEmpleado)
        AND (DATE(FechaInicio) <= '1900-01-01' OR (DATE(p.FechaInicio) <= DATE(FechaFin) AND DATE(p.FechaFin) >= DATE(FechaInicio)))
        AND (PersonaAutoriza = '' OR (ConsultaNormal = 1 AND p.PersonaAutoriza = PersonaAutoriza) OR (ConsultaNormal <> 1 AND p.PersonaAutoriza LIKE CONCAT('%', PersonaAutoriza, '%')))
        AND (TipoPermiso = -1 OR p.TipoPermiso = TipoPermiso)
    ORDER BY p.FechaInicio, p.ClavePermiso;
END $$

DROP PROCEDURE IF EXISTS stp_Permisos_Borrar $$
CREATE PROCEDURE stp_Permisos_Borrar(IN ClavePermiso INT)
BEGIN
    DELETE FROM Permisos WHERE Permisos.ClavePermiso = ClavePermiso;
END $$

-- Los tipos de los permisos del empleado que cubren ese día.
DROP PROCEDURE IF EXISTS stp_Permiso_Comparar $$
CREATE PROCEDURE stp_Permiso_Comparar(IN ClaveEmpleado INT, IN FechaInicio DATETIME)
BEGIN
    SELECT p.TipoPermiso FROM Permisos p
    WHERE p.ClaveEmpleado = ClaveEmpleado AND DATE(FechaInicio) BETWEEN DATE(p.FechaInicio) AND DATE(p.FechaFin);
END $$

-- Los días que cubren los permisos del empleado.
DROP PROCEDURE IF EXISTS stp_Permisos_Cargar_Dias $$
CREATE PROCEDURE stp_Permisos_Cargar_Dias(IN ClaveEmpleado INT)
BEGIN
    SELECT p.FechaInicio AS Inicio, p.FechaFin AS Fin, p.TipoPermiso AS Tipo, p.TipoIncapacidad FROM Permisos p
    WHERE p.ClaveEmpleado = ClaveEmpleado ORDER BY p.FechaInicio;
END $$

-- Las jornadas: un renglón por inicio de actividades (checada 0), con su fin (la primera checada 5 del mismo día), el
-- horario que la checada guardó (HoraInicio y los minutos HoraFin), la comida (de la primera salida 1 del día al regreso
-- siguiente), lo trabajado, lo que pasa del horario y el tiempo extra que se paga: el que pasa de los minutos
-- ConsiderarTiempoExtra, hasta LimiteTiempoExtra horas, si el empleado cobra tiempo extra; y, de ese día, las horas de
-- permiso y sus motivos, si es feriado y si tiene permiso de tomar la comida como laboral; la holgura del empleado para el
-- bono de puntualidad (MinutosBonificacion). Los reportes la filtran.
CREATE OR REPLACE VIEW Jornadas AS
    SELECT b.*, SEC_TO_TIME(b.SegundosTotales) AS TotalHoras, SEC_TO_TIME(b.MinutosLaborales * 60) AS HorasLaborales,
        SEC_TO_TIME(b.SegundosComida) AS TotalComida,
        SEC_TO_TIME(GREATEST(b.SegundosTotales - b.SegundosComida, 0)) AS TotalLaboradas,
        SEC_TO_TIME(GREATEST(b.SegundosTotales - b.SegundosComida - b.MinutosLaborales * 60, 0)) AS TiempoExcedente,
        SEC_TO_TIME(IF(b.PagarTiempoExtra = 1 AND b.SegundosTotales - b.SegundosComida - b.MinutosLaborales * 60 >= b.ConsiderarTiempoExtra * 60,
            LEAST(b.SegundosTotales - b.SegundosComida - b.MinutosLaborales * 60, IF(b.LimiteTiempoExtra > 0, b.LimiteTiempoExtra * 3600, 86400)), 0)) AS ExtraPagadas
    FROM (
        SELECT r.ClaveRegistro, r.ClaveEmpleado, r.Fecha AS InicioActividades, IFNULL(f.Fecha, r.Fecha) AS FinActividades,
            r.Justificacion AS JustificacionInicio, IFNULL(f.Justificacion, 0) AS JustificacionFin, r.Retardo, r.Falta, r.Motivo,
            r.HoraInicio, r.HoraInicio + INTERVAL r.HoraFin MINUTE AS HoraFin, r.HoraFin AS MinutosLaborales,
            TIMESTAMPDIFF(SECOND, r.Fecha, IFNULL(f.Fecha, r.Fecha)) AS SegundosTotales,
            IFNULL((SELECT TIMESTAMPDIFF(SECOND, c.Fecha, (SELECT MIN(g.Fecha) FROM Registros g WHERE g.ClaveEmpleado = r.ClaveEmpleado AND g.TipoEvento = 4 AND g.Fecha > c.Fecha))
                FROM Registros c WHERE c.ClaveEmpleado = r.ClaveEmpleado AND c.TipoEvento = 1 AND DATE(c.Fecha) = DATE(r.Fecha) ORDER BY c.Fecha LIMIT 1), 0) AS SegundosComida,
            SEC_TO_TIME(IFNULL((SELECT t.TiempoComida FROM TiemposHorario t WHERE t.ClaveHorario = e.ClaveHorario AND t.NumeroHorario = r.NumeroHorarioActual
                AND t.Dia = WEEKDAY(r.Fecha) LIMIT 1), 0) * 60) AS TiempoComida,
            SEC_TO_TIME(IFNULL((SELECT SUM(p.Duracion) FROM Permisos p WHERE p.ClaveEmpleado = r.ClaveEmpleado AND DATE(r.Fecha) BETWEEN DATE(p.FechaInicio) AND DATE(p.FechaFin)), 0) * 60) AS HorasPermiso,
            IFNULL((SELECT GROUP_CONCAT(p.Motivo) FROM Permisos p WHERE p.ClaveEmpleado = r.ClaveEmpleado AND DATE(r.Fecha) BETWEEN DATE(p.FechaInicio) AND DATE(p.FechaFin)), '') AS MotivosPermiso,
            e.MinutosHolguraBonificacion AS MinutosBonificacion,
            (SELECT COUNT(*) FROM DiasFeriados df WHERE DATE(df.Fecha) = DATE(r.Fecha)) AS DiaFeriado,
            EXISTS (SELECT 1 FROM Permisos p WHERE p.ClaveEmpleado = r.ClaveEmpleado AND p.TipoPermiso = 11 AND DATE(r.Fecha) BETWEEN DATE(p.FechaInicio) AND DATE(p.FechaFin)) AS PermisoComida,
            e.PagarTiempoExtra, e.ConsiderarTiempoExtra, e.LimiteTiempoExtra
        FROM Registros r
            JOIN Empleados e ON e.ClaveEmpleado = r.ClaveEmpleado
            LEFT JOIN Registros f ON f.ClaveRegistro = (SELECT MIN(u.ClaveRegistro) FROM Registros u WHERE u.ClaveEmpleado = r.ClaveEmpleado AND u.TipoEvento = 5
                AND DATE(u.Fecha) = DATE(r.Fecha) AND u.Fecha >= r.Fecha)
        WHERE r.TipoEvento = 0
    ) b $$

-- Las jornadas de los empleados de la lista (vacía: todos) en el rango; HoraInicio, la hora del horario en la fecha de la jornada.
DROP PROCEDURE IF EXISTS stp_Reporte_Asistencia_Nuevo $$
CREATE PROCEDURE stp_Reporte_Asistencia_Nuevo(IN ClaveEmpleado VARCHAR(500), IN ConFalta TINYINT(1), IN FechaInicio DATETIME, IN FechaFin DATETIME)
BEGIN
    SELECT j.ClaveRegistro, j.ClaveEmpleado, e.ClaveHorario, e.NumeroEmpleado, e.Nombre AS NombreEmpleado, IFNULL(h.Nombre, '') AS NombreHorario,
        j.InicioActividades, j.FinActividades, TIMESTAMP(DATE(j.InicioActividades), TIME(j.HoraInicio)) AS HoraInicio, j.MinutosLaborales, j.TotalHoras, j.HorasLaborales, j.TotalComida, j.TiempoComida,
        '00:00:00' AS HorasAcumuladas, j.HorasPermiso, j.MinutosBonificacion, j.DiaFeriado, j.PermisoComida,
        e.RecibeBonoTemprano, e.RecibeBonoAsistencia, e.Sueldo, e.MontoBonoTemprano, e.MontoBonoAsistencia, e.PorcentajePagarExtra AS PorcentajeTiempoExtra,
        e.TipoBonoTemprano, e.TipoBonoAsistencia, j.TotalLaboradas, j.TiempoExcedente, j.ExtraPagadas
    FROM Jornadas j
        JOIN Empleados e ON e.ClaveEmpleado = j.ClaveEmpleado
        LEFT JOIN Horarios h ON h.ClaveHorario = e.ClaveHorario
    WHERE (ClaveEmpleado = '' OR FIND_IN_SET(j.ClaveEmpleado, ClaveEmpleado) > 0)
        AND DATE(j.InicioActividades) BETWEEN DATE(FechaInicio) AND DATE(FechaFin) AND (ConFalta OR NOT j.Falta)
    ORDER BY j.ClaveEmpleado, j.InicioActividades;
END $$

-- Un renglón por inicio de actividades de los empleados de la lista (vacía: todos) en el rango: la hora del horario en
-- su fecha (HoraInicio), la permitida para el bono de puntualidad (más la holgura del empleado, NuevoInicio) y si la cumplió.
DROP PROCEDURE IF EXISTS stp_Reporte_Bonificaciones $$
CREATE PROCEDURE stp_Reporte_Bonificaciones(IN ClaveEmpleado VARCHAR(500), IN FechaInicio DATETIME, IN FechaFin DATETIME)
BEGIN
    SELECT d.*, d.InicioActividades <= d.NuevoInicio AS MantenerBono
    FROM (
        SELECT j.ClaveEmpleado, e.NumeroEmpleado, e.Nombre AS NombreEmpleado, e.Departamento, e.Puesto, j.InicioActividades, TIMESTAMP(DATE(j.InicioActividades), TIME(j.HoraInicio)) AS HoraInicio,
            TIMESTAMP(DATE(j.InicioActividades), TIME(j.HoraInicio)) + INTERVAL TIME_TO_SEC(TIME(e.MinutosHolguraBonificacion)) SECOND AS NuevoInicio,
            e.Bonificaciones AS RecibeBono, e.TipoBonificacion AS TipoBono, e.PorcentajePagarExtra AS PorcentajeTiempoExtra, j.DiaFeriado,
            e.TipoBonoTemprano, e.TipoBonoAsistencia, e.Sueldo, e.MontoBonoTemprano, e.MontoBonoAsistencia, e.RecibeBonoTemprano, e.RecibeBonoAsistencia,
            j.MinutosLaborales, j.HorasPermiso AS TiempoPermiso, '00:00:00' AS ExtraPagadas, '00:00:00' AS HorasAcumuladas
        FROM Jornadas j JOIN Empleados e ON e.ClaveEmpleado = j.ClaveEmpleado
        WHERE (ClaveEmpleado = '' OR FIND_IN_SET(j.ClaveEmpleado, ClaveEmpleado) > 0)
            AND DATE(j.InicioActividades) BETWEEN DATE(FechaInicio) AND DATE(FechaFin)
    ) d
    ORDER BY d.ClaveEmpleado, d.InicioActividades;
END $$

-- La bitácora de asistencia: un renglón por inicio de actividades de los empleados de la lista (vacía: todos) en el
-- rango, con su fin, el horario de la checada, lo trabajado, las justificaciones y los motivos de permisos y sanciones
-- de ese día (separados por comas); también las de falta (la ventana no filtra por falta).
DROP PROCEDURE IF EXISTS stp_Reporte_Bitacora $$
CREATE PROCEDURE stp_Reporte_Bitacora(IN ClaveEmpleado VARCHAR(500), IN ConFalta TINYINT(1), IN FechaInicio DATETIME, IN FechaFin DATETIME)
BEGIN
    SELECT j.ClaveEmpleado, e.ClaveHorario, e.NumeroEmpleado, e.Nombre AS NombreEmpleado, e.Area AS AreaEmpleado, e.Puesto AS PuestoEmpleado,
        IFNULL(h.Nombre, '') AS NombreHorario, IFNULL(x.MotivoJustificacion, '') AS CodigoJustificacion, j.HoraInicio, j.HoraFin,
        j.InicioActividades, j.FinActividades, j.JustificacionInicio, j.JustificacionFin, j.Retardo, j.Falta,
        j.TotalHoras, j.HorasLaborales, j.TotalHoras AS TotalLaboradas,
        SEC_TO_TIME(IF(e.PagarTiempoExtra = 1, GREATEST(j.SegundosTotales - j.MinutosLaborales * 60, 0), 0)) AS ExtraPagadas,
        j.MotivosPermiso AS MotivoPermiso,
        IFNULL((SELECT GROUP_CONCAT(s.Motivo) FROM Sanciones s WHERE s.ClaveEmpleado = j.ClaveEmpleado AND DATE(s.Fecha) = DATE(j.InicioActividades)), '') AS MotivoSancion
    FROM Jornadas j
        JOIN Empleados e ON e.ClaveEmpleado = j.ClaveEmpleado
        LEFT JOIN Horarios h ON h.ClaveHorario = e.ClaveHorario
        LEFT JOIN Justificaciones x ON x.ClaveRegistro = j.ClaveRegistro
    WHERE (ClaveEmpleado = '' OR FIND_IN_SET(j.ClaveEmpleado, ClaveEmpleado) > 0)
        AND DATE(j.InicioActividades) BETWEEN DATE(FechaInicio) AND DATE(FechaFin)
    ORDER BY j.ClaveEmpleado, j.InicioActividades;
END $$

-- La asistencia de los empleados de la lista (vacía: todos los activos), día por día del rango: sus jornadas y, con
-- ConFalta, una falta por cada día laborable del horario sin inicio de actividades, con su día feriado y los motivos de sus
-- permisos.
DROP PROCEDURE IF EXISTS stp_Reporte_Asistencia $$
CREATE PROCEDURE stp_Reporte_Asistencia(IN ClaveEmpleado VARCHAR(500), IN ConFalta TINYINT(1), IN FechaInicio DATETIME, IN FechaFin DATETIME)
BEGIN
    WITH RECURSIVE Dias AS (SELECT DATE(FechaInicio) AS Dia UNION ALL SELECT Dia + INTERVAL 1 DAY FROM Dias WHERE Dia < DATE(FechaFin))
    SELECT d.*, IFNULL((SELECT CONCAT(GROUP_CONCAT(p.Motivo), ',') FROM Permisos p WHERE p.ClaveEmpleado = d.ClaveEmpleado
            AND DATE(d.InicioActividades) BETWEEN DATE(p.FechaInicio) AND DATE(p.FechaFin)), '') AS MotivoPermiso,
        EXISTS (SELECT 1 FROM Permisos p WHERE p.ClaveEmpleado = d.ClaveEmpleado AND p.TipoPermiso = 11
            AND DATE(d.InicioActividades) BETWEEN DATE(p.FechaInicio) AND DATE(p.FechaFin)) AS PermisoComida,
        (SELECT COUNT(*) FROM DiasFeriados df WHERE DATE(df.Fecha) = DATE(d.InicioActividades)) AS DiaFeriado
    FROM (
        SELECT j.ClaveEmpleado, e.NumeroEmpleado, e.Nombre AS NombreEmpleado, e.ClaveHorario, j.HoraInicio, j.HoraFin, j.InicioActividades, j.FinActividades,
            j.JustificacionInicio, j.JustificacionFin, j.Retardo, j.Falta, j.Motivo, j.TotalHoras, j.HorasLaborales, j.TotalComida, j.TiempoComida,
            '00:00:00' AS HorasAcumuladas, j.HorasPermiso, j.MinutosBonificacion, j.TotalLaboradas, j.TiempoExcedente,
            IF(j.Falta = 0, j.ExtraPagadas, '00:00:00') AS ExtraPagadas,
            e.Sueldo, e.PorcentajePagarExtra AS PorcentajeTiempoExtra, e.TipoBonificacion, e.PorcentajePagarBono AS PorcentajeBonificacion, e.Bonificaciones,
            e.TipoBonoTemprano, e.TipoBonoAsistencia, e.MontoBonoTemprano, e.MontoBonoAsistencia, e.RecibeBonoTemprano, e.RecibeBonoAsistencia,
            j.MinutosLaborales
        FROM Jornadas j JOIN Empleados e ON e.ClaveEmpleado = j.ClaveEmpleado
        WHERE (ClaveEmpleado = '' OR FIND_IN_SET(j.ClaveEmpleado, ClaveEmpleado) > 0)
            AND DATE(j.InicioActividades) BETWEEN DATE(FechaInicio) AND DATE(FechaFin)
        UNION ALL
        SELECT e.ClaveEmpleado, e.NumeroEmpleado, e.Nombre, e.ClaveHorario, TIMESTAMP(Dias.Dia, t.Entrada), TIMESTAMP(Dias.Dia, t.Entrada) + INTERVAL t.Salida MINUTE,
            TIMESTAMP(Dias.Dia), TIMESTAMP(Dias.Dia), 0, 0, 0, 1, 0, '00:00:00', SEC_TO_TIME(t.Salida * 60), '00:00:00', SEC_TO_TIME(t.TiempoComida * 60),
            '00:00:00', '00:00:00', '00:00:00', '00:00:00', '00:00:00', '00:00:00',
            e.Sueldo, e.PorcentajePagarExtra, e.TipoBonificacion, e.PorcentajePagarBono, e.Bonificaciones,
            e.TipoBonoTemprano, e.TipoBonoAsistencia, e.MontoBonoTemprano, e.MontoBonoAsistencia, e.RecibeBonoTemprano, e.RecibeBonoAsistencia,
            t.Salida
        FROM Empleados e JOIN Dias JOIN TiemposHorario t ON t.ClaveHorario = e.ClaveHorario AND t.NumeroHorario = 1 AND t.Dia = WEEKDAY(Dias.Dia) AND t.DiaHabilitado = 1
        WHERE ConFalta AND e.EstadoEmpresa = 'Activo' AND (ClaveEmpleado = '' OR FIND_IN_SET(e.ClaveEmpleado, ClaveEmpleado) > 0)
            AND NOT EXISTS (SELECT 1 FROM Registros x WHERE x.ClaveEmpleado = e.ClaveEmpleado AND x.TipoEvento = 0 AND DATE(x.Fecha) = Dias.Dia)
    ) d
    ORDER BY d.ClaveEmpleado, d.InicioActividades;
END $$

-- Los retardos (inicios de actividades tarde) del empleado en el rango.
DROP PROCEDURE IF EXISTS stp_Retardos $$
CREATE PROCEDURE stp_Retardos(IN ClaveEmpleado INT, IN FechaInicio DATETIME, IN FechaFin DATETIME)
BEGIN
    SELECT COUNT(*) AS TotalRetardos FROM Registros r
    WHERE r.ClaveEmpleado = ClaveEmpleado AND r.TipoEvento = 0 AND r.Retardo = 1 AND r.Fecha BETWEEN FechaInicio AND FechaFin;
END $$

-- Los inicios de actividades del empleado entre las dos fechas.
DROP PROCEDURE IF EXISTS stp_Registros_Comparar $$
CREATE PROCEDURE stp_Registros_Comparar(IN FechaUno DATETIME, IN FechaDos DATETIME, IN ClaveEmpleado INT)
BEGIN
    SELECT r.Fecha AS Asistio FROM Registros r
    WHERE r.ClaveEmpleado = ClaveEmpleado AND r.TipoEvento = 0 AND r.Fecha BETWEEN FechaUno AND FechaDos ORDER BY r.Fecha;
END $$

-- Los inicios de actividades de los empleados de la lista (vacía: todos) en el rango de días.
DROP PROCEDURE IF EXISTS stp_Cargar_InicioActividades $$
CREATE PROCEDURE stp_Cargar_InicioActividades(IN ClaveEmpleado VARCHAR(500), IN FechaInicio DATETIME, IN FechaFin DATETIME)
BEGIN
    SELECT r.Fecha AS InicioActividades, r.Retardo, r.Falta FROM Registros r
    WHERE r.TipoEvento = 0 AND (ClaveEmpleado = '' OR FIND_IN_SET(r.ClaveEmpleado, ClaveEmpleado) > 0)
        AND DATE(r.Fecha) BETWEEN DATE(FechaInicio) AND DATE(FechaFin)
    ORDER BY r.ClaveEmpleado, r.Fecha;
END $$

-- La pre-nómina: un renglón por inicio de actividades, con su fin y su comida (sin comida, las horas del inicio).
DROP PROCEDURE IF EXISTS stp_Reporte_Prenomina $$
CREATE PROCEDURE stp_Reporte_Prenomina(IN ClaveEmpleado VARCHAR(500), IN FechaInicio DATETIME, IN FechaFin DATETIME)
BEGIN
    SELECT j.ClaveEmpleado, e.ClaveHorario, e.Departamento AS DepartamentoEmpleado, e.Nombre AS NombreEmpleado,
        j.HoraInicio, j.HoraFin, j.InicioActividades, j.FinActividades, IFNULL(c.Fecha, j.InicioActividades) AS SalidaComer,
        IFNULL((SELECT MIN(g.Fecha) FROM Registros g WHERE g.ClaveEmpleado = j.ClaveEmpleado AND g.TipoEvento = 4 AND g.Fecha > c.Fecha), j.InicioActividades) AS RegresoComer,
        j.Retardo, j.Falta, j.TotalHoras
    FROM Jornadas j
        JOIN Empleados e ON e.ClaveEmpleado = j.ClaveEmpleado
        LEFT JOIN Registros c ON c.ClaveRegistro = (SELECT MIN(v.ClaveRegistro) FROM Registros v WHERE v.ClaveEmpleado = j.ClaveEmpleado AND v.TipoEvento = 1
            AND DATE(v.Fecha) = DATE(j.InicioActividades) AND v.Fecha >= j.InicioActividades)
    WHERE (ClaveEmpleado = '' OR FIND_IN_SET(j.ClaveEmpleado, ClaveEmpleado) > 0)
        AND DATE(j.InicioActividades) BETWEEN DATE(FechaInicio) AND DATE(FechaFin)
    ORDER BY j.ClaveEmpleado, j.InicioActividades;
END $$

-- La salida y el regreso de comer (minutos desde la entrada) de un día del horario.
DROP PROCEDURE IF EXISTS stp_Reporte_Prenomina_TiemposComida $$
CREATE PROCEDURE stp_Reporte_Prenomina_TiemposComida(IN ClaveHorario INT, IN Dia INT)
BEGIN
    SELECT t.Dia, t.SalidaComer AS Salida, t.RegresoComer AS Regreso FROM TiemposHorario t
    WHERE t.ClaveHorario = ClaveHorario AND t.Dia = Dia ORDER BY t.NumeroHorario;
END $$

DROP PROCEDURE IF EXISTS stp_Registros_Borrar $$
CREATE PROCEDURE stp_Registros_Borrar(IN ClaveRegistro INT)
BEGIN
    DELETE FROM Justificaciones WHERE Justificaciones.ClaveRegistro = ClaveRegistro;
    DELETE FROM Registros WHERE Registros.ClaveRegistro = ClaveRegistro;
END $$

-- La última checada del empleado, con el inicio y el fin de actividades de su día.
DROP PROCEDURE IF EXISTS stp_Registros_Cargar_Ultimo_Registro $$
CREATE PROCEDURE stp_Registros_Cargar_Ultimo_Registro(IN ClaveEmpleado INT)
BEGIN
    SELECT r.ClaveRegistro, r.ClaveEmpleado, e.Nombre, r.TipoEvento, r.Fecha, r.NumeroHorarioActual, r.InicioDia, r.FinDia, r.HoraInicio, r.HoraFin,
        r.Comida, r.SalidaComer, r.RegresoComer, r.TipoHorario, r.InicioActividades, r.FinActividades
    FROM Registros r JOIN Empleados e ON e.ClaveEmpleado = r.ClaveEmpleado
    WHERE r.ClaveEmpleado = ClaveEmpleado ORDER BY r.Fecha DESC, r.ClaveRegistro DESC LIMIT 1;
END $$

-- Cuántas checadas tiene ya el empleado (por número) a esa fecha y hora.
DROP PROCEDURE IF EXISTS stp_Registros_Cargar_Ultimo_Registro_Actualizador $$
CREATE PROCEDURE stp_Registros_Cargar_Ultimo_Registro_Actualizador(IN NumeroEmpleado INT, IN Fecha DATETIME)
BEGIN
    SELECT COUNT(*) FROM Registros r JOIN Empleados e ON e.ClaveEmpleado = r.ClaveEmpleado
    WHERE e.NumeroEmpleado = NumeroEmpleado AND r.Fecha = Fecha;
END $$

-- Dispositivos: clave 0 inserta.
DROP PROCEDURE IF EXISTS stp_Dispositivos_Guardar $$
CREATE PROCEDURE stp_Dispositivos_Guardar(IN ClaveDispositivo INT, IN Clave DOUBLE, IN Nombre VARCHAR(100), IN Ip VARCHAR(100), IN Tipo VARCHAR(50),
    IN Acceso INT, IN Estatus INT, IN DatosConexion VARCHAR(1000), IN ManejadorBD SMALLINT, IN FechaEliminar DATETIME, IN Operacion INT,
    IN CrearUsuarios TINYINT(1), IN SegundosRegistro INT, IN EliminarRegistros INT)
BEGIN
    IF ClaveDispositivo = 0 THEN
        INSERT INTO Dispositivos (Clave, Nombre, IP, Tipo, Acceso, Estatus, DatosConexion, ManejadorBD, FechaEliminar, CrearUsuarios, SegundosRegistro, EliminarRegistros)
        VALUES (Clave, Nombre, Ip, Tipo, Acceso, Estatus, DatosConexion, ManejadorBD, FechaEliminar, CrearUsuarios, SegundosRegistro, EliminarRegistros);
    ELSE
        UPDATE Dispositivos d SET d.Clave = Clave, d.Nombre = Nombre, d.IP = Ip, d.Tipo = Tipo, d.Acceso = Acceso, d.Estatus = Estatus,
            d.DatosConexion = DatosConexion, d.ManejadorBD = ManejadorBD, d.FechaEliminar = FechaEliminar, d.CrearUsuarios = CrearUsuarios,
            d.SegundosRegistro = SegundosRegistro, d.EliminarRegistros = EliminarRegistros
        WHERE d.ClaveDispositivo = ClaveDispositivo;
    END IF;
END $$

-- Clave 0: todos.
DROP PROCEDURE IF EXISTS stp_Dispositivos_Cargar $$
CREATE PROCEDURE stp_Dispositivos_Cargar(IN ClaveDispositivo INT)
BEGIN
    SELECT d.ClaveDispositivo, d.Clave, d.Nombre, d.IP, d.Tipo, d.Acceso, d.Estatus, d.DatosConexion, d.ManejadorBD, d.FechaEliminar,
        d.CrearUsuarios, d.SegundosRegistro, d.EliminarRegistros
    FROM Dispositivos d WHERE (ClaveDispositivo = 0 OR d.ClaveDispositivo = ClaveDispositivo) ORDER BY d.Clave;
END $$

DROP PROCEDURE IF EXISTS stp_Dispositivos_Comparar $$
CREATE PROCEDURE stp_Dispositivos_Comparar()
BEGIN
    SELECT d.ClaveDispositivo, d.Clave, d.IP, d.Tipo, d.Acceso, d.Estatus, d.DatosConexion, d.ManejadorBD, d.FechaEliminar,
        d.CrearUsuarios, d.SegundosRegistro, d.EliminarRegistros
    FROM Dispositivos d ORDER BY d.Clave;
END $$

DROP PROCEDURE IF EXISTS stp_Dispositivos_Borrar $$
CREATE PROCEDURE stp_Dispositivos_Borrar(IN ClaveDispositivo INT)
BEGIN
    DELETE FROM Dispositivos WHERE Dispositivos.ClaveDispositivo = ClaveDispositivo;
END $$

-- Lo último leído de un dispositivo (por su número).
DROP PROCEDURE IF EXISTS stp_Guardar_Posicion $$
CREATE PROCEDURE stp_Guardar_Posicion(IN ClaveDispositivo DOUBLE, IN Posicion INT)
BEGIN
    UPDATE Dispositivos d SET d.Posicion = Posicion WHERE d.Clave = ClaveDispositivo;
END $$

DROP PROCEDURE IF EXISTS stp_Cargar_Posicion $$
CREATE PROCEDURE stp_Cargar_Posicion(IN ClaveDispositivo DOUBLE)
BEGIN
    SELECT d.Posicion FROM Dispositivos d WHERE d.Clave = ClaveDispositivo;
END $$

-- Percepciones y Deducciones: la clave 0 da un concepto nuevo, cuyo tipo del SAT es su clave interna.
DROP PROCEDURE IF EXISTS stp_Percepciones_Guardar $$
CREATE PROCEDURE stp_Percepciones_Guardar(IN ClavePercepcion INT, IN ClaveInterna VARCHAR(20), IN Concepto VARCHAR(200))
BEGIN
    IF ClavePercepcion = 0 THEN
        INSERT INTO Percepciones (ClaveInterna, Concepto, Tipo, TipoActual) VALUES (ClaveInterna, Concepto, CAST(ClaveInterna AS UNSIGNED), ClaveInterna);
    ELSE
        UPDATE Percepciones p SET p.ClaveInterna = ClaveInterna, p.Concepto = Concepto WHERE p.ClavePercepcion = ClavePercepcion;
    END IF;
END $$

DROP PROCEDURE IF EXISTS stp_Percepciones_Borrar $$
CREATE PROCEDURE stp_Percepciones_Borrar(IN ClavePercepcion INT)
BEGIN
    DELETE FROM Percepciones WHERE Percepciones.ClavePercepcion = ClavePercepcion;
END $$

DROP PROCEDURE IF EXISTS stp_Deducciones_Cargar $$
CREATE PROCEDURE stp_Deducciones_Cargar(IN ClaveDeduccion INT, IN Tipo INT, IN ClaveInterna VARCHAR(20), IN Diferente INT)
BEGIN
    SELECT d.ClaveDeduccion, d.ClaveInterna, d.Concepto, d.Tipo, d.TipoActual FROM Deducciones d
    WHERE (ClaveDeduccion = 0 OR (Diferente = 0 AND d.ClaveDeduccion = ClaveDeduccion) OR (Diferente <> 0 AND d.ClaveDeduccion <> ClaveDeduccion))
        AND (Tipo = 0 OR d.Tipo = Tipo)
        AND (ClaveInterna = '' OR d.ClaveInterna = ClaveInterna)
    ORDER BY d.ClaveDeduccion;
END $$

DROP PROCEDURE IF EXISTS stp_Deducciones_Guardar $$
CREATE PROCEDURE stp_Deducciones_Guardar(IN ClaveDeduccion INT, IN ClaveInterna VARCHAR(20), IN Concepto VARCHAR(200))
BEGIN
    IF ClaveDeduccion = 0 THEN
        INSERT INTO Deducciones (ClaveInterna, Concepto, Tipo, TipoActual) VALUES (ClaveInterna, Concepto, CAST(ClaveInterna AS UNSIGNED), ClaveInterna);
    ELSE
        UPDATE Deducciones d SET d.ClaveInterna = ClaveInterna, d.Concepto = Concepto WHERE d.ClaveDeduccion = ClaveDeduccion;
    END IF;
END $$

DROP PROCEDURE IF EXISTS stp_Deducciones_Borrar $$
CREATE PROCEDURE stp_Deducciones_Borrar(IN ClaveDeduccion INT)
BEGIN
    DELETE FROM Deducciones WHERE Deducciones.ClaveDeduccion = ClaveDeduccion;
END $$

-- Impuestos: los tramos de una tabla (Tipo) se borran juntos y se vuelven a guardar uno por uno.
DROP PROCEDURE IF EXISTS stp_Impuestos_Guardar $$
CREATE PROCEDURE stp_Impuestos_Guardar(IN LimiteInferior DOUBLE, IN LimiteSuperior DOUBLE, IN CuotaFija DOUBLE, IN Porcentaje DOUBLE,
    IN CasDesde DOUBLE, IN CasHasta DOUBLE, IN CasCredito DOUBLE, IN Tipo INT)
BEGIN
    INSERT INTO Impuestos (Tipo, LimiteInferior, LimiteSuperior, CuotaFija, Porcentaje, Desde, Hasta, Credito)
    VALUES (Tipo, LimiteInferior, LimiteSuperior, CuotaFija, Porcentaje, CasDesde, CasHasta, CasCredito);
END $$

DROP PROCEDURE IF EXISTS stp_Impuestos_Cargar $$
CREATE PROCEDURE stp_Impuestos_Cargar(IN Tipo INT)
BEGIN
    SELECT i.LimiteInferior, i.LimiteSuperior, i.CuotaFija, i.Porcentaje, i.Desde, i.Hasta, i.Credito
    FROM Impuestos i WHERE i.Tipo = Tipo ORDER BY i.ClaveImpuesto;
END $$

DROP PROCEDURE IF EXISTS stp_Impuestos_Borrar $$
CREATE PROCEDURE stp_Impuestos_Borrar(IN Tipo INT)
BEGIN
    DELETE FROM Impuestos WHERE Impuestos.Tipo = Tipo;
END $$

-- El tramo del ISR en que cae la cantidad, con el crédito al salario del tramo de subsidio en que cae.
DROP PROCEDURE IF EXISTS stp_Impuestos_Comparar $$
CREATE PROCEDURE stp_Impuestos_Comparar(IN Cantidad DOUBLE, IN Tipo INT)
BEGIN
    SELECT i.LimiteInferior, i.Porcentaje, i.CuotaFija,
        IFNULL((SELECT c.Credito FROM Impuestos c WHERE c.Tipo = Tipo AND Cantidad BETWEEN c.Desde AND c.Hasta LIMIT 1), 0) AS Credito
    FROM Impuestos i WHERE i.Tipo = Tipo AND Cantidad BETWEEN i.LimiteInferior AND i.LimiteSuperior;
END $$

DROP PROCEDURE IF EXISTS stp_CuotaImss_Guardar $$
CREATE PROCEDURE stp_CuotaImss_Guardar(IN Especie DOUBLE, IN Prestaciones DOUBLE, IN Pensionados DOUBLE, IN Invalidez DOUBLE, IN Vejez DOUBLE, IN Salario DOUBLE)
BEGIN
    INSERT INTO CuotaImss (Especie, Prestaciones, Pensionados, Invalidez, Vejez, Salario) VALUES (Especie, Prestaciones, Pensionados, Invalidez, Vejez, Salario);
END $$

DROP PROCEDURE IF EXISTS stp_CuotaImss_Cargar $$
CREATE PROCEDURE stp_CuotaImss_Cargar()
BEGIN
    SELECT c.Especie, c.Prestaciones, c.Pensionados, c.Invalidez, c.Vejez, c.Salario FROM CuotaImss c;
END $$

DROP PROCEDURE IF EXISTS stp_CuotaImss_Borrar $$
CREATE PROCEDURE stp_CuotaImss_Borrar()
BEGIN
    DELETE FROM CuotaImss;
END $$

-- Las cuotas con el factor de integración de la mayor antigüedad de la tabla que no pase de Anios.
DROP PROCEDURE IF EXISTS stp_CuotaImss_Comparar $$
CREATE PROCEDURE stp_CuotaImss_Comparar(IN Anios INT)
BEGIN
    SELECT c.Especie, c.Prestaciones, c.Pensionados, c.Invalidez, c.Vejez, c.Salario,
        (SELECT f.Factor FROM FactoresIntegracion f WHERE f.Anios <= Anios ORDER BY f.Anios DESC LIMIT 1) AS Factor
    FROM CuotaImss c;
END $$

-- Plantillas: al guardar, sus empleados (con sus conceptos) se borran y se vuelven a insertar.
DROP PROCEDURE IF EXISTS stp_Plantillas_Guardar $$
CREATE PROCEDURE stp_Plantillas_Guardar(IN ClavePlantilla INT, IN Nombre VARCHAR(200), IN Descripcion VARCHAR(500), IN Fecha DATETIME)
BEGIN
    IF ClavePlantilla = 0 THEN
        INSERT INTO Plantillas (Nombre, Descripcion, FechaPago) VALUES (Nombre, Descripcion, Fecha);
        SELECT LAST_INSERT_ID();
    ELSE
        UPDATE Plantillas p SET p.Nombre = Nombre, p.Descripcion = Descripcion, p.FechaPago = Fecha WHERE p.ClavePlantilla = ClavePlantilla;
        SELECT ClavePlantilla;
    END IF;
END $$

DROP PROCEDURE IF EXISTS stp_Plantillas_Cargar $$
CREATE PROCEDURE stp_Plantillas_Cargar(IN ClavePlantilla INT, IN Nombre VARCHAR(200), IN Diferente INT)
BEGIN
    SELECT p.ClavePlantilla, p.Nombre, p.Descripcion, p.FechaPago FROM Plantillas p
    WHERE (ClavePlantilla = 0 OR (Diferente = 0 AND p.ClavePlantilla = ClavePlantilla) OR (Diferente <> 0 AND p.ClavePlantilla <> ClavePlantilla))
        AND (IFNULL(Nombre, '') = '' OR p.Nombre = Nombre)
    ORDER BY p.Nombre;
END $$

DROP PROCEDURE IF EXISTS stp_EmpleadosPlantillas_Borrar $$
CREATE PROCEDURE stp_EmpleadosPlantillas_Borrar(IN ClavePlantilla INT)
BEGIN
    DELETE d FROM EmpleadoPercepciones d JOIN EmpleadosPlantillas e ON e.ClaveEmpleadosPlantilla = d.ClaveEmpleadosPlantilla WHERE e.ClavePlantilla = ClavePlantilla;
    DELETE d FROM EmpleadoDeducciones d JOIN EmpleadosPlantillas e ON e.ClaveEmpleadosPlantilla = d.ClaveEmpleadosPlantilla WHERE e.ClavePlantilla = ClavePlantilla;
    DELETE d FROM HorasExtraPlantillas d JOIN EmpleadosPlantillas e ON e.ClaveEmpleadosPlantilla = d.ClaveEmpleadosPlantilla WHERE e.ClavePlantilla = ClavePlantilla;
    DELETE d FROM IncapacidadesPlantillas d JOIN EmpleadosPlantillas e ON e.ClaveEmpleadosPlantilla = d.ClaveEmpleadosPlantilla WHERE e.ClavePlantilla = ClavePlantilla;
    DELETE FROM EmpleadosPlantillas WHERE EmpleadosPlantillas.ClavePlantilla = ClavePlantilla;
END $$

DROP PROCEDURE IF EXISTS stp_Plantillas_Borrar $$
CREATE PROCEDURE stp_Plantillas_Borrar(IN ClavePlantilla INT)
BEGIN
    CALL stp_EmpleadosPlantillas_Borrar(ClavePlantilla);
    DELETE FROM Plantillas WHERE Plantillas.ClavePlantilla = ClavePlantilla;
END $$

DROP PROCEDURE IF EXISTS stp_EmpleadosPlantillas_Guardar $$
CREATE PROCEDURE stp_EmpleadosPlantillas_Guardar(IN ClaveEmpleadosPlantilla INT, IN ClaveEmpleado INT, IN ClavePlantilla INT)
BEGIN
    INSERT INTO EmpleadosPlantillas (ClavePlantilla, ClaveEmpleado) VALUES (ClavePlantilla, ClaveEmpleado);
    SELECT LAST_INSERT_ID();
END $$

DROP PROCEDURE IF EXISTS stp_EmpleadosPlantillas_Cargar $$
CREATE PROCEDURE stp_EmpleadosPlantillas_Cargar(IN ClavePlantilla INT, IN ClaveEmpleado INT)
BEGIN
    SELECT p.ClaveEmpleadosPlantilla, p.ClaveEmpleado, p.ClavePlantilla, e.NumeroEmpleado, e.Nombre AS NombreEmpleado
    FROM EmpleadosPlantillas p JOIN Empleados e ON e.ClaveEmpleado = p.ClaveEmpleado
    WHERE p.ClavePlantilla = ClavePlantilla AND (ClaveEmpleado = 0 OR p.ClaveEmpleado = ClaveEmpleado)
    ORDER BY p.ClaveEmpleadosPlantilla;
END $$

DROP PROCEDURE IF EXISTS stp_EmpleadoPercepciones_Guardar $$
CREATE PROCEDURE stp_EmpleadoPercepciones_Guardar(IN ClaveEmpleadosPlantilla INT, IN ClaveEmpleadoPercepcion INT, IN ClavePercepcion INT,
    IN Gravado DOUBLE, IN Exento DOUBLE, IN Concepto VARCHAR(200))
BEGIN
    INSERT INTO EmpleadoPercepciones (ClaveEmpleadosPlantilla, ClavePercepcion, Gravado, Exento, Concepto)
    VALUES (ClaveEmpleadosPlantilla, ClavePercepcion, Gravado, Exento, Concepto);
END $$

DROP PROCEDURE IF EXISTS stp_EmpleadoPercepciones_Cargar $$
CREATE PROCEDURE stp_EmpleadoPercepciones_Cargar(IN ClaveEmpleadosPlantilla INT, IN ClavePercepcion INT)
BEGIN
    SELECT d.ClaveEmpleadoPercepcion, d.ClaveEmpleadosPlantilla, d.ClavePercepcion, d.Gravado, d.Exento, p.ClaveInterna, d.Concepto
    FROM EmpleadoPercepciones d JOIN Percepciones p ON p.ClavePercepcion = d.ClavePercepcion
    WHERE d.ClaveEmpleadosPlantilla = ClaveEmpleadosPlantilla AND (ClavePercepcion = 0 OR d.ClavePercepcion = ClavePercepcion)
    ORDER BY d.ClaveEmpleadoPercepcion;
END $$

DROP PROCEDURE IF EXISTS stp_EmpleadoDucciones_Guardar $$
CREATE PROCEDURE stp_EmpleadoDucciones_Guardar(IN ClaveEmpleadosPlantilla INT, IN ClaveEmpleadoDeduccion INT, IN ClaveDeduccion INT,
    IN Gravado DOUBLE, IN Exento DOUBLE, IN Concepto VARCHAR(200))
BEGIN
    INSERT INTO EmpleadoDeducciones (ClaveEmpleadosPlantilla, ClaveDeduccion, Gravado, Exento, Concepto)
    VALUES (ClaveEmpleadosPlantilla, ClaveDeduccion, Gravado, Exento, Concepto);
END $$

DROP PROCEDURE IF EXISTS stp_EmpleadoDeducciones_Cargar $$
CREATE PROCEDURE stp_EmpleadoDeducciones_Cargar(IN ClaveEmpleadosPlantilla INT, IN ClaveDeduccion INT)
BEGIN
    SELECT d.ClaveEmpleadoDeduccion, d.ClaveEmpleadosPlantilla, d.ClaveDeduccion, d.Gravado, d.Exento, c.ClaveInterna, d.Concepto
    FROM EmpleadoDeducciones d JOIN Deducciones c ON c.ClaveDeduccion = d.ClaveDeduccion
    WHERE d.ClaveEmpleadosPlantilla = ClaveEmpleadosPlantilla AND (ClaveDeduccion = 0 OR d.ClaveDeduccion = ClaveDeduccion)
    ORDER BY d.ClaveEmpleadoDeduccion;
END $$

DROP PROCEDURE IF EXISTS stp_HorasExtraPlantillas_Guardar $$
CREATE PROCEDURE stp_HorasExtraPlantillas_Guardar(IN ClaveEmpleadosPlantilla INT, IN Dias DOUBLE, IN Tipo VARCHAR(20), IN TotalHoras DOUBLE,
    IN ImporteGravado DOUBLE, IN ImporteExento DOUBLE)
BEGIN
    INSERT INTO HorasExtraPlantillas (ClaveEmpleadosPlantilla, Dias, Tipo, TotalHoras, ImporteGravado, ImporteExento)
    VALUES (ClaveEmpleadosPlantilla, Dias, Tipo, TotalHoras, ImporteGravado, ImporteExento);
END $$

DROP PROCEDURE IF EXISTS stp_HorasExtraPlantillas_Cargar $$
CREATE PROCEDURE stp_HorasExtraPlantillas_Cargar(IN ClaveEmpleadosPlantilla INT)
BEGIN
    SELECT h.Clave, h.ClaveEmpleadosPlantilla, h.ImporteGravado AS Gravado, h.ImporteExento AS Exento, h.Dias, h.TotalHoras, h.Tipo
    FROM HorasExtraPlantillas h WHERE h.ClaveEmpleadosPlantilla = ClaveEmpleadosPlantilla ORDER BY h.Clave;
END $$

DROP PROCEDURE IF EXISTS stp_IncapacidadesPlantillas_Guardar $$
CREATE PROCEDURE stp_IncapacidadesPlantillas_Guardar(IN ClaveEmpleadosPlantilla INT, IN Dias DOUBLE, IN Tipo INT, IN DescuentoGravado DOUBLE, IN DescuentoExento DOUBLE)
BEGIN
    INSERT INTO IncapacidadesPlantillas (ClaveEmpleadosPlantilla, Dias, Tipo, DescuentoGravado, DescuentoExento)
    VALUES (ClaveEmpleadosPlantilla, Dias, Tipo, DescuentoGravado, DescuentoExento);
END $$

DROP PROCEDURE IF EXISTS stp_IncapacidadesPlantillas_Cargar $$
CREATE PROCEDURE stp_IncapacidadesPlantillas_Cargar(IN ClaveEmpleadosPlantilla INT)
BEGIN
    SELECT i.Tipo, i.Clave, i.ClaveEmpleadosPlantilla, i.DescuentoGravado AS Gravado, i.DescuentoExento AS Exento, i.Dias
    FROM IncapacidadesPlantillas i WHERE i.ClaveEmpleadosPlantilla = ClaveEmpleadosPlantilla ORDER BY i.Clave;
END $$

-- Nóminas: el recibo (su clave nueva como resultado) y, en la misma transacción, sus renglones. Un recibo nuevo toma el
-- folio siguiente de la configuración (FolioProximaNomina), que avanza en uno.
DROP PROCEDURE IF EXISTS stp_Nominas_Guardar $$
CREATE PROCEDURE stp_Nominas_Guardar(IN ClaveNomina INT, IN Total_Dias DOUBLE, IN Descripcion VARCHAR(500), IN FechaPago DATETIME,
    IN FechaInicio DATETIME, IN FechaFin DATETIME, IN ClaveUsuario INT, IN ClaveEmpleado INT, IN Folio VARCHAR(40), IN Serie VARCHAR(25), IN EstadoActual INT)
BEGIN
    IF ClaveNomina = 0 THEN
        SELECT c.FolioProximaNomina INTO Folio FROM ConfiguracionGeneral c LIMIT 1 FOR UPDATE;
        UPDATE ConfiguracionGeneral c SET c.FolioProximaNomina = CAST(Folio AS UNSIGNED) + 1 WHERE c.FolioProximaNomina <> '';
        INSERT INTO Nominas (ClaveEmpleado, ClaveUsuario, Total_Dias, Descripcion, FechaPago, FechaInicio, FechaFin, Serie, Folio, EstadoActual)
        VALUES (ClaveEmpleado, ClaveUsuario, Total_Dias, Descripcion, FechaPago, FechaInicio, FechaFin, Serie, Folio, EstadoActual);
        SELECT LAST_INSERT_ID();
    ELSE
        UPDATE Nominas n SET n.ClaveEmpleado = ClaveEmpleado, n.ClaveUsuario = ClaveUsuario, n.Total_Dias = Total_Dias, n.Descripcion = Descripcion,
            n.FechaPago = FechaPago, n.FechaInicio = FechaInicio, n.FechaFin = FechaFin, n.Serie = Serie, n.Folio = Folio, n.EstadoActual = EstadoActual
        WHERE n.ClaveNomina = ClaveNomina;
        DELETE FROM PercepcionesNomina WHERE PercepcionesNomina.ClaveNomina = ClaveNomina;
        DELETE FROM DeduccionesNomina WHERE DeduccionesNomina.ClaveNomina = ClaveNomina;
        DELETE FROM HorasExtraNomina WHERE HorasExtraNomina.ClaveNomina = ClaveNomina;
        DELETE FROM IncapacidadesNomina WHERE IncapacidadesNomina.ClaveNomina = ClaveNomina;
        DELETE FROM NominaCalculo WHERE NominaCalculo.ClaveNomina = ClaveNomina;
        SELECT ClaveNomina;
    END IF;
END $$

-- Dos llamadas: Cargar manda además @Descripcion y CargarCalculos no; el procedimiento declara las
-- cinco que las dos mandan (el conector sólo pasa las declaradas). 0, '' y 1900-01-01 no filtran.
DROP PROCEDURE IF EXISTS stp_Nominas_Cargar $$
CREATE PROCEDURE stp_Nominas_Cargar(IN ClaveNomina INT, IN ClaveEmpleado INT, IN Fecha1 DATETIME, IN Fecha2 DATETIME, IN NombreEmpleado VARCHAR(200))
BEGIN
    SELECT n.ClaveNomina, n.ClaveEmpleado, n.EstadoActual, n.Total_Dias, n.Descripcion, e.Nombre AS NombreEmpleado, n.Serie, n.Folio, n.UUID,
        n.MensajeTimbrado, n.NoCertificadoDigital, n.NoCertificadoDigitalSAT, IFNULL(n.CadenaOriginal, '') AS CadenaOriginal,
        IFNULL(n.SelloDigitalCFDi, '') AS SelloDigitalCFDi, IFNULL(n.SelloDigitalSAT, '') AS SelloDigitalSAT, IFNULL(n.CadenaOriginalTFD, '') AS CadenaOriginalTFD,
        e.NumeroEmpleado, e.RFC, n.NumeroCuenta, n.FechaPago, n.FechaInicio, n.FechaFin, n.FechaTimbrado, n.Xml, n.ImagenCBB
    FROM Nominas n JOIN Empleados e ON e.ClaveEmpleado = n.ClaveEmpleado
    WHERE (ClaveNomina = 0 OR n.ClaveNomina = ClaveNomina) AND (ClaveEmpleado = 0 OR n.ClaveEmpleado = ClaveEmpleado)
        AND (DATE(Fecha1) <= '1900-01-01' OR n.FechaPago >= Fecha1) AND (DATE(Fecha2) <= '1900-01-01' OR n.FechaPago < DATE_ADD(DATE(Fecha2), INTERVAL 1 DAY))
        AND (IFNULL(NombreEmpleado, '') = '' OR e.Nombre LIKE CONCAT('%', NombreEmpleado, '%'))
    ORDER BY n.ClaveNomina;
END $$

DROP PROCEDURE IF EXISTS stp_Percepciones_Nomina_Guardar $$
CREATE PROCEDURE stp_Percepciones_Nomina_Guardar(IN ClaveNomina INT, IN ClavePercepcion INT, IN Gravado DOUBLE, IN Exento DOUBLE, IN Concepto VARCHAR(200))
BEGIN
    INSERT INTO PercepcionesNomina (ClaveNomina, ClavePercepcion, Gravado, Exento, Concepto) VALUES (ClaveNomina, ClavePercepcion, Gravado, Exento, Concepto);
END $$

DROP PROCEDURE IF EXISTS stp_Percepciones_Nomina_Cargar $$
CREATE PROCEDURE stp_Percepciones_Nomina_Cargar(IN ClaveNomina INT)
BEGIN
    SELECT r.Clave, r.ClaveNomina, r.ClavePercepcion, r.Gravado, r.Exento, p.ClaveInterna, r.Concepto, p.Tipo
    FROM PercepcionesNomina r JOIN Percepciones p ON p.ClavePercepcion = r.ClavePercepcion WHERE r.ClaveNomina = ClaveNomina ORDER BY r.Clave;
END $$

DROP PROCEDURE IF EXISTS stp_Ducciones_Nomina_Guardar $$
CREATE PROCEDURE stp_Ducciones_Nomina_Guardar(IN ClaveNomina INT, IN ClaveDeduccion INT, IN Gravado DOUBLE, IN Exento DOUBLE, IN Concepto VARCHAR(200))
BEGIN
    INSERT INTO DeduccionesNomina (ClaveNomina, ClaveDeduccion, Gravado, Exento, Concepto) VALUES (ClaveNomina, ClaveDeduccion, Gravado, Exento, Concepto);
END $$

DROP PROCEDURE IF EXISTS stp_Ducciones_Nomina_Cargar $$
CREATE PROCEDURE stp_Ducciones_Nomina_Cargar(IN ClaveNomina INT)
BEGIN
    SELECT r.Clave, r.ClaveNomina, r.ClaveDeduccion, r.Gravado, r.Exento, d.ClaveInterna, r.Concepto, d.Tipo
    FROM DeduccionesNomina r JOIN Deducciones d ON d.ClaveDeduccion = r.ClaveDeduccion WHERE r.ClaveNomina = ClaveNomina ORDER BY r.Clave;
END $$

DROP PROCEDURE IF EXISTS stp_Horas_Extra_Nomina_Guardar $$
CREATE PROCEDURE stp_Horas_Extra_Nomina_Guardar(IN ClaveNomina INT, IN Dias DOUBLE, IN Tipo VARCHAR(20), IN TotalHoras DOUBLE, IN Gravado DOUBLE, IN Exento DOUBLE)
BEGIN
    INSERT INTO HorasExtraNomina (ClaveNomina, Dias, Tipo, TotalHoras, Gravado, Exento) VALUES (ClaveNomina, Dias, Tipo, TotalHoras, Gravado, Exento);
END $$

DROP PROCEDURE IF EXISTS stp_Horas_Extra_Nomina_Cargar $$
CREATE PROCEDURE stp_Horas_Extra_Nomina_Cargar(IN ClaveNomina INT)
BEGIN
    SELECT h.Clave, h.ClaveNomina, h.Gravado, h.Exento, h.Dias, h.TotalHoras, h.Tipo FROM HorasExtraNomina h WHERE h.ClaveNomina = ClaveNomina ORDER BY h.Clave;
END $$

DROP PROCEDURE IF EXISTS stp_Incapacidades_Nomina_Guardar $$
CREATE PROCEDURE stp_Incapacidades_Nomina_Guardar(IN ClaveNomina INT, IN Dias DOUBLE, IN Tipo INT, IN Gravado DOUBLE, IN Exento DOUBLE)
BEGIN
    INSERT INTO IncapacidadesNomina (ClaveNomina, Dias, Tipo, Gravado, Exento) VALUES (ClaveNomina, Dias, Tipo, Gravado, Exento);
END $$

DROP PROCEDURE IF EXISTS stp_Incapacidades_Nomina_Cargar $$
CREATE PROCEDURE stp_Incapacidades_Nomina_Cargar(IN ClaveNomina INT)
BEGIN
    SELECT i.Tipo, i.Clave, i.ClaveNomina, i.Gravado, i.Exento, i.Dias FROM IncapacidadesNomina i WHERE i.ClaveNomina = ClaveNomina ORDER BY i.Clave;
END $$

DROP PROCEDURE IF EXISTS stp_Nomina_Calculo_Guardar $$
CREATE PROCEDURE stp_Nomina_Calculo_Guardar(IN ClaveNomina INT,
    IN ClaveEmpleado INT,
    IN SueldoTotal DOUBLE,
    IN Dias DOUBLE,
    IN DiasDomingo INT,
    IN MontoDomingo DOUBLE,
    IN PreIMSS DOUBLE,
    IN IMSS DOUBLE,
    IN TotalIMSS DOUBLE,
    IN OperacionIMSS2 DOUBLE,
    IN OperacionIMSS DOUBLE,
    IN SBC DOUBLE,
    IN OperacionSBC DOUBLE,
    IN Subsidio DOUBLE,
    IN CASDev DOUBLE,
    IN IRSRet DOUBLE,
    IN ISR113 DOUBLE,
    IN ISR DOUBLE,
    IN Operacion DOUBLE,
    IN BGRV DOUBLE,
    IN LimiteInferior DOUBLE,
    IN Porcentaje DOUBLE,
    IN CuotaFija DOUBLE,
    IN CAS DOUBLE,
    IN PrimaDominicalE DOUBLE,
    IN PrimaVacacional DOUBLE,
    IN DiasVacaciones INT,
    IN MontoVacaciones DOUBLE,
    IN SueldoDiario DOUBLE,
    IN Asistencia DOUBLE,
    IN AsistenciaGravada TINYINT(1),
    IN Puntualidad DOUBLE,
    IN PuntualidadGravada TINYINT(1),
    IN PrimaDominical DOUBLE,
    IN TotalHorasExtraDobles DOUBLE,
    IN TotalHorasExtraTriples DOUBLE,
    IN HorasExtraDobles DOUBLE,
    IN HorasExtraTriples DOUBLE,
    IN TipoIncapacidad INT,
    IN MontoIncapacidadIMSS DOUBLE,
    IN MontoIncapacidadPatron DOUBLE,
    IN DiasIncapacidadPatron INT,
    IN DiasIncapacidadIMMS INT)
BEGIN
    INSERT INTO NominaCalculo (ClaveNomina, ClaveEmpleado, SueldoTotal, Dias, DiasDomingo, MontoDomingo, PreIMSS, IMSS, TotalIMSS, OperacionIMSS2, OperacionIMSS, SBC, OperacionSBC, Subsidio, CASDev, IRSRet, ISR113, ISR, Operacion, BGRV, LimiteInferior, Porcentaje, CuotaFija, CAS, PrimaDominicalE, PrimaVacacional, DiasVacaciones, MontoVacaciones, SueldoDiario, Asistencia, AsistenciaGravada, Puntualidad, PuntualidadGravada, PrimaDominical, TotalHorasExtraDobles, TotalHorasExtraTriples, HorasExtraDobles, HorasExtraTriples, TipoIncapacidad, MontoIncapacidadIMSS, MontoIncapacidadPatron, DiasIncapacidadPatron, DiasIncapacidadIMMS)
    VALUES (ClaveNomina, ClaveEmpleado, SueldoTotal, Dias, DiasDomingo, MontoDomingo, PreIMSS, IMSS, TotalIMSS, OperacionIMSS2, OperacionIMSS, SBC, OperacionSBC, Subsidio, CASDev, IRSRet, ISR113, ISR, Operacion, BGRV, LimiteInferior, Porcentaje, CuotaFija, CAS, PrimaDominicalE, PrimaVacacional, DiasVacaciones, MontoVacaciones, SueldoDiario, Asistencia, AsistenciaGravada, Puntualidad, PuntualidadGravada, PrimaDominical, TotalHorasExtraDobles, TotalHorasExtraTriples, HorasExtraDobles, HorasExtraTriples, TipoIncapacidad, MontoIncapacidadIMSS, MontoIncapacidadPatron, DiasIncapacidadPatron, DiasIncapacidadIMMS);
END $$

DROP PROCEDURE IF EXISTS stp_Nomina_Calculo_Cargar $$
CREATE PROCEDURE stp_Nomina_Calculo_Cargar(IN ClaveNomina INT)
BEGIN
    SELECT c.* FROM NominaCalculo c WHERE c.ClaveNomina = ClaveNomina;
END $$

DROP PROCEDURE IF EXISTS stp_Nominas_Cancelar $$
CREATE PROCEDURE stp_Nominas_Cancelar(IN ClaveNomina INT, IN EstadoActual INT)
BEGIN
    UPDATE Nominas n SET n.EstadoActual = EstadoActual WHERE n.ClaveNomina = ClaveNomina;
END $$

DROP PROCEDURE IF EXISTS stp_Nominas_Insertar_Cadena $$
CREATE PROCEDURE stp_Nominas_Insertar_Cadena(IN ClaveNomina INT, IN SelloDigitalCFDi TEXT, IN CadenaOriginal TEXT, IN NoCertificadoDigital VARCHAR(40))
BEGIN
    UPDATE Nominas n SET n.SelloDigitalCFDi = SelloDigitalCFDi, n.CadenaOriginal = CadenaOriginal, n.NoCertificadoDigital = NoCertificadoDigital
    WHERE n.ClaveNomina = ClaveNomina;
END $$

-- El XML sellado se guarda sin timbre (UUID vacío) y, ya timbrado, con los datos del timbre.
DROP PROCEDURE IF EXISTS stp_Nominas_Insertar_XMl $$
CREATE PROCEDURE stp_Nominas_Insertar_XMl(IN ClaveNomina INT, IN Xml LONGBLOB, IN NumeroCuenta VARCHAR(100), IN ImagenCBB LONGBLOB, IN SelloDigitalSAT TEXT,
    IN UUID VARCHAR(40), IN FechaTimbrado DATETIME, IN NoCertificadoDigitalSAT VARCHAR(40), IN CadenaOriginalTFD TEXT)
BEGIN
    UPDATE Nominas n SET n.Xml = Xml, n.NumeroCuenta = IFNULL(NumeroCuenta, ''), n.ImagenCBB = ImagenCBB, n.SelloDigitalSAT = SelloDigitalSAT,
        n.UUID = IFNULL(UUID, ''), n.FechaTimbrado = FechaTimbrado, n.NoCertificadoDigitalSAT = IFNULL(NoCertificadoDigitalSAT, ''),
        n.CadenaOriginalTFD = CadenaOriginalTFD
    WHERE n.ClaveNomina = ClaveNomina;
END $$

DROP PROCEDURE IF EXISTS stp_Nominas_Actualizar_Comentario $$
CREATE PROCEDURE stp_Nominas_Actualizar_Comentario(IN ClaveNomina INT, IN MensajeTimbrado VARCHAR(1000))
BEGIN
    UPDATE Nominas n SET n.MensajeTimbrado = MensajeTimbrado WHERE n.ClaveNomina = ClaveNomina;
END $$

-- El reporte "Nómina": los recibos pagados en el periodo, de los empleados de la lista de claves ('' todos).
DROP PROCEDURE IF EXISTS stp_Reporte_Nomina $$
CREATE PROCEDURE stp_Reporte_Nomina(IN ClaveEmpleado VARCHAR(5000), IN FechaInicio DATETIME, IN FechaFin DATETIME)
BEGIN
    SELECT e.Nombre AS NombreEmpleado, n.FechaPago AS Fecha
    FROM Nominas n JOIN Empleados e ON e.ClaveEmpleado = n.ClaveEmpleado
    WHERE (IFNULL(ClaveEmpleado, '') = '' OR FIND_IN_SET(n.ClaveEmpleado, ClaveEmpleado) > 0) AND n.FechaPago BETWEEN FechaInicio AND FechaFin
    ORDER BY e.Nombre, n.FechaPago;
END $$

DELIMITER ;
