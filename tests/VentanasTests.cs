/*
 * Drives the program's shared windows under a logged-in session: the Busquedas and CargarRegistros
 * pickers, the Filtros reports with preview, printing and CSV export, the VistaPrevia layout, and
 * opening Respaldos from the main window. Controls are found by name through Control<T> and
 * Pulsar. The tests set Dialogos up with a search text, a file path, a print flag or a callback
 * for other windows, and read back its messages, page counts and rendered pages. Renglones reduces
 * a rendered page to bands of ink per third of the width, so the report layout can be checked
 * without comparing pixels exactly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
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
                // Shown modelessly so the test can type. Typing filters by hiding rows, and
                // Aceptar passes the selected row to the owner's Tag.
                Busquedas busqueda = new Busquedas(ventana, "usuarios", false, "Usuarios");
                busqueda.Show();
                Control<TextBox>(busqueda, "TxtBuscar").Text = "administ";
                DataGridView resultados = Control<DataGridView>(busqueda, "DgvResultados");
                DataGridViewRow fila = resultados.Rows[0];
                Assert.True(fila.Visible);
                fila.Selected = true;
                Control<Button>(busqueda, "BtnAceptar").PerformClick();
                Assert.Equal("Administrador", ((DataGridViewRow)ventana.Tag).Cells[0].Value);

                // On the same owner, "nadie" hides the first row, and Cancelar sets Tag back to
                // null, clearing the row the first search left.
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
                // ShowDialog blocks, so the search text comes from Dialogos.Buscar instead of the
                // test.
                cargar.ShowDialog();
                Assert.Equal("Administradores", ((DataGridViewRow)ventana.Tag).Cells[0].Value);
                // WinForms does not dispose a form closed after ShowDialog, so it is disposed
                // here.
                cargar.Dispose();
            }
        }

        [Fact]
        public void ReporteDeUsuarios_SeVeYSeExportaACsv()
        {
            // A GUID in the name keeps separate runs from sharing or overwriting a file.
            string ruta = Path.Combine(Path.GetTempPath(), "usuarios_" + Guid.NewGuid().ToString("N") + ".csv");
            using (Dialogos dialogos = new Dialogos { Ruta = ruta })
            using (Filtros filtros = new Filtros("Usuarios", false))
            {
                filtros.Show();
                Pulsar(filtros, "TsbVerReporte");
                Assert.Equal(1, dialogos.Paginas);
                // The page as the print code draws it: the headings each in its own third of the
                // width, and the users on lines of their own below them.
                List<bool[]> renglones = Renglones(dialogos.Hojas[0]);
                Assert.True(renglones.Count > 1);
                // The first band of ink is the heading row, with ink in all three thirds.
                Assert.Equal(new[] { true, true, true }, renglones[0]);
                // A second preview shows its page, and its Imprimir prints on the printer.
                dialogos.Paginas = -1;
                dialogos.Imprimir = true;
                Pulsar(filtros, "TsbVerReporte");
                Assert.Equal(1, dialogos.Paginas);
                Assert.True(dialogos.Impreso);

                Pulsar(filtros, "TsbExportarExcel");
                string[] lineas = File.ReadAllLines(ruta);
                // Each exported line is quoted, comma-separated and ends with a trailing comma.
                Assert.Equal("\"Nombre del Usuario\",\"Nombre del Grupo\",\"Estado\",", lineas[0]);
                Assert.Contains("\"Administrador\",\"Administradores\",\"Activo\",", lineas);
                Assert.Contains("Archivo creado satisfactoriamente", dialogos.Mensajes[0]);
            }
            // With the previews closed, Respaldos (which needs the main window alone) opens.
            bool respaldos = false;
            // The callback sees each other window that opens, records whether one was RespaldosDB
            // and closes it. The private menu item is reached by reflection and clicked.
            using (new Dialogos { Otra = ventana => { respaldos |= ventana is RespaldosDB; ventana.Close(); } })
            using (Principal principal = new Principal())
                ((ToolStripItem)typeof(Principal).GetField("TsmRespadosBaseDatos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(principal)).PerformClick();
            Assert.True(respaldos);
        }

        [Fact]
        public void VistaPrevia_LaPaginaBajoLaBarraYSuZoom()
        {
            using (VistaPrevia ventana = new VistaPrevia(new System.Drawing.Printing.PrintDocument(), null))
            {
                ventana.Show();
                PrintPreviewControl pagina = Dialogos.Todos(ventana).OfType<PrintPreviewControl>().Single();
                PrintBar.ucPrintBar barra = Dialogos.Todos(ventana).OfType<PrintBar.ucPrintBar>().Single();
                // The page must start at or below the bottom of the print bar.
                Assert.True(pagina.Top >= barra.Bottom);
                barra.tscmbZoom.SelectedItem = "100%";
                // Choosing "100%" in the zoom box sets a zoom factor of 1.
                Assert.Equal(1, pagina.Zoom);
            }
        }

        /// <summary>For each band of inked pixel rows in a page's top quarter, which thirds of the width have ink.</summary>
        static List<bool[]> Renglones(Bitmap hoja)
        {
            List<bool[]> renglones = new List<bool[]>();
            bool tinta = false;
            // Only the top quarter of the page is scanned.
            for (int y = 0; y < hoja.Height / 4; y++)
            {
                bool[] tercios = new bool[3];
                for (int x = 0; x < hoja.Width; x++)
                {
                    Color punto = hoja.GetPixel(x, y);
                    // A pixel counts as ink when its alpha is above 128 and its brightness below
                    // 0.5. x*3/Width maps it to a third: with a width of 850, x=283 gives 0 and
                    // x=284 gives 1.
                    tercios[x * 3 / hoja.Width] |= punto.A > 128 && punto.GetBrightness() < 0.5f;
                }
                // A band starts at an inked row that follows a blank one.
                if (tercios.Any(t => t) && !tinta)
                    renglones.Add(new bool[3]);
                tinta = tercios.Any(t => t);
                // Thirds are merged into the current band only on inked rows. A band always exists
                // by then, because the first inked row adds one.
                for (int i = 0; i < 3 && tinta; i++)
                    renglones[renglones.Count - 1][i] |= tercios[i];
            }
            return renglones;
        }

        [Fact]
        public void ReporteDeGrupos_ElegidosConLaBusqueda()
        {
            // A second group with the same modules, so the two chosen ones take more than a page.
            GrupoInfo turno = new GrupoInfo { Nombre = "Administradores de turno", NombreUsuarioCreo = "Administrador" };
            // The new group gets each module of "Administradores" with Visualizar set to 1. It is
            // reloaded by name to obtain the ClaveGrupo that cleanup needs.
            foreach (PrivilegiosInfo privilegio in new GrupoControl().Cargar(new GrupoInfo { Nombre = "Administradores", ConsultaNormal = 1, CargarPrivilegios = 1 }).Single().Privilegios)
                turno.Privilegios.Add(new PrivilegiosInfo { Modulo = privilegio.Modulo, Visualizar = 1 });
            new GrupoControl().Guardar(turno);
            turno = new GrupoControl().Cargar(new GrupoInfo { Nombre = turno.Nombre, ConsultaNormal = 1 }).Single();
            string ruta = Path.Combine(Path.GetTempPath(), "grupos_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                using (Dialogos dialogos = new Dialogos { Ruta = ruta, Buscar = "Administradores" })
                using (Filtros filtros = new Filtros("Grupos", true))
                {
                    filtros.Show();
                    Control<Button>(filtros, "BtnCargarGenerico").PerformClick();
                    DataGridView elegidos = Control<DataGridView>(filtros, "DgvGenerico");
                    // The search text matches both group names. Their names sit in column 1 and
                    // are sorted before comparing, so the grid's order does not matter.
                    Assert.Equal(new[] { "Administradores", "Administradores de turno" }, elegidos.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).OrderBy(n => n));

                    // Every row printed, on as many pages as the footer's "Página n de m" counts.
                    Pulsar(filtros, "TsbVerReporte");
                    Assert.True(dialogos.Paginas > 1);
                    // The private TotalPaginas field, read by reflection, must equal the number of
                    // pages actually rendered.
                    Assert.Equal(dialogos.Paginas, typeof(Filtros).GetField("TotalPaginas", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(filtros));

                    Pulsar(filtros, "TsbExportarExcel");
                    string texto = File.ReadAllText(ruta);
                    Assert.Contains("\"Nombre del grupo:\",\"Administradores\",", texto);
                    Assert.Contains("\"Nombre del grupo:\",\"Administradores de turno\",", texto);
                    Assert.Contains("\"Configuración General\",\"Si\"", texto);
                }
            }
            finally
            {
                // The extra group is deleted even when an assertion above fails.
                new GrupoControl().Borrar(new GrupoInfo { ClaveGrupo = turno.ClaveGrupo });
            }
        }
    }
}
