/*
 * Writes a fixed-width NOMIPAQ incidence file from attendance data. The employees are those listed
 * in DgvListaEmpleados, or, when the grid is empty, every active employee flagged for NOMIPAQ, and
 * each day between DtpFechaInicioAsistencia and DtpFechaFinAsistencia is classified for each of
 * them. For each employee the method loads lists of holidays, attendances with their overtime,
 * rest days, permits and absences, and walks each list with a cursor that moves forward when the
 * list's current entry matches the day being examined. Each day goes through the sections in a
 * fixed order (holiday, overtime, rest day, worked day, permits, absence checks), and flags set by
 * earlier sections decide which later ones may still write. Each event becomes an E line with the
 * employee number and a D line with the period, the concept code from ConfiguracionGeneralInfo,
 * the quantity and the date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using PrintBar;
using System.Linq;
using SWF = System.Windows.Forms;
using System.Timers;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Web;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Descripción breve de Filtros.
    /// </summary>
    public partial class Filtros : System.Windows.Forms.Form
    {
        //CREA ARCHIVO DE NOMIPAQ:
        private void ArchivoNomipaq(string rutaArchivo)
        {
            // FD is declared outside the try so the finally block can close it when an exception
            // stops the export partway through.
            StreamWriter FD = null;
            try
            {
                // The wait cursor stays on until the finally block restores it, including after an
                // error message.
                Cursor = Cursors.WaitCursor;
                string cArchivo = rutaArchivo;
                // The second argument true opens the file in append mode, so exporting twice to
                // the same path adds a second set of records after the first; the text is encoded
                // with code page 1252.
                FD = new StreamWriter(cArchivo, true, Encoding.GetEncoding(1252));
                // Recomputed from the examined day's date before every D line, so records from one
                // run can carry different period numbers.
                int iPeriodo = 0;
                ArrayList alDescansos = new ArrayList();
                ArrayList alDiasFeriados = new ArrayList();
                List<AsistenciaNuevoInfo> alAsistencias = new List<AsistenciaNuevoInfo>();
                List<RegistroInfo> alFinActividades = new List<RegistroInfo>();
                List<DetalleHorarioInfo> alTiemposHorario = new List<DetalleHorarioInfo>();
                List<PermisoInfo> alPermisos = new List<PermisoInfo>();
                // Number of whole days in the attendance range, shared by every employee.
                int iContDia = 0;
                TimeSpan DifFechasAsis;
                ArrayList alDias = new ArrayList();
                // The six cursors index alAsistencias, alDescansos, alPermisos, alFinActividades,
                // lstHorasExtras and alDiasFeriados. Each moves forward when its current entry
                // matches the examined day, so each list is expected in ascending date order, and
                // an entry whose date matches no day holds back every entry after it. They are
                // reset to zero after each employee.
                int iContAsis = 0;
                int iContDescan = 0;
                int iContPermisos = 0;
                int iContInc = 0;
                int iContExtra = 0;
                int iContFeriados = 0;
                // The value read here is passed unchanged to every EmpleadoControl.Cargar call.
                int iLimiteSucursal = new ConfiguracionGeneralControl().CargarLimiteSucursal();

                List<EmpleadoInfo> lstEmpleados = new List<EmpleadoInfo>();
                // With rows in the grid only those employees are exported; an empty grid exports
                // whatever Cargar returns for EstadoEmpresa "Activo" with SoloNomipaq 1.
                if (DgvListaEmpleados.Rows.Count > 0)
                {
                    foreach (DataGridViewRow item in DgvListaEmpleados.Rows)
                    {
                        // The cell is parsed with int.Parse, so an empty or non-numeric
                        // ClaveEmpleado throws and the catch block ends the export before any
                        // record is written.
                        EmpleadoInfo empleadoTemporal = new EmpleadoInfo()
                        {
                            ClaveEmpleado = int.Parse(item.Cells["ClaveEmpleado"].Value.ToString()),
                            SoloNomipaq = 1
                        };

                        // Only the first employee returned is kept; an empty result throws
                        // ArgumentOutOfRangeException, which also ends in the catch block.
                        lstEmpleados.Add(new EmpleadoControl().Cargar(empleadoTemporal, iLimiteSucursal)[0]);
                    }
                }
                else
                {
                    EmpleadoInfo empleadoTemporal = new EmpleadoInfo();
                    EmpleadoControl empleadoControl = new EmpleadoControl();
                    empleadoTemporal.EstadoEmpresa = "Activo";
                    empleadoTemporal.SoloNomipaq = 1;
                    lstEmpleados = empleadoControl.Cargar(empleadoTemporal, iLimiteSucursal);
                }

                // One second is added to the end so a range closing at 23:59:59 counts its last
                // day: a start at 00:00 on the first day and an end at 23:59:59 on the seventh
                // give exactly 7 days. Days drops any remainder, so a partial day adds nothing.
                DifFechasAsis = Convert.ToDateTime(DtpFechaFinAsistencia.Value.AddSeconds(1)) - Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
                iContDia = DifFechasAsis.Days;
                //Llenar un arreglo con todos los días de asistencias en el periodo.
                for (int i = 0; i < iContDia; i++)
                {
                    // Each entry keeps the start picker's time of day; later tests use only its
                    // date text or its date part.
                    alDias.Add(Convert.ToDateTime(DtpFechaInicioAsistencia.Value.AddDays(i)));
                }


                //ITERACION ENTRE LOS EMPLEADOS SELECCIONADOS O DEL FILTRO
                ConfiguracionGeneralInfo configuracion = new ConfiguracionGeneralControl().Cargar();
                // Each employee gets its own pass over all iContDia days, and the configuration
                // loaded once above supplies the concept code for every D line.
                foreach (EmpleadoInfo item in lstEmpleados)
                {
                    EmpleadoInfo objEmpleado = new EmpleadoInfo();
                    objEmpleado.ClaveEmpleado = item.ClaveEmpleado;
                    new EmpleadoControl().Cargar(objEmpleado, iLimiteSucursal);

                    // The lists are rebuilt for every employee so no entries carry over from the
                    // previous one.
                    alFinActividades = new List<RegistroInfo>();
                    alAsistencias = new List<AsistenciaNuevoInfo>();
                    alPermisos = new List<PermisoInfo>();
                    alDescansos = new ArrayList();
                    alDiasFeriados = new ArrayList();
                    ArrayList lstHorasExtras = new ArrayList();
                    // Element 0 of the returned list is cast to the attendance list and element 1
                    // to the overtime entries, each a pipe-separated string; any other shape
                    // throws InvalidCastException.
                    ArrayList lstAsistenciasHorasExtras = AsistenciasHorasExtras(item.ClaveEmpleado, item.FechaInicioHorario);
                    alAsistencias = (List<AsistenciaNuevoInfo>)lstAsistenciasHorasExtras[0];
                    lstHorasExtras = (ArrayList)lstAsistenciasHorasExtras[1];
                    alDescansos = CargarDescansos(item.ClaveHorario, item.TipoHorario, item.FechaInicioHorario);
                    alPermisos = CargarPermisos(item.ClaveEmpleado, item.ClaveHorario);
                    alFinActividades = FaltaFinActividades(item.ClaveEmpleado);
                    // Elements of alDescansos and alDiasFeriados are compared through their
                    // ToString text, and alDiasFeriados is later enumerated as DateTime, so its
                    // elements must be DateTime values.
                    alDiasFeriados = CargarDiasFeriados();


                    //ARCHIVO NOMIPAQ
                    //ANALISIS TODOS LOS DIAS DEL PERIODO.
                    for (int day = 0; day < iContDia; day++)
                    {
                        // Per-day flags, reset for every day. bFalta stays true until some section
                        // accounts for the day and, if still set at the end, yields an absence
                        // record. bEsAsis lets the worked-day section write and bDesc lets the
                        // rest-day section write. bAsisFer marks a day covered by overtime, rest
                        // or attendance. bEntro marks a day that already got a record from the
                        // holiday, rest, attendance or permit sections.
                        bool bFalta = true;
                        bool bEsAsis = true;
                        bool bDesc = true;
                        bool bAsisFer = false;
                        bool bEntro = false;

                        //DIAS FERIADOS
                        if (iContFeriados < alDiasFeriados.Count && alDias[day].ToString().Substring(0, 10).Equals(alDiasFeriados[iContFeriados].ToString().Substring(0, 10)))
                        {
                            // The test above compares the first ten characters of each value's
                            // default ToString, which is the date part when the current culture
                            // prints dates in ten characters, such as dd/MM/yyyy; similar text
                            // tests are used for rest days, overtime, permits and absences below.
                            iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);

                            // Every record is a pair: an E line with NumeroNomipaq in a seven-wide
                            // field between blank fields, then a D line with the period type,
                            // period number, a literal 2, the concept code, the quantity, the
                            // short date and the year, at the fixed widths passed to
                            // RellenarEspacios.
                            FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                            FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.Feriado, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                            // Clearing these flags stops the rest-day and worked-day sections from
                            // writing for the holiday and suppresses the absence record; the
                            // holiday cursor then moves to the next holiday.
                            bFalta = false;
                            bEsAsis = false;
                            bDesc = false;
                            bEntro = true;
                            iContFeriados++;

                        }

                        // Overtime is only examined while an attendance remains, because each
                        // written overtime entry also consumes an attendance.
                        if (iContAsis < alAsistencias.Count)
                        {
                            //HORAS EXTRAS DE DIA DESCANSO (Dobles o triples)
                            if (Convert.ToDateTime(alDias[day]).AddHours(23.99) >= alAsistencias[iContAsis].InicioActividades && iContExtra < lstHorasExtras.Count)
                            {
                                // The day qualifies when the current attendance starts no later
                                // than 23.99 hours after the day's value. Overtime entry fields
                                // are: 0 the date, 1 the HorasExtras quantity, 2 a "0" or "1" that
                                // picks the branch, 3 the HorasExtras3 quantity. For example, an
                                // entry whose fields 1 and 3 are 2.5 and 1 writes two records for
                                // its day, 2.50 and 1.00, and advances each cursor once.
                                string[] datosE3 = lstHorasExtras[iContExtra].ToString().Split('|');
                                if (datosE3[2].ToString() == "0")
                                {
                                    if (iContExtra < lstHorasExtras.Count)
                                    {
                                        datosE3 = lstHorasExtras[iContExtra].ToString().Split('|');
                                        if (datosE3[2].ToString() == "0" && alDias[day].ToString().Substring(0, 10).Equals(datosE3[0].ToString().Substring(0, 10)))
                                        {
                                            // Field 1 is parsed with Double.Parse under the
                                            // current culture; a positive value writes a
                                            // HorasExtras record with two decimals.
                                            if (Double.Parse(datosE3[1]) > 0)
                                            {
                                                iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);
                                                FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                                FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.HorasExtras, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios(double.Parse(datosE3[1].ToString()).ToString("F2"), false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));
                                                // Writing overtime advances the overtime and
                                                // attendance cursors together and clears bEsAsis and
                                                // bDesc, so the day is not also written as worked or
                                                // rest; a rest day falling on it is skipped so the
                                                // rest cursor stays aligned.
                                                iContExtra++;
                                                iContAsis++;
                                                bFalta = false;
                                                bEsAsis = false;
                                                bDesc = false;
                                                bAsisFer = true;
                                                if (iContDescan < alDescansos.Count && alDias[day].ToString().Substring(0, 10).Equals(alDescansos[iContDescan].ToString().Substring(0, 10)))
                                                {
                                                    iContDescan++;
                                                }
                                            }

                                            // Field 3 is checked independently of field 1 and
                                            // writes a HorasExtras3 record when positive.
                                            if (double.Parse(datosE3[3]) > 0)
                                            {
                                                iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);
                                                FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                                FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.HorasExtras3, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios(double.Parse(datosE3[3].ToString()).ToString("F2"), false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                                                // bEsAsis is cleared just above when field 1 wrote a
                                                // record, so a day with both fields positive
                                                // advances the cursors once, not twice.
                                                if (bEsAsis)
                                                {
                                                    iContExtra++;
                                                    iContAsis++;
                                                    bFalta = false;
                                                    bEsAsis = false;
                                                    bDesc = false;
                                                    bAsisFer = true;
                                                    if (iContDescan < alDescansos.Count && alDias[day].ToString().Substring(0, 10).Equals(alDescansos[iContDescan].ToString().Substring(0, 10)))
                                                    {
                                                        iContDescan++;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Entries whose field 2 is "1" get the same date match and the
                                    // same two records.
                                    if (iContExtra < lstHorasExtras.Count)
                                    {
                                        datosE3 = lstHorasExtras[iContExtra].ToString().Split('|');
                                        if (datosE3[2].ToString() == "1" && alDias[day].ToString().Substring(0, 10).Equals(datosE3[0].ToString().Substring(0, 10)))
                                        {
                                            if (Double.Parse(datosE3[1]) > 0)
                                            {
                                                iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);
                                                FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                                FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.HorasExtras, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios(double.Parse(datosE3[1].ToString()).ToString("F2"), false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));
                                                iContExtra++;
                                                iContAsis++;
                                                bFalta = false;
                                                bEsAsis = false;
                                                bDesc = false;
                                                bAsisFer = true;
                                                if (iContDescan < alDescansos.Count && alDias[day].ToString().Substring(0, 10).Equals(alDescansos[iContDescan].ToString().Substring(0, 10)))
                                                {
                                                    iContDescan++;
                                                }
                                            }

                                            if (double.Parse(datosE3[3]) > 0)
                                            {
                                                iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);
                                                FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                                FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.HorasExtras3, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios(double.Parse(datosE3[3].ToString()).ToString("F2"), false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                                                //horas extras triples de dias festivos
                                                if (!(Double.Parse(datosE3[1]) > 0))
                                                {
                                                    // Here the guard is that field 1 was not positive,
                                                    // which gives the same single advance per entry as
                                                    // the bEsAsis test in the other branch.
                                                    iContExtra++;
                                                    iContAsis++;
                                                    bFalta = false;
                                                    bEsAsis = false;
                                                    bDesc = false;
                                                    bAsisFer = true;
                                                    if (iContDescan < alDescansos.Count && alDias[day].ToString().Substring(0, 10).Equals(alDescansos[iContDescan].ToString().Substring(0, 10)))
                                                    {
                                                        iContDescan++;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //DIAS DE DESCANSO
                        if (bDesc)
                        {
                            // The rest-day section runs only when no holiday, overtime or
                            // attendance has claimed the day.
                            if (iContDescan < alDescansos.Count)
                            {
                                // A rest day at the cursor that equals a holiday is removed first,
                                // so the holiday is not also booked as rest; after RemoveAt the
                                // next rest day slides into the cursor and is checked against the
                                // remaining holidays of the loop.
                                foreach (DateTime fecha in alDiasFeriados)
                                {
                                    if (iContDescan < alDescansos.Count && fecha.ToString().Substring(0, 10).Equals(alDescansos[iContDescan].ToString().Substring(0, 10)))
                                    {
                                        alDescansos.RemoveAt(iContDescan);
                                    }
                                }
                                if (iContDescan < alDescansos.Count && alDias[day].ToString().Substring(0, 10).Equals(alDescansos[iContDescan].ToString().Substring(0, 10)))
                                {
                                    // A rest day matching the examined day writes a Descanso
                                    // record with quantity 1.00.
                                    iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);

                                    FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                    FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.Descanso, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                                    // Clearing bEsAsis keeps an attendance on the rest day from
                                    // also being written as worked; the worked-day section then
                                    // only consumes that attendance.
                                    bFalta = false;
                                    bEsAsis = false;
                                    bAsisFer = true;
                                    bEntro = true;
                                    iContDescan++;
                                }
                            }
                        }
                        else
                        {
                            // When an earlier section already covered the day, a rest day falling
                            // on it is passed over so the rest cursor does not stall.
                            if (iContDescan < alDescansos.Count && alDias[day].ToString().Substring(0, 10).Equals(alDescansos[iContDescan].ToString().Substring(0, 10)))
                            {
                                iContDescan++;
                            }
                        }


                        //HORAS POR ASISTIR PARA DIAS NORMALES
                        if (iContAsis < alAsistencias.Count)
                        {

                            if (bEsAsis)
                            {
                                DateTime fecha = Convert.ToDateTime(alDias[day]);
                                // Only the day of the month of the current attendance is compared
                                // with the examined day.
                                if (fecha.Day == alAsistencias[iContAsis].InicioActividades.Day)
                                {
                                    // A matching attendance writes a DiasTrabajados record with
                                    // quantity 1.00 and consumes the attendance.
                                    iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);
                                    FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                    FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.DiasTrabajados, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                                    bFalta = false;
                                    bDesc = false;
                                    bEntro = true;
                                    bAsisFer = true;
                                    iContAsis++;
                                    if (iContDescan < alDescansos.Count && alDias[day].ToString().Substring(0, 2).Equals(alDescansos[iContDescan].ToString().Substring(0, 2)))
                                    {
                                        iContDescan++;
                                    }
                                }
                            }
                            else if (Convert.ToDateTime(alDias[day]).Date == alAsistencias[iContAsis].InicioActividades.Date)
                            {
                                // With bEsAsis cleared by a holiday, overtime or rest day, an
                                // attendance on the same date is consumed without a record so
                                // later days line up with the next attendance.
                                iContAsis++;
                            }
                        }

                        //ARCHIVO NOMIPAQ
                        //PERMISOS
                        if (iContPermisos < alPermisos.Count)
                        {
                            // Only a permit's FechaInicio is matched, so each permit entry
                            // accounts for at most one day. The cursor advances after a match
                            // whatever the TipoPermiso; a type not handled below writes nothing
                            // and leaves bFalta set.
                            if (alDias[day].ToString().Substring(0, 10).Equals(alPermisos[iContPermisos].FechaInicio.ToShortDateString()))
                            {
                                //VACACIONES
                                if (alPermisos[iContPermisos].TipoPermiso == 8)
                                {
                                    // Each permit type maps to its own configuration concept with
                                    // quantity 1.00 and clears bFalta; bEsAsis and bDesc are not
                                    // read again here, so a permit day that already got a worked
                                    // or rest record keeps both records.
                                    iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);

                                    FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                    FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.Vacaciones, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                                    bFalta = false;
                                    bEntro = true;
                                }

                                //PERMISO SIN GOCE
                                if (alPermisos[iContPermisos].TipoPermiso == 3)
                                {
                                    iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);

                                    FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                    FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.PermisosSinSueldo, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                                    bFalta = false;
                                    bEntro = true;
                                }

                                //PERMISO CON GOCE
                                if (alPermisos[iContPermisos].TipoPermiso == 4)
                                {
                                    iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);

                                    FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                    FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.PermisoConSueldo, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                                    bFalta = false;
                                    bEntro = true;
                                }

                                //INCAPACIDAD
                                if (alPermisos[iContPermisos].TipoPermiso == 7)
                                {
                                    iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);

                                    FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                    // An incapacity with TipoIncapacidad 2 uses the Maternidad
                                    // concept; any other value uses Incapacidad.
                                    FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(alPermisos[iContPermisos].TipoIncapacidad == 2 ? configuracion.Maternidad : configuracion.Incapacidad, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                                    bFalta = false;
                                    bEntro = true;
                                }
                                iContPermisos++;
                            }
                        }

                        //ARCHIVO NOMIPAQ
                        //FALTAS Y RETARDOS
                        HorarioControl controlHorario = new HorarioControl();
                        // The schedule is loaded again for every day of every employee and its
                        // first element is used; an empty result throws and ends the export in the
                        // catch block.
                        HorarioInfo horarioInfo = new HorarioInfo();
                        horarioInfo.ClaveHorario = item.ClaveHorario;
                        horarioInfo.CargarTiemposHorario = 1;
                        List<HorarioInfo> lstHorario = controlHorario.Cargar(horarioInfo);
                        HorarioInfo horarioGeneral = lstHorario[0];
                        // bPreguntar starts true for days that no overtime, rest or attendance
                        // covered; those days are checked against alFinActividades for an absence.
                        bool bPreguntar = !(bAsisFer) ? true : false;
                        bool bDescansoExtra = false;
                        // With AsistenciaPerfecta set to 1, the schedule's weekday entries
                        // override that decision.
                        if (horarioGeneral.AsistenciaPerfecta == 1 && horarioGeneral.Tiempos.Count > 0)
                        {
                            foreach (TiemposHorarioInfo tiempo in horarioGeneral.Tiempos)
                            {
                                // diaActual numbers Monday 1 to Sunday 7 and Dia is compared plus
                                // one, so Dia 0 is Monday; on a Sunday diaActual is 7 and matches
                                // the entry with Dia 6.
                                int diaActual = Convert.ToDateTime(alDias[day]).DayOfWeek == DayOfWeek.Sunday ?
                                                                                                7 : (int)(Convert.ToDateTime(alDias[day]).DayOfWeek);
                                if (tiempo.DiaHabilitado == 1 && tiempo.Dia + 1 == diaActual)
                                {
                                    // An enabled weekday counts as attended: no absence is written
                                    // and the day goes to the sanction check below.
                                    bPreguntar = false;
                                    bFalta = false;
                                }
                                if (tiempo.DiaHabilitado == 0 && tiempo.Dia + 1 == diaActual)
                                {
                                    // A disabled weekday sets bDescansoExtra, which suppresses
                                    // both absence records and writes a Descanso record at the end
                                    // of the day.
                                    bFalta = false;
                                    bPreguntar = false;
                                    bDescansoExtra = true;
                                }
                            }
                        }

                        if (bPreguntar)
                        {
                            //Faltas:
                            if (iContInc < alFinActividades.Count && !bDescansoExtra)
                            {
                                // An absence is written when the current alFinActividades entry
                                // falls on this day, and bFalta is then cleared so the catch-all
                                // below does not repeat it; without a match a still-set bFalta
                                // makes the catch-all write it, so an uncovered day yields one
                                // Faltas record either way.
                                if (alDias[day].ToString().Substring(0, 10).Equals(alFinActividades[iContInc].Fecha.ToShortDateString()))
                                {
                                    iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);

                                    FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                    FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.Faltas, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));

                                    bFalta = false;

                                    iContInc++;
                                }
                            }
                        }
                        else
                        {
                            if (!bDescansoExtra)
                            {
                                // Days reaching here were covered by overtime, rest or attendance,
                                // or are enabled weekdays of a perfect-attendance schedule. If the
                                // query with TipoSancion 3 and both dates set to this day returns
                                // any sanction, bFalta is forced and the day is also written as an
                                // absence below.
                                SancionControl sancionControl = new SancionControl();
                                SancionInfo sancionInfo = new SancionInfo();
                                sancionInfo.ClaveEmpleado = item.ClaveEmpleado;
                                sancionInfo.TipoSancion = 3;
                                sancionInfo.FechaCreacion = Convert.ToDateTime(alDias[day]);
                                sancionInfo.FechaActualizacion = Convert.ToDateTime(alDias[day]);
                                List<SancionInfo> lstSanciones = sancionControl.Cargar(sancionInfo);
                                if (lstSanciones.Count > 0)
                                {
                                    bFalta = true;
                                }
                                else
                                {
                                    // Without a sanction, a perfect-attendance day that no section
                                    // recorded (bAsisFer and bEntro both false) is written as a
                                    // worked day with quantity 1.00.
                                    if (!bAsisFer && !bEntro)
                                    {
                                        iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);
                                        FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                                        FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.DiasTrabajados, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));
                                    }
                                }
                            }
                        }

                        // Catch-all absence: a day still flagged bFalta and not an extra rest day
                        // gets a Faltas record.
                        if (bFalta && !bDescansoExtra)
                        {
                            iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);
                            FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                            FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.Faltas, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));
                        }

                        //DESCANSO TRABAJADO *EXTRA*
                        if (bDescansoExtra)
                        {
                            // An extra rest day from the perfect-attendance schedule gets a
                            // Descanso record in addition to anything earlier sections wrote.
                            iPeriodo = CalcularPeriodo(Convert.ToDateTime(alDias[day]), item.InicioPeriodoNomipaq, item.DiasPeriodoNomipaq);

                            FD.WriteLine("E" + RellenarEspacios(string.Empty, true, 7) + RellenarEspacios(item.NumeroNomipaq, true, 7) + RellenarEspacios("", true, 88));
                            FD.WriteLine("D " + RellenarEspacios(item.TipoPeriodoNomipaq, true, 22) + RellenarEspacios("", true, 1) + RellenarEspacios(iPeriodo.ToString(), false, 3) + RellenarEspacios("", true, 1) + "2" + RellenarEspacios("", true, 19) + RellenarEspacios(configuracion.Descanso, true, 33) + RellenarEspacios("", true, 1) + RellenarEspacios("1.00", false, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).ToShortDateString(), true, 15) + RellenarEspacios("", true, 1) + RellenarEspacios(Convert.ToDateTime(alDias[day]).Year.ToString(), true, 4) + RellenarEspacios("", true, 28));
                        }


                    }

                    // Cursors return to zero so the next employee's lists are read from their
                    // first entry.
                    iContAsis = 0;
                    iContDescan = 0;
                    iContPermisos = 0;
                    iContInc = 0;
                    iContExtra = 0;
                    iContFeriados = 0;
                }
                // The writer is closed before the existence check so the file is complete when the
                // folder is opened; the second Close in finally has no effect on an already closed
                // StreamWriter.
                FD.Close();
                if (File.Exists(cArchivo))
                {
                    // The folder opened is ArchivosNomiPaq under the application's startup path;
                    // it is not derived from rutaArchivo.
                    if (Funcion.MensajeCronox("Archivo creado con éxito. ¿Desea abrir la carpeta?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                    {
                        Process.Start(Application.StartupPath + @"\ArchivosNomiPaq");
                    }
                }
                else
                {
                    Funcion.MensajeCronox("Error al crear el archivo", MensajeTipoCronox.Información);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the export, including the parse, cast and index failures above,
                // ends here with its message and stack trace; records already written stay in the
                // file once finally closes the writer.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // Restores the cursor on success and failure alike, then releases the file.
                Cursor = Cursors.Default;
                if (FD != null) FD.Close();
            }
        }
    }
}
