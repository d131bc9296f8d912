/*
 * Shows each of the two message windows with a given text and checks that the label for its
 * message type is visible, carries that text and lies inside the window's client area.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PribeZa.Tests
{
    public class MensajesTests
    {
        static void MuestraElTexto(Form ventana, Label etiqueta, string texto)
        {
            ventana.Show();
            Application.DoEvents();
            Assert.True(etiqueta.Visible);
            Assert.Equal(texto, etiqueta.Text);
            // Maps the label through screen coordinates into the window's client coordinates, so a
            // label placed outside the visible area fails.
            Rectangle enVentana = ventana.RectangleToClient(etiqueta.RectangleToScreen(etiqueta.ClientRectangle));
            Assert.True(ventana.ClientRectangle.Contains(enVentana));
            ventana.Close();
        }

        [Fact]
        public void Mensajes_MuestranElPanelDeSuTipo()
        {
            // La distribución de las dos ventanas de mensajes vive en su .resx.
            MensajesNuevos nuevos = new MensajesNuevos(TipoVentanaMensajeCronox.Normal, MensajeTipoCronox.Alerta, "La conexión no fue exitosa.", "", Color.White);
            MuestraElTexto(nuevos, nuevos.lblAlerta, "La conexión no fue exitosa.");

            MensajesNotificacion notificacion = new MensajesNotificacion(TipoVentanaMensaje.Normal, MensajeTipo.Información, "Guardado.", "", Color.White);
            MuestraElTexto(notificacion, notificacion.lblExitoMensaje, "Guardado.");
        }
    }
}
