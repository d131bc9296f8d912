using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>
    /// The shared dialogs and the reports window, opened under Xvfb with the administrator's
    /// session (group 1, as ValidarUsuario leaves it) and the program's Mexican date format.
    /// </summary>
    [Collection("BaseDatos")]
    public class VentanasTests
    {
        public VentanasTests()
        {
            Ventanas.IniciarSesion();
        }

        [Fact]
        public void Busquedas_EncuentraUnUsuarioPorTextoYLoDevuelve()
        {
            using (Form ventana = new Form())
            {
                Busquedas busqueda = new Busquedas(ventana, "usuarios", false, "Usuarios");
                busqueda.Show();
                Control<TextBox>(busqueda, "TxtBuscar").Text = "administ";
                DataGridView resultados = Control<DataGridView>(busqueda, "DgvResultados");
                DataGridViewRow fila = resultados.Rows[0];
                Assert.True(fila.Visible);
                fila.Selected = true;
                Control<Button>(busqueda, "BtnAceptar").PerformClick();
                Assert.Equal("Administrador", ((DataGridViewRow)ventana.Tag).Cells[0].Value);

                busqueda = new Busquedas(ventana, "usuarios", false, "Usuarios");
                busqueda.Show();
                Control<TextBox>(busqueda, "TxtBuscar").Text = "nadie";
                Assert.False(Control<DataGridView>(busqueda, "DgvResultados").Rows[0].Visible);
                Control<Button>(busqueda, "BtnCancelar").PerformClick();
                Assert.Null(ventana.Tag);
            }
        }

        [Fact]
        public void CargarRegistros_DevuelveElGrupoBuscado()
        {
            using (Dialogos dialogos = new Dialogos { Buscar = "Admin" })
            using (Form ventana = new Form())
            {
                // Usuarios.BtnCargar_Click: the picker is modal and the row is read from Tag.
                CargarRegistros cargar = new CargarRegistros(ventana, "grupos", "Grupos");
                cargar.ShowDialog();
                Assert.Equal("Administradores", ((DataGridViewRow)ventana.Tag).Cells[0].Value);
                cargar.Dispose();
            }
        }

        [Fact]
        public void ReporteDeUsuarios_SeVeYSeExportaACsv()
        {
            string ruta = Path.Combine(Path.GetTempPath(), "usuarios_" + Guid.NewGuid().ToString("N") + ".csv");
            using (Dialogos dialogos = new Dialogos { Ruta = ruta })
            using (Filtros filtros = new Filtros("Usuarios", false))
            {
                filtros.Show();
                Pulsar(filtros, "TsbVerReporte");
                Assert.Equal(1, dialogos.Paginas);
                // A second preview shows its page, and its Imprimir prints on the printer.
                dialogos.Paginas = -1;
                dialogos.Imprimir = true;
                Pulsar(filtros, "TsbVerReporte");
                Assert.Equal(1, dialogos.Paginas);
                Assert.True(dialogos.Impreso);

                Pulsar(filtros, "TsbExportarExcel");
                string[] lineas = File.ReadAllLines(ruta);
                Assert.Equal("\"Nombre del Usuario\",\"Nombre del Grupo\",\"Estado\",", lineas[0]);
                Assert.Contains("\"Administrador\",\"Administradores\",\"Activo\",", lineas);
                Assert.Contains("Archivo creado satisfactoriamente", dialogos.Mensajes[0]);
            }
            // With the previews closed, Respaldos (which needs the main window alone) opens.
            bool respaldos = false;
            using (new Dialogos { Otra = ventana => { respaldos |= ventana is RespaldosDB; ventana.Close(); } })
            using (Principal principal = new Principal())
                ((ToolStripItem)typeof(Principal).GetField("TsmRespadosBaseDatos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(principal)).PerformClick();
            Assert.True(respaldos);
        }

        [Fact]
        public void ReporteDeGrupos_ElegidosConLaBusqueda()
        {
            string ruta = Path.Combine(Path.GetTempPath(), "grupos_" + Guid.NewGuid().ToString("N") + ".csv");
            using (Dialogos dialogos = new Dialogos { Ruta = ruta, Buscar = "Administradores" })
            using (Filtros filtros = new Filtros("Grupos", true))
            {
                filtros.Show();
                Control<Button>(filtros, "BtnCargarGenerico").PerformClick();
                DataGridView elegidos = Control<DataGridView>(filtros, "DgvGenerico");
                Assert.Equal("Administradores", elegidos.Rows[0].Cells[1].Value);

                Pulsar(filtros, "TsbVerReporte");
                Assert.Equal(1, dialogos.Paginas);

                Pulsar(filtros, "TsbExportarExcel");
                string texto = File.ReadAllText(ruta);
                Assert.Contains("\"Nombre del grupo:\",\"Administradores\",", texto);
                Assert.Contains("\"Configuración General\",\"Si\"", texto);
            }
        }
    }
}
