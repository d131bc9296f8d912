/*
 * Round-trip tests against the shared test database for company settings, branches, users, groups
 * with their privileges and the event log. Each test writes through a control class, reads back
 * through its Cargar-style queries, and then deletes or restores what it wrote, so the database
 * ends as it began and a rerun still finds the single rows it expects. Passwords are encrypted
 * with the login's parameters, so stored values match what the login would compare.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>
    /// Joining this collection creates the BaseDatos fixture first, which saves the connection
    /// every control class here opens.
    /// </summary>
    [Collection("BaseDatos")]
    public class DatosTests
    {
        /// <summary>
        /// The same passphrase CifrarComoAcceso encrypts with, so Desencriptar below can undo it.
        /// </summary>
        const string ClaveAcceso = "PASSPHRASE_PLACEHOLDER";
        readonly FuncionesCronox Funcion = new FuncionesCronox();

        [Fact]
        public void ConfiguracionGeneral_SeGuardaYSeCarga()
        {
            ConfiguracionGeneralControl control = new ConfiguracionGeneralControl();
            ConfiguracionGeneralInfo info = control.Cargar();
            info.Nombre = "Empresa de Prueba";
            info.Sabado = true;
            // Only the time of day is meaningful here; the date stays at 1900-01-01 and must come
            // back unchanged for the full DateTime comparison.
            info.HoraLunes = new DateTime(1900, 1, 1, 18, 30, 0);
            info.CuantosMinutosRedondear = new DateTime(1900, 1, 1, 0, 15, 0);
            info.ContrasenaTimbrado = "secreta";
            control.Guardar(info);

            ConfiguracionGeneralInfo cargada = control.Cargar();
            Assert.Equal("Empresa de Prueba", cargada.Nombre);
            Assert.True(cargada.Sabado);
            Assert.Equal(new DateTime(1900, 1, 1, 18, 30, 0), cargada.HoraLunes);
            // The rounding interval is stored as a time value, so 0:15 is checked through its
            // Minute part alone.
            Assert.Equal(15, cargada.CuantosMinutosRedondear.Minute);
            Assert.Equal("secreta", cargada.ContrasenaTimbrado);
            // CargarDatos must return the same saved name as Cargar.
            Assert.Equal("Empresa de Prueba", control.CargarDatos().Nombre);
        }

        [Fact]
        public void LimiteDeSucursales_SaleDelUltimoByteDelLogotipo()
        {
            ConfiguracionGeneralControl control = new ConfiguracionGeneralControl();
            byte[] anterior = control.Cargar().Logotipo;
            try
            {
                control.GuardarLogotipo(new byte[] { 9, 9, 2 });
                // The asserted pairs fix the mapping: a logo ending in byte 2 allows 25 branches,
                // one ending in 255 allows 300.
                Assert.Equal(25, control.CargarLimiteSucursal());
                control.GuardarLogotipo(new byte[] { 255 });
                Assert.Equal(300, control.CargarLimiteSucursal());
            }
            finally
            {
                // Restores the logo even when an assertion fails, so the real branch limit is not
                // left changed.
                control.GuardarLogotipo(anterior);
            }
        }

        [Fact]
        public void Sucursal_SeAgregaModificaYBorra()
        {
            SucursalesControl control = new SucursalesControl();
            // The port is stored as text; the password is encrypted the way the login does it.
            control.Guardar(new SucursalesInfo { NombreSucursal = "Norte", NombreServidor = "servidor-norte", NombreBaseDatos = "norte", Puerto = "3307", NombreUsuario = "u", Contrasenia = CifrarComoAcceso("p") });

            SucursalesInfo norte = control.Cargar(new SucursalesInfo { NombreSucursal = "Norte" }).Single();
            Assert.Equal("servidor-norte", norte.NombreServidor);
            Assert.Equal(3307, int.Parse(norte.Puerto));
            // Comparar with an empty filter must still list the new branch by its key.
            Assert.Contains(control.Comparar(new SucursalesInfo()), s => s.Clave == norte.Clave);

            norte.NombreBaseDatos = "norte2";
            control.Guardar(norte);
            Assert.Equal("norte2", control.Cargar(new SucursalesInfo { NombreSucursal = "Norte" }).Single().NombreBaseDatos);

            // Removing the branch lets a rerun's Single() find exactly one Norte again.
            control.Borrar(norte);
            Assert.Empty(control.Cargar(new SucursalesInfo { NombreSucursal = "Norte" }));
        }

        [Fact]
        public void SucursalActual_AbreEstaBaseDeDatos()
        {
            // El camino de ValidarUsuario.CargarSucursales cuando falla la lista de sucursales.
            SucursalesInfo actual = new SucursalesControl().Cargar(new SucursalesInfo { NombreSucursal = "actual" })[0];
            // The port is not part of the string; it is only checked to be a positive number
            // below.
            string cadena = "server=" + actual.NombreServidor + "; user id=" + actual.NombreUsuario + "; password=" + Funcion.Desencriptar(actual.Contrasenia, ClaveAcceso, "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256) + "; database=" + actual.NombreBaseDatos + ";";
            Assert.True(new AccesoBaseDatosControl().ProbarConexion(cadena, 0));
            Assert.True(int.Parse(actual.Puerto) > 0);
        }

        [Fact]
        public void Usuario_ElAdministradorEntraYUnUsuarioNuevoSeGuarda()
        {
            UsuarioControl control = new UsuarioControl();
            // ValidarUsuario.ValidarContrasena: nombre exacto y la contraseña cifrada.
            UsuarioInfo administrador = control.Cargar(new UsuarioInfo { Nombre = "Administrador", ConsultaNormal = 1 }).Single();
            Assert.Equal(CifrarComoAcceso("admin"), administrador.Contrasena);
            Assert.Contains(control.Cargar(new UsuarioInfo { Estado = "Activo" }), u => u.Nombre == "Administrador");

            control.Guardar(new UsuarioInfo { Nombre = "Capturista", Contrasena = CifrarComoAcceso("uno"), NombreGrupo = "Administradores", Estado = "Activo", NombreUsuarioCreo = "Administrador" });
            UsuarioInfo nuevo = control.Cargar(new UsuarioInfo { Nombre = "Capturista", ConsultaNormal = 1 }).Single();
            // The group is given by name only; saving resolves it to the same ClaveGrupo the
            // administrator has.
            Assert.Equal(administrador.ClaveGrupo, nuevo.ClaveGrupo);
            Assert.Equal("Administradores", nuevo.NombreGrupo);
            // ConsultaNormal = 1 asks for an exact name, so "Captur" finds nothing; without it the
            // same text matches "Capturista" as a partial name.
            Assert.Empty(control.Cargar(new UsuarioInfo { Nombre = "Captur", ConsultaNormal = 1 }));
            Assert.Single(control.Cargar(new UsuarioInfo { Nombre = "Captur" }));

            nuevo.Contrasena = CifrarComoAcceso("dos");
            control.ActualizarContrasena(nuevo);
            Assert.Equal(CifrarComoAcceso("dos"), control.Cargar(new UsuarioInfo { Nombre = "Capturista", ConsultaNormal = 1 }).Single().Contrasena);

            // Deleting the user keeps the exact-name lookups single on the next run.
            control.Borrar(nuevo);
            Assert.Empty(control.Cargar(new UsuarioInfo { Nombre = "Capturista", ConsultaNormal = 1 }));
        }

        [Fact]
        public void Grupo_NuevoGuardaSusPrivilegios()
        {
            GrupoControl control = new GrupoControl();
            GrupoInfo grupo = new GrupoInfo { Nombre = "Supervisores", NombreUsuarioCreo = "Administrador" };
            grupo.Privilegios = new List<PrivilegiosInfo>
            {
                new PrivilegiosInfo { Modulo = "Empleados", Visualizar = 1, Crear = 1 },
                new PrivilegiosInfo { Modulo = "Sanciones", Visualizar = 1 }
            };
            control.Guardar(grupo);

            // Privileges load only when CargarPrivilegios is 1.
            GrupoInfo cargado = control.Cargar(new GrupoInfo { Nombre = "Supervisores", ConsultaNormal = 1, CargarPrivilegios = 1 }).Single();
            Assert.Equal(new[] { "Empleados", "Sanciones" }, cargado.Privilegios.Select(p => p.Modulo));
            Assert.Equal(1, cargado.Privilegios[0].Crear);
            // Crear was never set on Sanciones, so it is stored and read back as 0.
            Assert.Equal(0, cargado.Privilegios[1].Crear);

            // FuncionesCronox.Restricciones lee los permisos de un módulo del grupo.
            List<PrivilegiosInfo> empleados = new PrivilegiosControl().Cargar(new PrivilegiosInfo { ClaveGrupo = cargado.ClaveGrupo, Modulo = "Empleados" });
            Assert.Equal(1, empleados.Single().Visualizar);

            control.Borrar(cargado);
            Assert.Empty(control.Cargar(new GrupoInfo { Nombre = "Supervisores", ConsultaNormal = 1 }));
            // Deleting the group also removes its privilege rows, checked by group key alone.
            Assert.Empty(new PrivilegiosControl().Cargar(new PrivilegiosInfo { ClaveGrupo = cargado.ClaveGrupo }));
        }

        [Fact]
        public void Bitacora_GuardaCargaPorFechasYSeBorra()
        {
            BitacoraControl control = new BitacoraControl();
            control.Guardar(new BitacoraInfo { Descripcion = "No se pudo conectar", Fecha = new DateTime(2026, 3, 2, 10, 0, 0), Lector = "tc300", Evento = "Conectar" });
            control.Guardar(new BitacoraInfo { Descripcion = "Registros descargados", Fecha = new DateTime(2026, 3, 5, 9, 0, 0), Lector = "tc300", Evento = "Descargar" });

            List<BitacoraInfo> marzo = control.Cargar(new BitacoraInfo { FechaCargarUno = "2026-03-01", FechaCargarDos = "2026-03-03" });
            Assert.Equal("Conectar", marzo.Single().Evento);
            // Only the March 2 entry falls inside March 1 to 3, and its 10:00 time comes back as
            // midnight, so the range query returns dates only.
            Assert.Equal(new DateTime(2026, 3, 2), marzo[0].Fecha);

            // Fecha returns one row holding the earliest date in Fecha and the latest in
            // FechaCargarDosMax; these equal March 2 and March 5 only if the log held nothing
            // else.
            BitacoraInfo rango = control.Fecha().Single();
            Assert.Equal(new DateTime(2026, 3, 2, 10, 0, 0), rango.Fecha);
            Assert.Equal(new DateTime(2026, 3, 5, 9, 0, 0), rango.FechaCargarDosMax);

            // An empty filter deletes every log entry, after which Fecha yields no row at all.
            control.Borrar(new BitacoraInfo());
            Assert.Empty(control.Cargar(new BitacoraInfo()));
            Assert.Empty(control.Fecha());
        }
    }
}
