namespace PribeZa
{
    partial class Grupos
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.TsbEditar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbReporte = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblGrupos = new System.Windows.Forms.Label();
            this.DdlGrupos = new System.Windows.Forms.ComboBox();
            this.LblNombre = new System.Windows.Forms.Label();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.DgvPrivilegios = new System.Windows.Forms.DataGridView();
            this.Modulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Visualizar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Crear = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Modificar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Eliminar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VerReporte = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ExportarExcel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Cancelar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Timbrar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TsOperaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvPrivilegios)).BeginInit();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbNuevo,
            this.TsbEditar,
            this.TsbGuardar,
            this.TsbEliminar,
            this.TsbReporte,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(760, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbNuevo
            // 
            this.TsbNuevo.Name = "TsbNuevo";
            this.TsbNuevo.Text = "Nuevo";
            this.TsbNuevo.Click += new System.EventHandler(this.TsbNuevo_Click);
            // 
            // TsbEditar
            // 
            this.TsbEditar.Name = "TsbEditar";
            this.TsbEditar.Text = "Editar";
            this.TsbEditar.Click += new System.EventHandler(this.TsbEditar_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
            // 
            // TsbReporte
            // 
            this.TsbReporte.Name = "TsbReporte";
            this.TsbReporte.Text = "Reporte";
            this.TsbReporte.Click += new System.EventHandler(this.TsbReporte_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblGrupos
            // 
            this.LblGrupos.AutoSize = true;
            this.LblGrupos.Location = new System.Drawing.Point(12, 39);
            this.LblGrupos.Text = "Grupo:";
            this.LblGrupos.Name = "LblGrupos";
            this.LblGrupos.TabIndex = 1;
            // 
            // DdlGrupos
            // 
            this.DdlGrupos.Location = new System.Drawing.Point(180, 36);
            this.DdlGrupos.Size = new System.Drawing.Size(260, 20);
            this.DdlGrupos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlGrupos.SelectedIndexChanged += new System.EventHandler(this.DdlGrupos_SelectedIndexChanged);
            this.DdlGrupos.Name = "DdlGrupos";
            this.DdlGrupos.TabIndex = 2;
            // 
            // LblNombre
            // 
            this.LblNombre.AutoSize = true;
            this.LblNombre.Location = new System.Drawing.Point(12, 67);
            this.LblNombre.Text = "Nombre:";
            this.LblNombre.Name = "LblNombre";
            this.LblNombre.TabIndex = 3;
            // 
            // TxtNombre
            // 
            this.TxtNombre.Location = new System.Drawing.Point(180, 64);
            this.TxtNombre.Size = new System.Drawing.Size(260, 20);
            this.TxtNombre.MaxLength = 100;
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.TabIndex = 4;
            // 
            // DgvPrivilegios
            // 
            this.DgvPrivilegios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Modulo,
            this.Visualizar,
            this.Crear,
            this.Modificar,
            this.Eliminar,
            this.VerReporte,
            this.ExportarExcel,
            this.Cancelar,
            this.Timbrar});
            this.DgvPrivilegios.AllowUserToAddRows = false;
            this.DgvPrivilegios.AllowUserToDeleteRows = false;
            this.DgvPrivilegios.RowHeadersVisible = false;
            this.DgvPrivilegios.MultiSelect = false;
            this.DgvPrivilegios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvPrivilegios.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvPrivilegios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvPrivilegios.Location = new System.Drawing.Point(12, 96);
            this.DgvPrivilegios.Size = new System.Drawing.Size(736, 412);
            this.DgvPrivilegios.Name = "DgvPrivilegios";
            this.DgvPrivilegios.TabIndex = 5;
            // 
            // Modulo
            // 
            this.Modulo.HeaderText = "Módulo";
            this.Modulo.Name = "Modulo";
            this.Modulo.ReadOnly = true;
            // 
            // Visualizar
            // 
            this.Visualizar.HeaderText = "Visualizar";
            this.Visualizar.Name = "Visualizar";
            // 
            // Crear
            // 
            this.Crear.HeaderText = "Crear";
            this.Crear.Name = "Crear";
            // 
            // Modificar
            // 
            this.Modificar.HeaderText = "Modificar";
            this.Modificar.Name = "Modificar";
            // 
            // Eliminar
            // 
            this.Eliminar.HeaderText = "Eliminar";
            this.Eliminar.Name = "Eliminar";
            // 
            // VerReporte
            // 
            this.VerReporte.HeaderText = "Ver reporte";
            this.VerReporte.Name = "VerReporte";
            // 
            // ExportarExcel
            // 
            this.ExportarExcel.HeaderText = "Exportar a Excel";
            this.ExportarExcel.Name = "ExportarExcel";
            // 
            // Cancelar
            // 
            this.Cancelar.HeaderText = "Cancelar";
            this.Cancelar.Name = "Cancelar";
            // 
            // Timbrar
            // 
            this.Timbrar.HeaderText = "Timbrar";
            this.Timbrar.Name = "Timbrar";
            // 
            // Grupos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.DgvPrivilegios);
            this.Controls.Add(this.TxtNombre);
            this.Controls.Add(this.LblNombre);
            this.Controls.Add(this.DdlGrupos);
            this.Controls.Add(this.LblGrupos);
            this.Controls.Add(this.TsOperaciones);
            this.KeyPreview = true;
            this.Name = "Grupos";
            this.Text = "Grupos";
            this.Load += new System.EventHandler(this.Grupos_Load);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvPrivilegios)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbEditar;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbReporte;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblGrupos;
        private System.Windows.Forms.ComboBox DdlGrupos;
        private System.Windows.Forms.Label LblNombre;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.DataGridView DgvPrivilegios;
        private System.Windows.Forms.DataGridViewTextBoxColumn Modulo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Visualizar;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Crear;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Modificar;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Eliminar;
        private System.Windows.Forms.DataGridViewCheckBoxColumn VerReporte;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ExportarExcel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Cancelar;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Timbrar;
    }
}
