/*
 * A catalogue window shared by the earnings and deductions lists. The abstract Conceptos form
 * holds the grid and edit boxes, and Percepciones and Deducciones supply Cargar, Guardar and
 * Borrar through their controller classes. On load the form applies Restricciones and calls
 * Listar, which refills Lista and the grid in the same order. Picking a row copies its key and
 * texts into ClaveConcepto and the boxes, and Guardar or Eliminar act on that key and then list
 * again, which resets the form to a blank, unselected entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// The window of the earnings (Percepciones) and deductions (Deducciones) catalogues: each
    /// concept has its key, whose digits are its SAT type, and its name.
    /// </summary>
    public abstract partial class Conceptos : Form
    {
        protected FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Key of the chosen concept; 0 means none is chosen, which Eliminar refuses and which
        /// TsbNuevo_Click and each Listar restore.
        /// </summary>
        private int ClaveConcepto;
        /// <summary>
        /// Holds the rows exactly as they were added to the grid, so a grid row index is also an
        /// index into this list.
        /// </summary>
        private List<string[]> Lista = new List<string[]>();

        protected Conceptos(string nombre)
        {
            InitializeComponent();
            // Name and title both take nombre, and Name is what Load later passes to
            // Restricciones.
            Name = Text = nombre;
            Funcion.CambiarColores(this);
        }

        /// <summary>The concepts, each as its key, internal key, name and SAT type.</summary>
        protected abstract List<string[]> Cargar();
        /// <summary>
        /// Receives ClaveConcepto, which is 0 when nothing is chosen, and the trimmed key and name.
        /// </summary>
        protected abstract void Guardar(int clave, string claveInterna, string concepto);
        protected abstract void Borrar(int clave);

        private void Conceptos_Load(object sender, EventArgs e)
        {
            Funcion.Restricciones(this, Name);
            Listar();
        }

        private void Listar()
        {
            try
            {
                // Cargar runs first: if it throws, the old Lista and rows stay and only the
                // message is shown.
                Lista = Cargar();
                DgvConceptos.Rows.Clear();
                // Adding rows can select one and fill the boxes through SelectionChanged; the call
                // below clears the selection, the boxes and the key again.
                foreach (string[] Concepto in Lista)
                    DgvConceptos.Rows.Add(Concepto);
                TsbNuevo_Click(null, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void DgvConceptos_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the grid or the selection also raises this event, so anything but exactly
            // one selected row is ignored.
            if (DgvConceptos.SelectedRows.Count != 1)
                return;
            string[] Concepto = Lista[DgvConceptos.SelectedRows[0].Index];
            // Column 0 is the hidden numeric key; Cargar builds it from a short, so it parses
            // back.
            ClaveConcepto = int.Parse(Concepto[0]);
            TxtClaveInterna.Text = Concepto[1];
            TxtConcepto.Text = Concepto[2];
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            ClaveConcepto = 0;
            DgvConceptos.ClearSelection();
            TxtClaveInterna.Text = TxtConcepto.Text = string.Empty;
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            // Trim makes a box holding only spaces count as empty.
            if (TxtClaveInterna.Text.Trim() == string.Empty || TxtConcepto.Text.Trim() == string.Empty)
            {
                Funcion.MensajeCronox("Por favor ingrese la clave y el concepto", MensajeTipoCronox.Alerta);
                return;
            }
            try
            {
                Guardar(ClaveConcepto, TxtClaveInterna.Text.Trim(), TxtConcepto.Text.Trim());
                Funcion.MensajeCronox("Se ha guardado con éxito el concepto.", MensajeTipoCronox.Información);
                // Listing again ends with TsbNuevo_Click, so after a save the form is back to a
                // blank, unselected concept.
                Listar();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            if (ClaveConcepto == 0)
            {
                Funcion.MensajeCronox("Debes seleccionar el concepto", MensajeTipoCronox.Alerta);
                return;
            }
            // Only an explicit Yes deletes; any other answer leaves the concept in place.
            if (Funcion.MensajeCronox("¿Desea eliminar el concepto?", MensajeTipoCronox.Pregunta) != DialogResult.Yes)
                return;
            Borrar(ClaveConcepto);
            Listar();
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>Percepciones: the earnings catalogue (PercepcionControl).</summary>
    public class Percepciones : Conceptos
    {
        public Percepciones() : base("Percepciones") { }

        protected override List<string[]> Cargar()
        {
            // Each array follows the grid's columns: Clave, ClaveInterna, Concepto, TipoActual.
            // For example, ClavePercepcion 12 becomes "12" in the hidden first column.
            return new PercepcionControl().Cargar(new PercepcionInfo()).ConvertAll(P => new[] { P.ClavePercepcion.ToString(), P.ClaveInterna, P.Concepto, P.TipoActual });
        }

        protected override void Guardar(int clave, string claveInterna, string concepto)
        {
            // The cast back to short loses nothing, because ClaveConcepto either came from a short
            // key or is 0.
            new PercepcionControl().Guardar(new PercepcionInfo { ClavePercepcion = (short)clave, ClaveInterna = claveInterna, Concepto = concepto });
        }

        protected override void Borrar(int clave)
        {
            // Only the key is set; the other fields stay at their defaults.
            new PercepcionControl().Borrar(new PercepcionInfo { ClavePercepcion = (short)clave });
        }
    }

    /// <summary>Deducciones: the deductions catalogue (DeduccionControl).</summary>
    public class Deducciones : Conceptos
    {
        public Deducciones() : base("Deducciones") { }

        protected override List<string[]> Cargar()
        {
            // Same column order as Percepciones, built from ClaveDeduccion.
            return new DeduccionControl().Cargar(new DeduccionInfo()).ConvertAll(D => new[] { D.ClaveDeduccion.ToString(), D.ClaveInterna, D.Concepto, D.TipoActual });
        }

        protected override void Guardar(int clave, string claveInterna, string concepto)
        {
            new DeduccionControl().Guardar(new DeduccionInfo { ClaveDeduccion = (short)clave, ClaveInterna = claveInterna, Concepto = concepto });
        }

        protected override void Borrar(int clave)
        {
            new DeduccionControl().Borrar(new DeduccionInfo { ClaveDeduccion = (short)clave });
        }
    }
}
