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

        /// <summary>
        /// The concepts of a calculation, as a template's employee holds them: the employee's pay
        /// (or the SAT's wages, 001), vacations, the Sunday and vacation premiums, the bonuses,
        /// the employment subsidy, the overtime, the sick leave, the income tax (deduction 2) and
        /// the social security (1).
        /// </summary>
        protected EmpleadosPlantillaInfo Conceptos(NominaCalculoInfo calculo, int claveEmpleado, int clavePercepcion, string claveInterna, string concepto)
        {
            EmpleadosPlantillaInfo Empleado = new EmpleadosPlantillaInfo { ClaveEmpleado = claveEmpleado, Calculos = calculo };
            List<PercepcionInfo> Percepciones = new PercepcionControl().Cargar(new PercepcionInfo());
            List<DeduccionInfo> Deducciones = new DeduccionControl().Cargar(new DeduccionInfo());
            Action<string, string, double, double> Percepcion = (clave, nombre, gravado, exento) =>
            {
                PercepcionInfo Catalogo = Percepciones.Find(P => P.ClaveInterna == clave);
                if (Catalogo != null && gravado + exento > 0)
                    Empleado.Percepciones.Add(new EmpleadoPercepcionInfo { ClaveEmpleado = claveEmpleado, ClavePercepcion = Catalogo.ClavePercepcion, ClaveInterna = Catalogo.ClaveInterna, Concepto = nombre ?? Catalogo.Concepto, Gravado = gravado, Exento = exento });
            };
            Action<int, double> Deduccion = (clave, importe) =>
            {
                DeduccionInfo Catalogo = Deducciones.Find(D => D.ClaveDeduccion == clave);
                if (Catalogo != null && importe > 0)
                    Empleado.Deducciones.Add(new EmpleadoDeduccionInfo { ClaveEmpleado = claveEmpleado, ClaveDeduccion = Catalogo.ClaveDeduccion, ClaveInterna = Catalogo.ClaveInterna, Concepto = Catalogo.Concepto, Gravado = importe });
            };
            if (clavePercepcion > 0)
                Empleado.Percepciones.Add(new EmpleadoPercepcionInfo { ClaveEmpleado = claveEmpleado, ClavePercepcion = clavePercepcion, ClaveInterna = claveInterna, Concepto = concepto, Gravado = calculo.SueldoTotal });
            else
                Percepcion("001", null, calculo.SueldoTotal, 0);
            Percepcion("001", "Vacaciones", calculo.MontoVacaciones, 0);
            Percepcion("020", null, calculo.MontoDomingo + calculo.PrimaDominical - calculo.PrimaDominicalE, calculo.PrimaDominicalE);
            Percepcion("021", null, calculo.PrimaVacacional, 0);
            Percepcion("010", null, calculo.PuntualidadGravada ? calculo.Puntualidad : 0, calculo.PuntualidadGravada ? 0 : calculo.Puntualidad);
            Percepcion("016", "Premio de asistencia", calculo.AsistenciaGravada ? calculo.Asistencia : 0, calculo.AsistenciaGravada ? 0 : calculo.Asistencia);
            Percepcion("017", null, 0, calculo.Subsidio);
            // The law allows three extra hours a day: the days are those the hours take.
            if (calculo.HorasExtraDobles > 0)
                Empleado.HorasExtra.Add(new EmpleadoHorasInfo { ClaveEmpleado = claveEmpleado, Dias = Math.Ceiling(calculo.HorasExtraDobles / 3), Tipo = "Dobles", Horas = calculo.HorasExtraDobles, Gravado = calculo.TotalHorasExtraDobles });
            if (calculo.HorasExtraTriples > 0)
                Empleado.HorasExtra.Add(new EmpleadoHorasInfo { ClaveEmpleado = claveEmpleado, Dias = Math.Ceiling(calculo.HorasExtraTriples / 3), Tipo = "Triples", Horas = calculo.HorasExtraTriples, Gravado = calculo.TotalHorasExtraTriples });
            if (calculo.DiasIncapacidadIMMS + calculo.DiasIncapacidadPatron > 0)
                Empleado.Incapacidades.Add(new EmpleadoIncapacidadInfo { ClaveEmpleado = claveEmpleado, Dias = calculo.DiasIncapacidadIMMS + calculo.DiasIncapacidadPatron, Tipo = new[] { "Riesgo de Trabajo", "Maternidad", "Enfermedad en General" }[Math.Max(0, Math.Min(2, calculo.TipoIncapacidad))], Gravado = calculo.MontoIncapacidadIMSS + calculo.MontoIncapacidadPatron });
            Deduccion(2, calculo.ISR);
            Deduccion(1, calculo.TotalIMSS);
            return Empleado;
        }
    }

    /// <summary>The punches the payroll reads: the start and the end of the day's work (Funciones.TextoEvento's 0 and 5).</summary>
    public enum TipoEvento { RegistroEntrada = 0, RegistroSalida = 5 }

    /// <summary>The event a day's attendance starts with, as GenerarNomina reads it (0).</summary>
    public enum TipoEventoV { Asistencia = 0 }

    /// <summary>The sanction kinds the payroll looks for, as GenerarNomina reads them: 3 (absence), 4 (a rest day worked).</summary>
    public enum TipoSancionV { Todas = 3, Patron = 4 }
}
