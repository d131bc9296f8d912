using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using PribeZa.Properties;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace PribeZa
{
    public partial class Nominas : Form
    {
        private bool ExisteFinActividades(RegistroInfo registro)
        {
            List<RegistroInfo> lista = CargarDatos(registro.ClaveEmpleado);
            RegistroInfo registroSalida = lista.Find(registroI =>
                    DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == (int)TipoEvento.RegistroSalida
            );

            RegistroInfo registroEntradaSiguiente = lista.Find(registroI =>
                    DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == (int)TipoEvento.RegistroEntrada
            );

            if (registroSalida != null)
            {
                // A clock-out later than the next clock-in belongs to a later shift, so this
                // clock-in has no matching clock-out.
                if (registroEntradaSiguiente != null && DateTime.Compare(registroSalida.Fecha, registroEntradaSiguiente.Fecha) > 0)
                    return false;
            }
            else return false;
            return true;
        }

        private void DiferenciaFechas(DateTime fechaInicio, DateTime fechaFin)
        {
            MinutosIntermedios = 0;
            TimeSpan lapso = fechaInicio.Subtract(fechaFin);

            int dias = Math.Abs(lapso.Days);
            DiasIntermedios = dias;

            int minutos = Math.Abs(lapso.Hours);

            // Any whole-day gap adds only 24 hours. Example: 2 days 3 h 15 min gives (3+24)*60+15
            // = 1635 minutes.
            if (dias > 0)
                minutos += 24;

            minutos *= 60;

            MinutosIntermedios = Math.Abs(lapso.Minutes);
            MinutosIntermedios += minutos;
        }

        public List<RegistroInfo> CargarDatos(int claveEmpleado)
        {
            RegistroControl controlR = new RegistroControl();
            RegistroInfo registroI = new RegistroInfo();

            registroI.ClaveEmpleado = claveEmpleado;
            // Records load from four months before the start through the day after the end, so a
            // clock-out just past the period is still found.
            registroI.JustificacionI.FechaHoraReal = dtpInicio.Value.AddMonths(-4);
            registroI.JustificacionI.FechaActualizacion = dtpFin.Value.AddDays(1);

            List<RegistroInfo> resultado = controlR.Cargar(registroI);

            registroI.Dispose();
            controlR.Dispose();

            return resultado;
        }

        private bool TieneFalta(int totalDias, int claveEmpleado, int claveHorario)
        {
            DateTime FechaInicio = Convert.ToDateTime(dtpInicio.Value.ToShortDateString() + " 00:00:00");
            DateTime FechaFin = Convert.ToDateTime(dtpFin.Value.ToShortDateString() + " 23:59:00");
            DateTime FechaTemporal = Convert.ToDateTime(dtpInicio.Value.ToShortDateString() + " 23:59:00");
            int diasFalta = 0;
            RegistroInfo entrada = new RegistroInfo();
            entrada.TipoEvento = (int)TipoEvento.RegistroEntrada;
            entrada.ClaveEmpleado = claveEmpleado;
            RegistroControl controlR = new RegistroControl();
            List<RegistroInfo> lista = controlR.Cargar(entrada);
            entrada.Dispose();
            controlR.Dispose();
            do
            {
                // The latest clock-in strictly inside the window counts for the day; one exactly
                // on a boundary instant is not matched.
                RegistroInfo registroTemporal = lista.FindLast(registroI =>
                        DateTime.Compare(registroI.Fecha, FechaInicio) > 0 && DateTime.Compare(registroI.Fecha, FechaTemporal) < 0);
                CalcularHorario(claveHorario, registroTemporal, FechaInicio);
                if (registroTemporal != null)
                {
                    if (!ExisteFinActividades(registroTemporal))
                        diasFalta++;
                }
                else
                {
                    DiasFeriadosInfo diaFeriado = new DiasFeriadosInfo();
                    diaFeriado.FechaCreacion = FechaInicio;
                    diaFeriado.FechaActualizacion = FechaTemporal;
                    diaFeriado.Estado = "Activo";
                    DiasFeriadosControl diasFeriadosC = new DiasFeriadosControl();
                    List<DiasFeriadosInfo> diasDescanso = diasFeriadosC.Cargar(diaFeriado);
                    diaFeriado.Dispose();
                    diasFeriadosC.Dispose();
                    // A day with no clock-in is an absence only if no active holiday falls in its
                    // window.
                    if (diasDescanso.Count == 0)
                        diasFalta++;
                }
                FechaTemporal = FechaTemporal.AddDays(1);

                // From the second day on, each window starts at the previous day's 23:59 rather
                // than midnight, so the windows join without gaps.
                FechaInicio = FechaTemporal;
            } while (DateTime.Compare(FechaFin, FechaTemporal) > 0);

            // True only when absences exceed the allowed count; equal is not a fault.
            if (totalDias < diasFalta)
                return true;
            return false;
        }
    }
}
