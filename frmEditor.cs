/*
 * Runs a rich-text editing window: a RichTextBox with toolbar commands for fonts, styles,
 * alignment, bullets, colour, clipboard, undo and field markers, plus opening and saving RTF or
 * plain-text files and printing them. The current path (m_strArchivo) and a saved flag
 * (m_blnGuardado) are shared by the open, new, save, save-as, text-changed and closing handlers.
 * Open, new and closing each offer to run the save handler before edits could be lost. Printing
 * copies the editor's RTF into the separate control m_rtbNuevo and pages through it with
 * FormatRange, carrying the next character index in m_intCaracter from one PrintPage call to the
 * next. Page margins pass through the application settings: the page setup dialog writes them and
 * each printed page reads them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace PribeZa
{
    public class frmEditor : Form
    {
        #region Variables
        /// <summary>
        /// Helper that shows the save prompts and the open-error message; a second instance,
        /// Funcion, serves the Load handler and the margin setup.
        /// </summary>
        FuncionesCronox m_objFunciones = new FuncionesCronox();
        /// <summary>
        /// Hidden copy of the document that printing and preview work from; CrearDocumento refills
        /// it, and its print margin fields come from the page setup dialog and the settings.
        /// </summary>
        private MicrosoftMSDN.RichTextBoxExt m_rtbNuevo = new MicrosoftMSDN.RichTextBoxExt();
        /// <summary>
        /// Path of the current file; empty means none yet, which makes the save handler ask for a
        /// name and makes BeginPrint use a default document name.
        /// </summary>
        private string m_strArchivo = string.Empty;
        /// <summary>
        /// True when no edit is pending; TextChanged clears it, and each completed open, save,
        /// save-as or new sets it again.
        /// </summary>
        private bool m_blnGuardado = true;
        /// <summary>
        /// Character index in m_rtbNuevo where the next printed page starts; BeginPrint resets it
        /// to 0 and each PrintPage advances it.
        /// </summary>
        private int m_intCaracter = 0;
        #endregion

        #region Constructor
        public frmEditor()
        {
            // Order matters: InitializeComponent creates tsbTamaño with the text "10", which
            // LlenarFuentes parses, and the print document whose margins InicializarMargenes sets
            // to zero.
            InitializeComponent();
            LlenarFuentes();
            InicializarMargenes();
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Cargar todas las fuentes predefinidas en la PC.
        /// </summary>
        private void LlenarFuentes()
        {
            // Only families that support the regular style are listed, because building a regular
            // Font from a family without it throws.
            foreach (System.Drawing.FontFamily FuenteFamilia in System.Drawing.FontFamily.Families)
            {
                if (FuenteFamilia.IsStyleAvailable(FontStyle.Regular))
                {
                    this.tsbFuente.Items.Add(FuenteFamilia.Name);
                }
            }
            // Starts the caret font as Arial at the size box's text, 10 from the designer;
            // float.Parse reads it with the current culture.
            this.rtbTexto.SelectionFont = new Font("Arial", 
                                                float.Parse(this.tsbTamaño.Text), 
                                                System.Drawing.FontStyle.Regular);
            
        }

        /// <summary>
        /// Crea y da formato al control que se mandará imprimir.
        /// </summary>
        private void CrearDocumento()
        {
            // With an empty editor nothing is rebuilt, so m_rtbNuevo keeps whatever it held from
            // the last print or preview.
            if (this.rtbTexto.TextLength > 0)
            {
                this.m_rtbNuevo.Clear();
                bool blnNegrita = false;
                string strFormato = string.Empty;
                CultureInfo ciCultura = Thread.CurrentThread.CurrentCulture;
                TextInfo tiTexto = ciCultura.TextInfo;
                StringBuilder sbFormatoRtf = new StringBuilder();
                // The header declares a font table with Arial as font 0; the editor's full RTF is
                // appended after it, and the combined string becomes the content of m_rtbNuevo.
                sbFormatoRtf.Append("{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang2058\\deflangfe2058" +
                                    "{\\fonttbl" +
                                    "{\\f0\\fnil\\fcharset0 Arial;}" +
                                    "}");
                if (blnNegrita)
                {
                    sbFormatoRtf = sbFormatoRtf.Remove(sbFormatoRtf.Length - 7, 7);
                    sbFormatoRtf.Append("}");
                }
                else
                {
                    sbFormatoRtf.Append(this.rtbTexto.Rtf);
                }
               
                // Assigning Rtf parses the whole string and replaces m_rtbNuevo's content;
                // PrintPage then measures progress against its TextLength.
                this.m_rtbNuevo.Rtf = sbFormatoRtf.ToString();
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Rutina realizada al cambiar el tipo de fuente
        /// </summary>
        private void tsbFuente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The style is taken from the selected text when it has a single font.
            if (this.rtbTexto.SelectionFont != null && !this.tsbTamaño.Text.Equals(""))
            {
                this.rtbTexto.SelectionFont = new Font(this.tsbFuente.Text, 
                                    float.Parse(this.tsbTamaño.Text),
                                    this.rtbTexto.SelectionFont.Style);

            }
            else if (!this.tsbTamaño.Text.Equals(""))
            {
                // When the selection mixes fonts, SelectionFont is null and the style falls back
                // to regular; neither branch runs while the size box is empty, since float.Parse
                // cannot read an empty string.
                this.rtbTexto.SelectionFont = new Font(this.tsbFuente.Text,
                                    float.Parse(this.tsbTamaño.Text),
                                    System.Drawing.FontStyle.Regular);
            }

        }

        /// <summary>
        /// Rutina al modificar el tamaño de fuente.
        /// </summary>
        private void tsbTamaño_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the selection's style when it has a single font, otherwise uses regular; the
            // size comes from the chosen item, e.g. "14" gives 14f.
            if (this.rtbTexto.SelectionFont != null)
            {
                this.rtbTexto.SelectionFont = new Font(this.tsbFuente.Text, 
                                    float.Parse(this.tsbTamaño.Text), 
                                    this.rtbTexto.SelectionFont.Style);
            }
            else
            {
                this.rtbTexto.SelectionFont = new Font(this.tsbFuente.Text,
                                    float.Parse(this.tsbTamaño.Text), 
                                    System.Drawing.FontStyle.Regular);
            }
        }
        
        /// <summary>
        /// Rutina al pulsar el botón de negritas, proporciona formato a la fuente.
        /// </summary>
        private void tsbNegrita_Click(object sender, EventArgs e)
        {
            // Acts only on a non-empty selection in one font; otherwise the click does nothing,
            // not even toggle the button.
            if (this.rtbTexto.SelectedText != String.Empty && this.rtbTexto.SelectionFont != null)
            {
                ToolStripButton tppnNegrita = (ToolStripButton)sender;
                // The check mark is flipped on its own rather than read from the new font;
                // rtbTexto_SelectionChanged sets it from the actual font when the selection next
                // changes.
                tppnNegrita.Checked = !tppnNegrita.Checked;

                FontStyle fsFormato = FontStyle.Regular;
                // Bold is flipped and the other two styles are carried over. Example: bold italic
                // text gives Regular here, then Italic is OR-ed in, so the result is italic only.
                if (!this.rtbTexto.SelectionFont.Bold)
                {
                    fsFormato = FontStyle.Bold;
                }
                else if(this.rtbTexto.SelectionFont.Bold)
                {
                    fsFormato = FontStyle.Regular;
                }

                if (this.rtbTexto.SelectionFont.Italic)
                {
                    fsFormato |= FontStyle.Italic;
                }
                if (this.rtbTexto.SelectionFont.Underline)
                {
                    fsFormato |= FontStyle.Underline;
                }
                // A new Font is built because a Font's style cannot be changed in place; name and
                // size are taken from the selection.
                this.rtbTexto.SelectionFont = new Font(this.rtbTexto.SelectionFont.Name,
                                                      this.rtbTexto.SelectionFont.Size, 
                                                      fsFormato);
            }

        }

        /// <summary>
        /// Da formato de itálica a la fuente seleccionada.
        /// </summary>
        private void tsbCursiva_Click(object sender, EventArgs e)
        {
            // Same pattern as the bold handler with italic as the flipped style; e.g. plain bold
            // text becomes Italic | Bold.
            if (this.rtbTexto.SelectedText != string.Empty && this.rtbTexto.SelectionFont != null)
            {
                ToolStripButton tppnCursiva = (ToolStripButton)sender;
                tppnCursiva.Checked = !tppnCursiva.Checked;

                FontStyle fsFormato = FontStyle.Regular;
                if (!this.rtbTexto.SelectionFont.Italic)
                {
                    fsFormato = FontStyle.Italic;
                }
                else if (this.rtbTexto.SelectionFont.Italic)
                {
                    fsFormato = FontStyle.Regular;
                }
                
                if (this.rtbTexto.SelectionFont.Bold)
                {
                    fsFormato |= FontStyle.Bold;
                }
                if (this.rtbTexto.SelectionFont.Underline)
                {
                    fsFormato |= FontStyle.Underline;
                }
                this.rtbTexto.SelectionFont = new Font(this.rtbTexto.SelectionFont.Name,
                                                      this.rtbTexto.SelectionFont.Size, 
                                                      fsFormato);
            }
        }
       
        /// <summary>
        /// Aplica o quita el formato de subrayado para la fuente 
        /// seleccionada.
        /// </summary>
        private void tsbSubrayado_Click(object sender, EventArgs e)
        {
            // Same pattern with underline flipped and bold and italic kept; e.g. underlined italic
            // text becomes italic only.
            if (this.rtbTexto.SelectedText != string.Empty && this.rtbTexto.SelectionFont != null)
            {
                ToolStripButton tppnSubrayado = (ToolStripButton)sender;
                tppnSubrayado.Checked = !tppnSubrayado.Checked;

                FontStyle fsFormato = FontStyle.Regular;
                if (!this.rtbTexto.SelectionFont.Underline)
                {
                    fsFormato = FontStyle.Underline;
                }
                else if(this.rtbTexto.SelectionFont.Underline)
                {
                    fsFormato = FontStyle.Regular;
                }
                if (this.rtbTexto.SelectionFont.Bold )
                {
                    fsFormato |= FontStyle.Bold;
                }
                if (this.rtbTexto.SelectionFont.Italic )
                {
                    fsFormato |= FontStyle.Italic;
            }
               
                this.rtbTexto.SelectionFont = new Font(this.rtbTexto.SelectionFont.Name,
                                                      this.rtbTexto.SelectionFont.Size,
                                                      fsFormato);
            }
        }

        /// <summary>
        /// Da formato de alineación a la derecha al párrafo seleccionado.
        /// </summary>
        private void tsbDerecha_Click(object sender, EventArgs e)
        {
            // Alignment applies to every paragraph the selection touches, or to the caret's
            // paragraph when nothing is selected.
            this.rtbTexto.SelectionAlignment = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Da formato de alineación al centro al párrafo seleccionado.
        /// </summary>
        private void tsbCentrado_Click(object sender, EventArgs e)
        {
            this.rtbTexto.SelectionAlignment = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Da formato de alineación a la izquierda al párrafo seleccionado.
        /// </summary>
        private void tsbIzquierda_Click(object sender, EventArgs e)
        {
            this.rtbTexto.SelectionAlignment = HorizontalAlignment.Left;
        }

        /// <summary>
        /// Aplica o quita el formato de viñeta al párrafo seleccionado.
        /// </summary>
        private void tsbViñeta_Click(object sender, EventArgs e)
        {
            // The sender is cast to ToolStripButton; the designer wires this handler only to
            // tsbViñeta.
            ToolStripButton tsbBoton = (ToolStripButton)sender;

            // The button's checked state, not the paragraph's current bullet state, decides
            // whether bullets are turned on or off.
            tsbBoton.Checked = !tsbBoton.Checked;

            this.rtbTexto.SelectionBullet = tsbBoton.Checked;
            // Sets the control-wide bullet indent to 30 pixels on every click.
            this.rtbTexto.BulletIndent = 30;
        }

        /// <summary>
        /// Cortar texto seleccionado.
        /// </summary>
        private void tsbCortar_Click(object sender, EventArgs e)
        {
            // Cut and copy run only when some text is selected.
            if (this.rtbTexto.SelectedText != string.Empty)
            {
                this.rtbTexto.Cut();
            }
        }


        /// <summary>
        /// Copiar texto seleccionado.
        /// </summary>
        private void tsbCopiar_Click(object sender, EventArgs e)
        {
            if (this.rtbTexto.SelectedText != string.Empty)
            {
                this.rtbTexto.Copy();
            }
        }

        /// <summary>
        /// Pegar texto almacenado en el portapapeles.
        /// </summary>
        private void tsbPegar_Click(object sender, EventArgs e)
        {
            // Pastes only when the clipboard offers data in the text format.
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                this.rtbTexto.Paste();
            }
        }

        /// <summary>
        /// Abrir archivo de texto que contiene información de la oferta.
        /// </summary>
        private void tsbAbrir_Click(object sender, EventArgs e)
        {
            try
            {
                // The open dialog starts in the program's startup folder on every use.
                this.odbCargar.InitialDirectory = Application.StartupPath;
                // Unsaved edits prompt first; answering Yes runs the save handler, which may
                // itself ask for a file name, and the open dialog follows whatever the answer.
                if (!this.m_blnGuardado)
                {
                    if (m_objFunciones.MensajeCronox("¿Desea guardar los cambios realizados?",
                        MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                    {
                        // tsbGuardar_Click ignores its arguments, so null is passed for both.
                        this.tsbGuardar_Click(null, null);
                    }
                }
                if (this.odbCargar.ShowDialog() == DialogResult.OK)
                {
                    if (this.odbCargar.FileName.Length > 0)
                    {
                        // The extension decides the format: ".rtf" in any letter case loads as
                        // rich text, anything else as plain text, e.g. "Carta.TXT" loads as plain
                        // text.
                        if (Path.GetExtension(this.odbCargar.FileName).ToLower().Equals(".rtf"))
                        {
                            this.rtbTexto.LoadFile(this.odbCargar.FileName,
                            RichTextBoxStreamType.RichText);
                        }
                        else
                        {
                            this.rtbTexto.LoadFile(this.odbCargar.FileName,
                            RichTextBoxStreamType.PlainText);
                        }
                        this.m_strArchivo = this.odbCargar.FileName;
                        // The flag is reset after the load so the change notice raised while
                        // loading does not leave the document marked modified.
                        this.m_blnGuardado = true;
                        this.tsbGuardar.Enabled = false;
                    }
                }
                // Refreshed even when the dialog was cancelled, showing the current path without
                // the modified marker.
                this.tslbArvchivo.Text = this.m_strArchivo;
            }
            catch (System.Exception ex) when (ex is System.ArgumentException || ex is System.IO.IOException || ex is System.UnauthorizedAccessException)
            {
                // Only argument, I/O and access errors are caught and reported with the chosen
                // file name; other exceptions propagate.
                m_objFunciones.MensajeCronox("No fue posible abrir el archivo" + 
                                             odbCargar.FileName + ".", 
                                             MensajeTipoCronox.Alerta);
            }   
        }

        /// <summary>
        /// Rutina al presionar le botón de guardar.
        /// </summary>
        private void tsbGuardar_Click(object sender, EventArgs e)
        {

            // With no path yet this acts as save-as; a cancelled dialog leaves the path and the
            // flag unchanged.
            if (this.m_strArchivo == string.Empty)
            {
                if (this.sfdbGuardar.ShowDialog() == DialogResult.OK)
                {
                    if (this.sfdbGuardar.FileName.Length > 0)
                    {
                        if (Path.GetExtension(this.sfdbGuardar.FileName).ToLower().Equals(".rtf"))
                        {
                            // SaveFile with only a path writes rich text.
                            this.rtbTexto.SaveFile(this.sfdbGuardar.FileName);
                        }
                        else
                        {
                            this.rtbTexto.SaveFile(this.sfdbGuardar.FileName, 
                                RichTextBoxStreamType.PlainText);
                        }
                        this.m_strArchivo = sfdbGuardar.FileName;
                        this.m_blnGuardado = true;
                        this.tsbGuardar.Enabled = false;
                    }
                }
            }
            else
            {
                // With a known path, writing happens only when edits are pending; the format again
                // follows the extension, so a .txt file keeps only the plain text.
                if (!this.m_blnGuardado)
                {
                    if (Path.GetExtension(this.m_strArchivo).ToLower().Equals(".rtf"))
                    {
                        this.rtbTexto.SaveFile(this.m_strArchivo);
                    }
                    else
                    {
                        this.rtbTexto.SaveFile(this.m_strArchivo,
                            RichTextBoxStreamType.PlainText);
                    }
                    this.m_blnGuardado = true;
                    this.tsbGuardar.Enabled = false;
                }
            }
            // Refreshes the label without the modified marker after the save.
            this.tslbArvchivo.Text = this.m_strArchivo;
        }

        /// <summary>
        /// Regresa la acción anterior.
        /// </summary>
        private void tsbDeshacer_Click(object sender, EventArgs e)
        {
            // Undo and Redo use the RichTextBox's own edit history.
            this.rtbTexto.Undo();
        }

        /// <summary>
        /// Rehace la acción deshecha.
        /// </summary>
        private void tsbRehacer_Click(object sender, EventArgs e)
        {
            this.rtbTexto.Redo();
        }

        /// <summary>
        /// Cambiar de color la fuente.
        /// </summary>
        private void tsbColor_Click(object sender, EventArgs e)
        {
            // The colour applies to the selected text, or to text typed next at the caret.
            if (this.cldgColor.ShowDialog(this) == DialogResult.OK)
            {
                this.rtbTexto.SelectionColor = this.cldgColor.Color;
            }
        }
        
        /// <summary>
        /// Muestra la imagen de como se verá el documento impreso.
        /// </summary>
        private void tsbVistaPrevia_Click(object sender, EventArgs e)
        {
            bool blnMiembros = true;
            if (blnMiembros)
            {
                // m_rtbNuevo is rebuilt first so the preview shows the current text; VistaPrevia
                // receives the print document, whose events page through m_rtbNuevo, and MdiParent
                // cast to Principal.
                this.CrearDocumento();
                VistaPrevia vpPrevia = new VistaPrevia(this.pntdDocumento, (Principal)this.MdiParent);

                vpPrevia.ShowDialog();
            }
            else
            {
                m_objFunciones.MensajeCronox("Debe de agregar miembros antes de imprir.",
                    MensajeTipoCronox.Información);
            }
           
        }

        /// <summary>
        /// Visualizar cuadro de impresión y mandar imprimir.
        /// </summary>
        private void tsbImprimir_Click(object sender, EventArgs e)
        {
            bool blnMiembros = true;
            if (blnMiembros)
            {
                // The print dialog is bound to pntdDocumento in the designer; CrearDocumento runs
                // only after OK, then Print raises BeginPrint, PrintPage for each page and
                // EndPrint.
                if (this.ptdbImprimir.ShowDialog() == DialogResult.OK)
                {
                    this.CrearDocumento();
                    this.pntdDocumento.Print();
                }
            }
            else
            {
                m_objFunciones.MensajeCronox("Debe de agregar miembros antes de imprir.",
                    MensajeTipoCronox.Información);
            }
        }

        /// <summary>
        /// Inserta en el texto el campo seleccionado.
        /// </summary>
        private void tscCampos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds a standalone RTF fragment that holds one field marker in the current font,
            // size and colour.
            StringBuilder sbCodigo = new StringBuilder();
            // A mixed-font selection gives a null SelectionFont, so the control's own font is used
            // instead.
            Font fntCampo = this.rtbTexto.SelectionFont ?? this.rtbTexto.Font;
            sbCodigo.Append("{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang2058\\deflangfe2058" +
                                "{" +
                                "\\fonttbl" +
                                "{\\f0\\froman\\fprq2\\fcharset0 " + fntCampo.Name + ";}" +
                                "}\n");
            // The colour table's first entry is left empty; \cf1 later selects this second entry,
            // the selection's colour, e.g. \red255\green0\blue0 for pure red.
            sbCodigo.Append("{\\colortbl ;\\red" + this.rtbTexto.SelectionColor.R.ToString());
            sbCodigo.Append("\\green" + this.rtbTexto.SelectionColor.G.ToString());
            sbCodigo.Append("\\blue" + this.rtbTexto.SelectionColor.B.ToString() + ";}\n");
            // \fs is in half points: size 12 gives 24, and 9.75 gives 19.5, which Math.Round
            // rounds half to even, giving 20. Field-name characters above 127 become \' plus a
            // two-digit hex code, e.g. "Año" becomes "A\'f1o".
            sbCodigo.Append("{\\*\\generator Msftedit 5.41.15.1507;}" +
                                "\\viewkind4\\uc1\\pard\\nowidctlpar\\cf1\\f0\\fs" +
                                ((int)Math.Round(fntCampo.Size * 2)).ToString() + " " +
                                "<\\'a1" + string.Concat(Array.ConvertAll(this.tscCampos.Text.ToCharArray(), c => c > 127 ? "\\'" + ((int)c).ToString("x2") : c.ToString())) + "!> }");
            // SelectedRtf replaces the current selection, or inserts at the caret, with this
            // fragment. The field name appears between the markers "<¡" and "!>" (the "¡" and every
            // character above 127 written as its code page 1252 escape, which every RTF reader takes).
            this.rtbTexto.SelectedRtf = sbCodigo.ToString();
        }

        /// <summary>
        /// Guardar el archivo como.
        /// </summary>
        private void tsbGuardarComo_Click(object sender, EventArgs e)
        {
            // Always asks for a name; the same extension rule picks the format, and on success the
            // new path replaces the old one and the document counts as saved.
            if (this.sfdbGuardar.ShowDialog() == DialogResult.OK)
            {
                if (this.sfdbGuardar.FileName.Length > 0)
                {
                    if (Path.GetExtension(this.sfdbGuardar.FileName).ToLower().Equals(".rtf"))
                    {
                        this.rtbTexto.SaveFile(this.sfdbGuardar.FileName);
                    }
                    else
                    {
                        this.rtbTexto.SaveFile(this.sfdbGuardar.FileName,
                        RichTextBoxStreamType.PlainText);
                    }
                    this.m_strArchivo = sfdbGuardar.FileName;
                    this.m_blnGuardado = true;
                    this.tsbGuardar.Enabled = false;

                    this.tslbArvchivo.Text = this.m_strArchivo;
                }
            }
        }

        /// <summary>
        /// Limpiar el editor para crear un nuevo documento
        /// </summary>
        private void tsbNuevo_Click(object sender, EventArgs e)
        {
            // Offers to save pending edits, then clears the editor whatever the answer.
            if (!this.m_blnGuardado)
            {
                if (m_objFunciones.MensajeCronox("¿Desea guardar los cambios realizados?",
                    MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    this.tsbGuardar_Click(null, null);
                }
            }
            // Clearing happens before the flags are reset, so the change notice from Clear does
            // not leave the new document marked modified.
            this.rtbTexto.Clear();
            this.m_strArchivo = string.Empty;
            this.m_blnGuardado = true;
            this.tsbGuardar.Enabled = false;
            this.tslbArvchivo.Text = string.Empty;
        }

        /// <summary>
        /// Configurar página.
        /// </summary>
        private void tsbAjustePagina_Click(object sender, EventArgs e)
        {
            // The dialog edits pntdDocumento's page settings, to which the designer binds it.
            if (this.psdgAjsutePagina.ShowDialog() == DialogResult.OK)
            {
                // Margins are in hundredths of an inch, as PageSettings reports them; they go to
                // m_rtbNuevo and to the settings, while the landscape choice goes only to
                // m_rtbNuevo.
                this.m_rtbNuevo.printMarginTop = this.psdgAjsutePagina.PageSettings.Margins.Top;
                this.m_rtbNuevo.printMarginLeft = this.psdgAjsutePagina.PageSettings.Margins.Left;
                this.m_rtbNuevo.printMarginRight = this.psdgAjsutePagina.PageSettings.Margins.Right;
                this.m_rtbNuevo.printMarginBottom = this.psdgAjsutePagina.PageSettings.Margins.Bottom;
                this.m_rtbNuevo.printLandScape = this.psdgAjsutePagina.PageSettings.Landscape;
                Properties.Settings.Default.MargenT = this.psdgAjsutePagina.PageSettings.Margins.Top;
                Properties.Settings.Default.MargenL = this.psdgAjsutePagina.PageSettings.Margins.Left;
                Properties.Settings.Default.MargenR = this.psdgAjsutePagina.PageSettings.Margins.Right;
                Properties.Settings.Default.MargenB = this.psdgAjsutePagina.PageSettings.Margins.Bottom;
                // Save writes the margins to the settings store, but each new editor starts from
                // the zeros InicializarMargenes puts in memory, so printing uses zero margins
                // until this dialog is accepted.
                Properties.Settings.Default.Save();

            }
        }

        /// <summary>
        /// Evento al iniciar la impresión del documento.
        /// </summary>
        private void pntdDocumento_BeginPrint(object sender, PrintEventArgs e)
        {
            if (this.m_strArchivo != string.Empty)
            {
                // DocumentName is the name the print job shows; an unsaved document gets a fixed
                // default.
                this.pntdDocumento.DocumentName = this.m_strArchivo;
            }
            else
            {
                this.pntdDocumento.DocumentName = "Sin Título.rft";
            }
            // Reset so each print or preview run starts from character 0; every run goes through
            // BeginPrint, then PrintPage, then EndPrint.
            this.m_intCaracter = 0;
        }
        
        /// <summary>
        /// Evento que mandará a imprimir la página actual.
        /// </summary>
        private void pntdDocumento_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Margins are reloaded from the settings on every page, overriding the values copied
            // in by the page setup handler.
            this.m_rtbNuevo.printMarginTop = Properties.Settings.Default.MargenT;
            this.m_rtbNuevo.printMarginBottom = Properties.Settings.Default.MargenB;
            this.m_rtbNuevo.printMarginLeft = Properties.Settings.Default.MargenL;
            this.m_rtbNuevo.printMarginRight = Properties.Settings.Default.MargenR;

            // FormatRange lays out text from m_intCaracter to the end onto this page, and its
            // return value is stored as the start of the next page. Example: with 5000 characters,
            // a first page ending at 2300 gives 2300 < 5000, so another page follows; a call
            // returning 5000 ends the job.
            this.m_intCaracter = this.m_rtbNuevo.FormatRange(false, e, m_intCaracter,
                                                             this.m_rtbNuevo.TextLength);
            if (this.m_intCaracter < this.m_rtbNuevo.TextLength)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Evento al finalizar la impresión del documento.
        /// </summary>
        private void pntdDocumento_EndPrint(object sender, PrintEventArgs e)
        {
            // Called once after the last page, following the FormatRange calls made in PrintPage.
            this.m_rtbNuevo.FormatRangeDone();
        }

        /// <summary>
        /// Evento al cerrar el formulario.
        /// </summary>
        private void frmEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Offers to save pending edits; the close goes ahead whatever the answer or the save's
            // outcome, because e.Cancel is never set.
            if (!this.m_blnGuardado)
            {
                if (m_objFunciones.MensajeCronox("¿Desea guardar los cambios realizados?",
                    MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    this.tsbGuardar_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Evento al pintar el formulario.
        /// </summary>
        private void frmEditor_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Rutina ejecutada cada que se cambia el texto en el que paramos con el cursor.
        /// </summary>
        private void rtbTexto_SelectionChanged(object sender, EventArgs e)
        {

            // SelectionFont is null when the selection spans several fonts; then both boxes are
            // cleared and the style buttons are unchecked.
            if (this.rtbTexto.SelectionFont != null)
            {
                this.tsbFuente.Text = this.rtbTexto.SelectionFont.Name;
                // The size is written with the current culture, the same culture float.Parse later
                // uses to read it back, e.g. 9.75 round-trips as "9,75" under a comma-decimal
                // culture.
                this.tsbTamaño.Text = this.rtbTexto.SelectionFont.Size.ToString();

                if (this.rtbTexto.SelectionFont.Bold)
                {
                    this.tsbNegrita.Checked = true;
                }
                else
                {
                    this.tsbNegrita.Checked = false;
                }

                if (this.rtbTexto.SelectionFont.Italic)
                {
                    this.tsbCursiva.Checked = true;
                }
                else
                {
                    this.tsbCursiva.Checked = false;
                }

                if (this.rtbTexto.SelectionFont.Underline)
                {
                    this.tsbSubrayado.Checked = true;
                }
                else
                {
                    this.tsbSubrayado.Checked = false;
                }
            }
            else
            {
                this.tsbFuente.Text = string.Empty;
                this.tsbTamaño.Text = string.Empty;
                this.tsbNegrita.Checked = false;
                this.tsbCursiva.Checked = false;
                this.tsbSubrayado.Checked = false;
            }
        }

        /// <summary>
        /// Evento al realizar algún cambio.
        /// </summary>
        private void rtbTexto_TextChanged(object sender, EventArgs e)
        {
            // Each text change marks the document modified, enables Save and appends an asterisk
            // to the path shown.
            this.m_blnGuardado = false;
            this.tsbGuardar.Enabled = true;
            this.tslbArvchivo.Text = this.m_strArchivo + "*";
        }
        
        /// <summary>
        /// Aplica las restricciones del formulario al cargarlo.
        /// </summary>
        private void frmEditor_Load(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor shows while Restricciones runs; finally restores the default
                // even if it throws.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.Funcion.Restricciones(this, this.Name);
            }
            catch (Exception Error)
            {
                // Errors are shown with their stack trace and message instead of being rethrown,
                // so the form still opens.
                this.Funcion.MensajeCronox(Error.StackTrace, Error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so Funcion already exists when the
        /// constructor calls InicializarMargenes, although it is declared here.
        /// </summary>
        private FuncionesCronox Funcion = new FuncionesCronox();

        /// <summary>
        /// Inicializar valores de márgenes.
        /// </summary>
        private void InicializarMargenes()
        {

            try
            {
                // The margin settings are set to zero in memory only; Save is not called here.
                Properties.Settings.Default.MargenT = 0;
                Properties.Settings.Default.MargenB = 0;
                Properties.Settings.Default.MargenL = 0;
                Properties.Settings.Default.MargenR = 0;

                // The print document's default margins are set to zero as well.
                this.pntdDocumento.DefaultPageSettings.Margins.Bottom = 0;
                this.pntdDocumento.DefaultPageSettings.Margins.Top = 0;
                this.pntdDocumento.DefaultPageSettings.Margins.Left = 0;
                this.pntdDocumento.DefaultPageSettings.Margins.Right = 0;
            }
            catch (Exception Error)
            {
                this.Funcion.MensajeCronox(Error.StackTrace, Error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // Returns the cursor to the default; this method does not change it beforehand.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }    

        #endregion

        #region Diseñador
        /// <summary>
        /// Designer container for components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tlsBarra;
        private System.Windows.Forms.ToolStripButton tsbNuevo;
        private System.Windows.Forms.ToolStripButton tsbAbrir;
        private System.Windows.Forms.ToolStripButton tsbGuardar;
        private System.Windows.Forms.ToolStripButton tsbVistaPrevia;
        private System.Windows.Forms.ToolStripButton tsbImprimir;
        private System.Windows.Forms.ToolStripSeparator toolStripButton5;
        private System.Windows.Forms.ToolStripButton tsbCortar;
        private System.Windows.Forms.ToolStripButton tsbCopiar;
        private System.Windows.Forms.ToolStripButton tsbPegar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbNegrita;
        private System.Windows.Forms.ToolStripButton tsbCursiva;
        private System.Windows.Forms.ToolStripButton tsbSubrayado;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox tsbFuente;
        private System.Windows.Forms.ToolStripComboBox tsbTamaño;
        private System.Windows.Forms.ToolStripButton tsbDerecha;
        private System.Windows.Forms.ToolStripButton tsbCentrado;
        private System.Windows.Forms.ToolStripButton tsbIzquierda;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbViñeta;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.OpenFileDialog odbCargar;
        private System.Windows.Forms.SaveFileDialog sfdbGuardar;
        private System.Windows.Forms.ToolStripButton tsbColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbDeshacer;
        private System.Windows.Forms.ToolStripButton tsbRehacer;
        private System.Windows.Forms.ColorDialog cldgColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Drawing.Printing.PrintDocument pntdDocumento;
        private System.Windows.Forms.PrintDialog ptdbImprimir;
        private System.Windows.Forms.PrintPreviewDialog ppvwDocumento;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsbAjustePagina;
        private System.Windows.Forms.PageSetupDialog psdgAjsutePagina;
        private System.Windows.Forms.ToolStripButton tsbGuardarComo;
        private System.Windows.Forms.StatusStrip stsEstado;
        private System.Windows.Forms.ToolStripStatusLabel tslbArvchivo;
        private System.Windows.Forms.ToolStripStatusLabel tslbEtiqueta;
        private System.Windows.Forms.ToolStrip tlsBarra2;
        private System.Windows.Forms.ToolStripLabel tslCampos;
        private System.Windows.Forms.ToolStripComboBox tscCampos;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.RichTextBox rtbTexto;

        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; the base class handles
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a status strip docked at the top showing the active file, a main
        /// toolbar, a second toolbar with the field list, and the RichTextBox filling the rest,
        /// with every handler above wired to its control. The size box starts at "10" and the font
        /// box at "Arial", the values LlenarFuentes relies on. The print, preview and page setup
        /// dialogs all share pntdDocumento, whose BeginPrint, PrintPage and EndPrint events drive
        /// the paging. rtbTexto is added to Controls first, so the strips added after it are docked
        /// first and the fill takes the space that remains.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditor));
            this.tlsBarra = new System.Windows.Forms.ToolStrip();
            this.tsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.tsbAbrir = new System.Windows.Forms.ToolStripButton();
            this.tsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.tsbGuardarComo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAjustePagina = new System.Windows.Forms.ToolStripButton();
            this.tsbVistaPrevia = new System.Windows.Forms.ToolStripButton();
            this.tsbImprimir = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCortar = new System.Windows.Forms.ToolStripButton();
            this.tsbCopiar = new System.Windows.Forms.ToolStripButton();
            this.tsbPegar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDeshacer = new System.Windows.Forms.ToolStripButton();
            this.tsbRehacer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNegrita = new System.Windows.Forms.ToolStripButton();
            this.tsbCursiva = new System.Windows.Forms.ToolStripButton();
            this.tsbSubrayado = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbIzquierda = new System.Windows.Forms.ToolStripButton();
            this.tsbCentrado = new System.Windows.Forms.ToolStripButton();
            this.tsbDerecha = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbViñeta = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFuente = new System.Windows.Forms.ToolStripComboBox();
            this.tsbTamaño = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.odbCargar = new System.Windows.Forms.OpenFileDialog();
            this.sfdbGuardar = new System.Windows.Forms.SaveFileDialog();
            this.cldgColor = new System.Windows.Forms.ColorDialog();
            this.pntdDocumento = new System.Drawing.Printing.PrintDocument();
            this.ptdbImprimir = new System.Windows.Forms.PrintDialog();
            this.ppvwDocumento = new System.Windows.Forms.PrintPreviewDialog();
            this.psdgAjsutePagina = new System.Windows.Forms.PageSetupDialog();
            this.stsEstado = new System.Windows.Forms.StatusStrip();
            this.tslbEtiqueta = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbArvchivo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsBarra2 = new System.Windows.Forms.ToolStrip();
            this.tslCampos = new System.Windows.Forms.ToolStripLabel();
            this.tscCampos = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.rtbTexto = new System.Windows.Forms.RichTextBox();
            this.tlsBarra.SuspendLayout();
            this.stsEstado.SuspendLayout();
            this.tlsBarra2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlsBarra
            // 
            this.tlsBarra.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlsBarra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNuevo,
            this.tsbAbrir,
            this.tsbGuardar,
            this.tsbGuardarComo,
            this.toolStripSeparator8,
            this.tsbAjustePagina,
            this.tsbVistaPrevia,
            this.tsbImprimir,
            this.toolStripButton5,
            this.tsbCortar,
            this.tsbCopiar,
            this.tsbPegar,
            this.toolStripSeparator5,
            this.tsbDeshacer,
            this.tsbRehacer,
            this.toolStripSeparator1,
            this.tsbNegrita,
            this.tsbCursiva,
            this.tsbSubrayado,
            this.toolStripSeparator2,
            this.tsbIzquierda,
            this.tsbCentrado,
            this.tsbDerecha,
            this.toolStripSeparator4,
            this.tsbViñeta,
            this.toolStripSeparator3,
            this.tsbColor,
            this.toolStripSeparator6,
            this.tsbFuente,
            this.tsbTamaño,
            this.toolStripSeparator11});
            this.tlsBarra.Location = new System.Drawing.Point(0, 22);
            this.tlsBarra.Name = "tlsBarra";
            this.tlsBarra.Size = new System.Drawing.Size(1070, 25);
            this.tlsBarra.TabIndex = 0;
            // 
            // tsbNuevo
            // 
            this.tsbNuevo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNuevo.Image = ((System.Drawing.Image)(resources.GetObject("tsbNuevo.Image")));
            this.tsbNuevo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNuevo.Name = "tsbNuevo";
            this.tsbNuevo.Size = new System.Drawing.Size(23, 22);
            this.tsbNuevo.Text = "Nuevo";
            this.tsbNuevo.Click += new System.EventHandler(this.tsbNuevo_Click);
            // 
            // tsbAbrir
            // 
            this.tsbAbrir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAbrir.Image = ((System.Drawing.Image)(resources.GetObject("tsbAbrir.Image")));
            this.tsbAbrir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAbrir.Name = "tsbAbrir";
            this.tsbAbrir.Size = new System.Drawing.Size(23, 22);
            this.tsbAbrir.Text = "Abrir";
            this.tsbAbrir.Click += new System.EventHandler(this.tsbAbrir_Click);
            // 
            // tsbGuardar
            // 
            this.tsbGuardar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGuardar.Image = ((System.Drawing.Image)(resources.GetObject("tsbGuardar.Image")));
            this.tsbGuardar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGuardar.Name = "tsbGuardar";
            this.tsbGuardar.Size = new System.Drawing.Size(23, 22);
            this.tsbGuardar.Text = "Guardar";
            this.tsbGuardar.Click += new System.EventHandler(this.tsbGuardar_Click);
            // 
            // tsbGuardarComo
            // 
            this.tsbGuardarComo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGuardarComo.Image = ((System.Drawing.Image)(resources.GetObject("tsbGuardarComo.Image")));
            this.tsbGuardarComo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGuardarComo.Name = "tsbGuardarComo";
            this.tsbGuardarComo.Size = new System.Drawing.Size(23, 22);
            this.tsbGuardarComo.Text = "Guardar Como";
            this.tsbGuardarComo.Click += new System.EventHandler(this.tsbGuardarComo_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAjustePagina
            // 
            this.tsbAjustePagina.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAjustePagina.Image = ((System.Drawing.Image)(resources.GetObject("tsbAjustePagina.Image")));
            this.tsbAjustePagina.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAjustePagina.Name = "tsbAjustePagina";
            this.tsbAjustePagina.Size = new System.Drawing.Size(23, 22);
            this.tsbAjustePagina.Text = "Ajuste de Página";
            this.tsbAjustePagina.Click += new System.EventHandler(this.tsbAjustePagina_Click);
            // 
            // tsbVistaPrevia
            // 
            this.tsbVistaPrevia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVistaPrevia.Image = ((System.Drawing.Image)(resources.GetObject("tsbVistaPrevia.Image")));
            this.tsbVistaPrevia.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVistaPrevia.Name = "tsbVistaPrevia";
            this.tsbVistaPrevia.Size = new System.Drawing.Size(23, 22);
            this.tsbVistaPrevia.Text = "Vista Previa";
            this.tsbVistaPrevia.Click += new System.EventHandler(this.tsbVistaPrevia_Click);
            // 
            // tsbImprimir
            // 
            this.tsbImprimir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImprimir.Image = ((System.Drawing.Image)(resources.GetObject("tsbImprimir.Image")));
            this.tsbImprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImprimir.Name = "tsbImprimir";
            this.tsbImprimir.Size = new System.Drawing.Size(23, 22);
            this.tsbImprimir.Text = "Imprimir";
            this.tsbImprimir.Click += new System.EventHandler(this.tsbImprimir_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCortar
            // 
            this.tsbCortar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCortar.Image = ((System.Drawing.Image)(resources.GetObject("tsbCortar.Image")));
            this.tsbCortar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCortar.Name = "tsbCortar";
            this.tsbCortar.Size = new System.Drawing.Size(23, 22);
            this.tsbCortar.Text = "Cortar";
            this.tsbCortar.Click += new System.EventHandler(this.tsbCortar_Click);
            // 
            // tsbCopiar
            // 
            this.tsbCopiar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopiar.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopiar.Image")));
            this.tsbCopiar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopiar.Name = "tsbCopiar";
            this.tsbCopiar.Size = new System.Drawing.Size(23, 22);
            this.tsbCopiar.Text = "Copiar";
            this.tsbCopiar.Click += new System.EventHandler(this.tsbCopiar_Click);
            // 
            // tsbPegar
            // 
            this.tsbPegar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPegar.Image = ((System.Drawing.Image)(resources.GetObject("tsbPegar.Image")));
            this.tsbPegar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPegar.Name = "tsbPegar";
            this.tsbPegar.Size = new System.Drawing.Size(23, 22);
            this.tsbPegar.Text = "Pegar";
            this.tsbPegar.Click += new System.EventHandler(this.tsbPegar_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDeshacer
            // 
            this.tsbDeshacer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeshacer.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeshacer.Image")));
            this.tsbDeshacer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeshacer.Name = "tsbDeshacer";
            this.tsbDeshacer.Size = new System.Drawing.Size(23, 22);
            this.tsbDeshacer.Text = "Deshacer";
            this.tsbDeshacer.Click += new System.EventHandler(this.tsbDeshacer_Click);
            // 
            // tsbRehacer
            // 
            this.tsbRehacer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRehacer.Image = ((System.Drawing.Image)(resources.GetObject("tsbRehacer.Image")));
            this.tsbRehacer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRehacer.Name = "tsbRehacer";
            this.tsbRehacer.Size = new System.Drawing.Size(23, 22);
            this.tsbRehacer.Text = "Rehacer";
            this.tsbRehacer.Click += new System.EventHandler(this.tsbRehacer_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbNegrita
            // 
            this.tsbNegrita.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNegrita.Image = ((System.Drawing.Image)(resources.GetObject("tsbNegrita.Image")));
            this.tsbNegrita.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNegrita.Name = "tsbNegrita";
            this.tsbNegrita.Size = new System.Drawing.Size(23, 22);
            this.tsbNegrita.Text = "Negrita";
            this.tsbNegrita.Click += new System.EventHandler(this.tsbNegrita_Click);
            // 
            // tsbCursiva
            // 
            this.tsbCursiva.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCursiva.Image = ((System.Drawing.Image)(resources.GetObject("tsbCursiva.Image")));
            this.tsbCursiva.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCursiva.Name = "tsbCursiva";
            this.tsbCursiva.Size = new System.Drawing.Size(23, 22);
            this.tsbCursiva.Text = "Cursiva";
            this.tsbCursiva.Click += new System.EventHandler(this.tsbCursiva_Click);
            // 
            // tsbSubrayado
            // 
            this.tsbSubrayado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSubrayado.Image = ((System.Drawing.Image)(resources.GetObject("tsbSubrayado.Image")));
            this.tsbSubrayado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubrayado.Name = "tsbSubrayado";
            this.tsbSubrayado.Size = new System.Drawing.Size(23, 22);
            this.tsbSubrayado.Text = "Subrayado";
            this.tsbSubrayado.Click += new System.EventHandler(this.tsbSubrayado_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbIzquierda
            // 
            this.tsbIzquierda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIzquierda.Image = ((System.Drawing.Image)(resources.GetObject("tsbIzquierda.Image")));
            this.tsbIzquierda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIzquierda.Name = "tsbIzquierda";
            this.tsbIzquierda.Size = new System.Drawing.Size(23, 22);
            this.tsbIzquierda.Text = "Alineación a la Izquierda";
            this.tsbIzquierda.Click += new System.EventHandler(this.tsbIzquierda_Click);
            // 
            // tsbCentrado
            // 
            this.tsbCentrado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCentrado.Image = ((System.Drawing.Image)(resources.GetObject("tsbCentrado.Image")));
            this.tsbCentrado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCentrado.Name = "tsbCentrado";
            this.tsbCentrado.Size = new System.Drawing.Size(23, 22);
            this.tsbCentrado.Text = "Alineación al Centro";
            this.tsbCentrado.Click += new System.EventHandler(this.tsbCentrado_Click);
            // 
            // tsbDerecha
            // 
            this.tsbDerecha.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDerecha.Image = ((System.Drawing.Image)(resources.GetObject("tsbDerecha.Image")));
            this.tsbDerecha.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDerecha.Name = "tsbDerecha";
            this.tsbDerecha.Size = new System.Drawing.Size(23, 22);
            this.tsbDerecha.Text = "Alineación a la Derecha";
            this.tsbDerecha.Click += new System.EventHandler(this.tsbDerecha_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbViñeta
            // 
            this.tsbViñeta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbViñeta.Image = ((System.Drawing.Image)(resources.GetObject("tsbViñeta.Image")));
            this.tsbViñeta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViñeta.Name = "tsbViñeta";
            this.tsbViñeta.Size = new System.Drawing.Size(23, 22);
            this.tsbViñeta.Text = "Insertar Viñeta";
            this.tsbViñeta.Click += new System.EventHandler(this.tsbViñeta_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbColor
            // 
            this.tsbColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbColor.Image = ((System.Drawing.Image)(resources.GetObject("tsbColor.Image")));
            this.tsbColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbColor.Name = "tsbColor";
            this.tsbColor.Size = new System.Drawing.Size(23, 22);
            this.tsbColor.Text = "Color de Fuente";
            this.tsbColor.Click += new System.EventHandler(this.tsbColor_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbFuente
            // 
            this.tsbFuente.DropDownWidth = 150;
            this.tsbFuente.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbFuente.Name = "tsbFuente";
            this.tsbFuente.Size = new System.Drawing.Size(150, 25);
            this.tsbFuente.Text = "Arial";
            this.tsbFuente.ToolTipText = "Cambiar Tipo de Fuente";
            this.tsbFuente.SelectedIndexChanged += new System.EventHandler(this.tsbFuente_SelectedIndexChanged);
            // 
            // tsbTamaño
            // 
            this.tsbTamaño.AutoSize = false;
            this.tsbTamaño.DropDownWidth = 50;
            this.tsbTamaño.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbTamaño.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.tsbTamaño.Name = "tsbTamaño";
            this.tsbTamaño.Size = new System.Drawing.Size(50, 24);
            this.tsbTamaño.Text = "10";
            this.tsbTamaño.ToolTipText = "Cambiar Tamaño de Fuente";
            this.tsbTamaño.SelectedIndexChanged += new System.EventHandler(this.tsbTamaño_SelectedIndexChanged);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // odbCargar
            // 
            this.odbCargar.DefaultExt = "rtf";
            this.odbCargar.Filter = "RTF|*.rtf|Archivo de Texto Plano|*.txt";
            this.odbCargar.Title = "Abrir archivo...";
            // 
            // sfdbGuardar
            // 
            this.sfdbGuardar.Filter = "RTF|*.rtf|Archivo de Texto Plano|*.txt";
            this.sfdbGuardar.Title = "Guardar como...";
            // 
            // pntdDocumento
            // 
            this.pntdDocumento.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pntdDocumento_PrintPage);
            this.pntdDocumento.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.pntdDocumento_EndPrint);
            this.pntdDocumento.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pntdDocumento_BeginPrint);
            // 
            // ptdbImprimir
            // 
            this.ptdbImprimir.AllowPrintToFile = false;
            this.ptdbImprimir.AllowSelection = true;
            this.ptdbImprimir.AllowSomePages = true;
            this.ptdbImprimir.Document = this.pntdDocumento;
            this.ptdbImprimir.UseEXDialog = true;
            // 
            // ppvwDocumento
            // 
            this.ppvwDocumento.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ppvwDocumento.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ppvwDocumento.ClientSize = new System.Drawing.Size(400, 300);
            this.ppvwDocumento.Document = this.pntdDocumento;
            this.ppvwDocumento.Enabled = true;
            this.ppvwDocumento.Icon = ((System.Drawing.Icon)(resources.GetObject("ppvwDocumento.Icon")));
            this.ppvwDocumento.Name = "ppvwDocumento";
            this.ppvwDocumento.ShowIcon = false;
            this.ppvwDocumento.Visible = false;
            // 
            // psdgAjsutePagina
            // 
            this.psdgAjsutePagina.Document = this.pntdDocumento;
            // 
            // stsEstado
            // 
            this.stsEstado.Dock = System.Windows.Forms.DockStyle.Top;
            this.stsEstado.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslbEtiqueta,
            this.tslbArvchivo});
            this.stsEstado.Location = new System.Drawing.Point(0, 0);
            this.stsEstado.Name = "stsEstado";
            this.stsEstado.Size = new System.Drawing.Size(1070, 22);
            this.stsEstado.TabIndex = 3;
            // 
            // tslbEtiqueta
            // 
            this.tslbEtiqueta.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslbEtiqueta.Name = "tslbEtiqueta";
            this.tslbEtiqueta.Size = new System.Drawing.Size(91, 17);
            this.tslbEtiqueta.Text = "Archivo Activo:";
            // 
            // tslbArvchivo
            // 
            this.tslbArvchivo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslbArvchivo.Name = "tslbArvchivo";
            this.tslbArvchivo.Size = new System.Drawing.Size(0, 17);
            // 
            // tlsBarra2
            // 
            this.tlsBarra2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlsBarra2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslCampos,
            this.tscCampos,
            this.toolStripSeparator7});
            this.tlsBarra2.Location = new System.Drawing.Point(0, 47);
            this.tlsBarra2.Name = "tlsBarra2";
            this.tlsBarra2.Size = new System.Drawing.Size(1070, 25);
            this.tlsBarra2.TabIndex = 4;
            // 
            // tslCampos
            // 
            this.tslCampos.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslCampos.Name = "tslCampos";
            this.tslCampos.Size = new System.Drawing.Size(63, 22);
            this.tslCampos.Text = "Campos:";
            // 
            // tscCampos
            // 
            this.tscCampos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscCampos.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tscCampos.Items.AddRange(new object[] {
            "Ciudad",
            "Estado",
            "Hora 24",
            "Hora 12",
            "Dia",
            "Mes",
            "Año",
            "Empresa",
            "Nombre Empleado",
            "Puesto Empleado",
            "Jefe Inmediato",
            "Cargo Jefe Inmediato",
            "Cord Admtvo",
            "Cargo Cord Admtvo",
            "Dias Retardos",
            "Dias Faltas Retardos",
            "Dias Faltas",
            "FechaAntiguedad",
            "TotalAños",
            "TotalDias",
            "Dias",
            "Aguinaldo",
            "VacacionesProp",
            "PrimaVacacional",
            "IMSS",
            "ISPT",
            "TotalPagar",
            "UltimoDiaTrabajo",
            "CantidadLetra"});
            this.tscCampos.Name = "tscCampos";
            this.tscCampos.Size = new System.Drawing.Size(150, 25);
            this.tscCampos.SelectedIndexChanged += new System.EventHandler(this.tscCampos_SelectedIndexChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // rtbTexto
            // 
            this.rtbTexto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbTexto.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbTexto.Location = new System.Drawing.Point(0, 72);
            this.rtbTexto.Name = "rtbTexto";
            this.rtbTexto.Size = new System.Drawing.Size(1070, 473);
            this.rtbTexto.TabIndex = 5;
            this.rtbTexto.Text = "";
            this.rtbTexto.SelectionChanged += new System.EventHandler(this.rtbTexto_SelectionChanged);
            this.rtbTexto.TextChanged += new System.EventHandler(this.rtbTexto_TextChanged);
            // 
            // frmEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1070, 545);
            this.Controls.Add(this.rtbTexto);
            this.Controls.Add(this.tlsBarra2);
            this.Controls.Add(this.tlsBarra);
            this.Controls.Add(this.stsEstado);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmEditor";
            this.Load += new System.EventHandler(this.frmEditor_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmEditor_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditor_FormClosing);
            this.tlsBarra.ResumeLayout(false);
            this.tlsBarra.PerformLayout();
            this.stsEstado.ResumeLayout(false);
            this.stsEstado.PerformLayout();
            this.tlsBarra2.ResumeLayout(false);
            this.tlsBarra2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
