using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    public partial class FormularioNomina : Form
    {
        protected FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>The period of the payroll; each window places them.</summary>
        protected DateTimePicker dtpInicio = new DateTimePicker();
        protected DateTimePicker dtpFin = new DateTimePicker();
        /// <summary>What DiferenciaFechas leaves: the minutes and the days between two dates.</summary>
        protected int MinutosIntermedios;
        protected int DiasIntermedios;
        /// <summary>The tolerances of the schedule being checked.</summary>
        protected int MinutosRetardo;
        protected int MinutosFalta;
        /// <summary>The period's attendance, and its sick leave when a permit gives one.</summary>
        protected List<AsistenciaNuevoInfo> Asistencias = new List<AsistenciaNuevoInfo>();
        protected bool IncapacidadCapturada;
        protected DateTime InicioIncapacidad;
        protected DateTime FinIncapacidad;
        protected int TipoIncapacidad;
        protected CFDi FuncionCFDi = new CFDi();
    }

    /// <summary>The punches the payroll reads: the start and the end of the day's work (Funciones.TextoEvento's 0 and 5).</summary>
    public enum TipoEvento { RegistroEntrada = 0, RegistroSalida = 5 }

    /// <summary>The event a day's attendance starts with, as GenerarNomina reads it (0).</summary>
    public enum TipoEventoV { Asistencia = 0 }

    /// <summary>The sanction kinds the payroll looks for, as GenerarNomina reads them: 3 (absence), 4 (a rest day worked).</summary>
    public enum TipoSancionV { Todas = 3, Patron = 4 }
}
