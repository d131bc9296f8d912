/*
 * Stores and reads payroll records ("nómina") in MySQL through stored procedures. Each public
 * method opens its own connection from Settings.Default.CadenaConexion and closes it in a finally
 * block. Guardar writes a header and then its percepciones, deducciones, horas extra,
 * incapacidades and calculation rows in one transaction, keyed by the number the header procedure
 * returns. Cargar buffers the matching header rows and then, for each one, runs five child queries
 * on the same connection to rebuild its collections, its status text and its net amount. Cancelar,
 * GuardarCadena, GuardarXml and ActualizarComentario each send one set of header values for an
 * existing ClaveNomina in their own transaction, and Cargar reads columns of the same names back.
 * Every write method disposes the NominaElectronicaInfo it receives.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Holds no fields, because every method creates and releases its own connection. One instance
    /// can therefore serve many calls in any order, and Dispose has nothing of its own to free.
    /// </summary>
    public class NominaElectronicaDatos : IDisposable
    {

        #region Constructores

        /// <summary>
        /// Empty constructor; no setup is needed before calling any method.
        /// </summary>
        public NominaElectronicaDatos()
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Inserts a complete payroll and returns the key produced by stp_Nominas_Guardar. The
        /// header goes first because each child row is written with that key. The children follow
        /// in a fixed order (percepciones, deducciones, horas extra, incapacidades, calculos) on
        /// the same command and transaction, and Commit runs only after the last one. An empty
        /// collection just skips its loop. The caller's valor is disposed in the finally block on
        /// success and on failure alike, so it must not be used after this call.
        /// </summary>
        public int Guardar(NominaElectronicaInfo valor)
        {
            //Obtiene la conexion
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                // The connection string is set inside the try, so a bad setting or a failed Open
                // still reaches the finally that closes the connection and disposes valor.
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                // Every command below is bound to this transaction. The header and all its
                // children become durable together at the single trans.Commit near the end of the
                // method.
                MySqlTransaction trans = conexion.BeginTransaction();
                // The inner try guards the transaction and the outer try guards the connection.
                // Both finally blocks run, the inner one first.
                try
                {
                    //Obtiene el comando
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = conexion;
                    comando.Transaction = trans;

                    // Header procedure: it receives the header fields, and its scalar result is
                    // taken as the new payroll key.
                    comando.CommandText = "stp_Nominas_Guardar";
                    comando.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    comando.Parameters.AddWithValue("@ClaveNomina", valor.ClaveNomina);
                    comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Total_Dias", valor.Total_Dias);
                    comando.Parameters["@Total_Dias"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Descripcion", valor.Descripcion);
                    comando.Parameters["@Descripcion"].Direction = ParameterDirection.Input;

                    // FechaPago, FechaInicio and FechaFin are sent as held on valor; Cargar later
                    // converts the same columns straight to DateTime.
                    comando.Parameters.AddWithValue("@FechaPago", valor.FechaPago);
                    comando.Parameters["@FechaPago"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@FechaInicio", valor.FechaInicio);
                    comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@FechaFin", valor.FechaFin);
                    comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@ClaveUsuario", valor.ClaveUsuario);
                    comando.Parameters["@ClaveUsuario"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                    comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                    // Folio and Serie are passed as held, and Cargar reads them back as plain
                    // text.
                    comando.Parameters.AddWithValue("@Folio", valor.Folio);
                    comando.Parameters["@Folio"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Serie", valor.Serie);
                    comando.Parameters["@Serie"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@EstadoActual", valor.EstadoActual);
                    // Last header parameter. ExecuteScalar next returns the first column of the
                    // first row from the procedure, which is turned to text and parsed as int.
                    // That value must therefore be an integer, because every child insert below
                    // uses it as its key.
                    comando.Parameters["@EstadoActual"].Direction = ParameterDirection.Input;

                    // Ejectua comando
                    int claveNomina = int.Parse(comando.ExecuteScalar().ToString());

                    #region Percepciones
                    // One stp_Percepciones_Nomina_Guardar call per percepción. Clearing the
                    // parameters first means each call carries only this row's values. The key
                    // sent is the header's claveNomina, not any ClaveNomina stored on the item.
                    foreach (NominaPercepcionInfo percepcion in valor.Percepciones)
                    {
                        comando.Parameters.Clear();

                        // CommandText and CommandType are set again on every pass because the same
                        // command object served the header and will serve the sections after this
                        // one.
                        comando.CommandText = "stp_Percepciones_Nomina_Guardar";
                        comando.CommandType = CommandType.StoredProcedure;

                        comando.Parameters.Clear();

                        //Agrega los parámetros
                        comando.Parameters.AddWithValue("@ClaveNomina", claveNomina);
                        comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@ClavePercepcion", percepcion.ClavePercepcion);
                        comando.Parameters["@ClavePercepcion"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Gravado", percepcion.Gravado);
                        comando.Parameters["@Gravado"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Exento", percepcion.Exento);
                        comando.Parameters["@Exento"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Concepto", percepcion.Concepto);
                        comando.Parameters["@Concepto"].Direction = ParameterDirection.Input;

                        //Guarda información en la base de datos
                        comando.ExecuteNonQuery();
                    }
                    #endregion


                    #region Deducciones
                    // Same pattern for deducciones: ClaveDeduccion, Gravado, Exento and Concepto
                    // go as stored on each item. Cargar later sets apart ClaveDeduccion 2 when it
                    // totals these rows.
                    foreach (NominaDeduccionInfo deduccion in valor.Deducciones)
                    {
                        comando.Parameters.Clear();

                        // Procedure name is used exactly as the database defines it; Cargar reads
                        // these rows with the matching stp_Ducciones_Nomina_Cargar.
                        comando.CommandText = "stp_Ducciones_Nomina_Guardar";
                        comando.CommandType = CommandType.StoredProcedure;

                        comando.Parameters.Clear();

                        //Agrega los parámetros
                        comando.Parameters.AddWithValue("@ClaveNomina", claveNomina);
                        comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@ClaveDeduccion", deduccion.ClaveDeduccion);
                        comando.Parameters["@ClaveDeduccion"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Gravado", deduccion.Gravado);
                        comando.Parameters["@Gravado"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Exento", deduccion.Exento);
                        comando.Parameters["@Exento"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Concepto", deduccion.Concepto);
                        comando.Parameters["@Concepto"].Direction = ParameterDirection.Input;

                        //Guarda información en la base de datos
                        comando.ExecuteNonQuery();
                    }
                    #endregion


                    #region Horas Extra
                    // Horas extra rows: horaExtra.Horas travels as @TotalHoras, the column name
                    // Cargar reads back into Horas. Tipo is passed as its text value.
                    foreach (NominaHorasInfo horaExtra in valor.HorasExtra)
                    {
                        comando.Parameters.Clear();

                        // The command is re-pointed to the horas extra procedure on each pass,
                        // exactly as in the sections before it.
                        comando.CommandText = "stp_Horas_Extra_Nomina_Guardar";
                        comando.CommandType = CommandType.StoredProcedure;

                        comando.Parameters.Clear();

                        //Agrega los parámetros
                        comando.Parameters.AddWithValue("@ClaveNomina", claveNomina);
                        comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Dias", horaExtra.Dias);
                        comando.Parameters["@Dias"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Tipo", horaExtra.Tipo);
                        comando.Parameters["@Tipo"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@TotalHoras", horaExtra.Horas);
                        comando.Parameters["@TotalHoras"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Gravado", horaExtra.Gravado);
                        comando.Parameters["@Gravado"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Exento", horaExtra.Exento);
                        comando.Parameters["@Exento"].Direction = ParameterDirection.Input;

                        //Guarda información en la base de datos
                        comando.ExecuteNonQuery();

                    }
                    #endregion


                    #region Incapacidades
                    // Incapacidades hold Tipo as text in memory but send it as a number. The text
                    // is translated here and translated back in Cargar.
                    foreach (NominaIncapacidadInfo incapacidad in valor.Incapacidades)
                    {
                        comando.Parameters.Clear();

                        comando.CommandText = "stp_Incapacidades_Nomina_Guardar";
                        comando.CommandType = CommandType.StoredProcedure;

                        comando.Parameters.Clear();

                        // Maps the three known texts to 1, 2 and 3. Any other text, including a
                        // null or a different letter case, leaves tipo at 0. Example: "Maternidad"
                        // is sent as 3, while "maternidad" is sent as 0 and Cargar turns a stored
                        // 0 into an empty Tipo.
                        int tipo = 0;
                        switch (incapacidad.Tipo)
                        {
                            case "Riesgo de Trabajo":
                                tipo = 1;
                                break;
                            case "Enfermedad en General":
                                tipo = 2;
                                break;
                            case "Maternidad":
                                tipo = 3;
                                break;
                        }

                        //Agrega los parámetros
                        comando.Parameters.AddWithValue("@ClaveNomina", claveNomina);
                        comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Dias", incapacidad.Dias);
                        comando.Parameters["@Dias"].Direction = ParameterDirection.Input;

                        // The translated number, not incapacidad.Tipo, is what reaches @Tipo.
                        comando.Parameters.AddWithValue("@Tipo", tipo);
                        comando.Parameters["@Tipo"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Gravado", incapacidad.Gravado);
                        comando.Parameters["@Gravado"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Exento", incapacidad.Exento);
                        comando.Parameters["@Exento"].Direction = ParameterDirection.Input;

                        //Guarda información en la base de datos
                        comando.ExecuteNonQuery();
                    }
                    #endregion


                    #region Calculos
                    // Calculation rows carry the per-employee breakdown, and each parameter is
                    // named after the property it carries. Adding a field means adding it here, in
                    // stp_Nomina_Calculo_Guardar, and in the matching reader in Cargar.
                    foreach (NominaCalculoInfo nc in valor.NominaCalculo)
                    {
                        comando.Parameters.Clear();

                        comando.CommandText = "stp_Nomina_Calculo_Guardar";
                        comando.CommandType = CommandType.StoredProcedure;

                        comando.Parameters.Clear();

                        //Agrega los parámetros
                        comando.Parameters.AddWithValue("@ClaveNomina", claveNomina);
                        comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                        // ClaveEmpleado comes from the calculation row itself, not from the
                        // header's ClaveEmpleado, so the two values are independent.
                        comando.Parameters.AddWithValue("@ClaveEmpleado", nc.ClaveEmpleado);
                        comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@SueldoTotal", nc.SueldoTotal);
                        comando.Parameters["@SueldoTotal"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Dias", nc.Dias);
                        comando.Parameters["@Dias"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@DiasDomingo", nc.DiasDomingo);
                        comando.Parameters["@DiasDomingo"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@MontoDomingo", nc.MontoDomingo);
                        comando.Parameters["@MontoDomingo"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@PreIMSS", nc.PreIMSS);
                        comando.Parameters["@PreIMSS"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@IMSS", nc.IMSS);
                        comando.Parameters["@IMSS"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@TotalIMSS", nc.TotalIMSS);
                        comando.Parameters["@TotalIMSS"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@OperacionIMSS2", nc.OperacionIMSS2);
                        comando.Parameters["@OperacionIMSS2"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@OperacionIMSS", nc.OperacionIMSS);
                        comando.Parameters["@OperacionIMSS"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@SBC", nc.SBC);
                        comando.Parameters["@SBC"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@OperacionSBC", nc.OperacionSBC);
                        comando.Parameters["@OperacionSBC"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Subsidio", nc.Subsidio);
                        comando.Parameters["@Subsidio"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@CASDev", nc.CASDev);
                        comando.Parameters["@CASDev"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@IRSRet", nc.IRSRet);
                        comando.Parameters["@IRSRet"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@ISR113", nc.ISR113);
                        comando.Parameters["@ISR113"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@ISR", nc.ISR);
                        comando.Parameters["@ISR"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Operacion", nc.Operacion);
                        comando.Parameters["@Operacion"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@BGRV", nc.BGRV);
                        comando.Parameters["@BGRV"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@LimiteInferior", nc.LimiteInferior);
                        comando.Parameters["@LimiteInferior"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Porcentaje", nc.Porcentaje);
                        comando.Parameters["@Porcentaje"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@CuotaFija", nc.CuotaFija);
                        comando.Parameters["@CuotaFija"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@CAS", nc.CAS);
                        comando.Parameters["@CAS"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@PrimaDominicalE", nc.PrimaDominicalE);
                        comando.Parameters["@PrimaDominicalE"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@PrimaVacacional", nc.PrimaVacacional);
                        comando.Parameters["@PrimaVacacional"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@DiasVacaciones", nc.DiasVacaciones);
                        comando.Parameters["@DiasVacaciones"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@MontoVacaciones", nc.MontoVacaciones);
                        comando.Parameters["@MontoVacaciones"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@SueldoDiario", nc.SueldoDiario);
                        comando.Parameters["@SueldoDiario"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Asistencia", nc.Asistencia);
                        comando.Parameters["@Asistencia"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@AsistenciaGravada", nc.AsistenciaGravada);
                        comando.Parameters["@AsistenciaGravada"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@Puntualidad", nc.Puntualidad);
                        comando.Parameters["@Puntualidad"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@PuntualidadGravada", nc.PuntualidadGravada);
                        comando.Parameters["@PuntualidadGravada"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@PrimaDominical", nc.PrimaDominical);
                        comando.Parameters["@PrimaDominical"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@TotalHorasExtraDobles", nc.TotalHorasExtraDobles);
                        comando.Parameters["@TotalHorasExtraDobles"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@TotalHorasExtraTriples", nc.TotalHorasExtraTriples);
                        comando.Parameters["@TotalHorasExtraTriples"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@HorasExtraDobles", nc.HorasExtraDobles);
                        comando.Parameters["@HorasExtraDobles"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@HorasExtraTriples", nc.HorasExtraTriples);
                        comando.Parameters["@HorasExtraTriples"].Direction = ParameterDirection.Input;

                        // TipoIncapacidad is sent as the number held on the row; unlike the
                        // incapacidades section, no text translation happens here.
                        comando.Parameters.AddWithValue("@TipoIncapacidad", nc.TipoIncapacidad);
                        comando.Parameters["@TipoIncapacidad"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@MontoIncapacidadIMSS", nc.MontoIncapacidadIMSS);
                        comando.Parameters["@MontoIncapacidadIMSS"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@MontoIncapacidadPatron", nc.MontoIncapacidadPatron);
                        comando.Parameters["@MontoIncapacidadPatron"].Direction = ParameterDirection.Input;

                        comando.Parameters.AddWithValue("@DiasIncapacidadPatron", nc.DiasIncapacidadPatron);
                        comando.Parameters["@DiasIncapacidadPatron"].Direction = ParameterDirection.Input;

                        // Parameter and property are both spelled DiasIncapacidadIMMS, matching
                        // the column Cargar reads.
                        comando.Parameters.AddWithValue("@DiasIncapacidadIMMS", nc.DiasIncapacidadIMMS);
                        comando.Parameters["@DiasIncapacidadIMMS"].Direction = ParameterDirection.Input;
                        
                        //Guarda información en la base de datos
                        comando.ExecuteNonQuery();
                    }
                    #endregion


                    // Reached only after every section has run without an exception. The returned
                    // key is the one the header procedure produced.
                    trans.Commit();
                    return claveNomina;
                }
                catch (DataException ex)
                {
                    // Logs under the label GuardarNomina, then rolls back the header and any child
                    // rows already sent in this transaction, and rethrows to the caller.
                    Console.WriteLine("GuardarNomina => DatabaseBinaryWriter err: {0}", ex.ToString());
                    trans.Rollback();
                    throw ex;         // Movimiento no Guardado
                }
                finally
                {
                    // Runs after a commit, a rollback or any other exception, and releases the
                    // transaction before the outer finally closes the connection.
                    trans.Dispose();
                }
            }
            catch (DataException ex)
            {
                // The outer catch only rethrows; the cleanup at this level is done by the finally
                // below.
                throw ex;
            }
            finally
            {
                // Closes and disposes the connection whether or not Open succeeded, then disposes
                // valor. The returned claveNomina is a plain int, so disposing valor does not
                // affect it.
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        public List<NominaElectronicaInfo> Cargar(NominaElectronicaInfo valor)
        {
            List<NominaElectronicaInfo> Lista = new List<NominaElectronicaInfo>();

            //Obtiene la conexion
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                // Opened inside the try: a MySqlException from Open or from any query is logged
                // and rethrown, and the finally closes the connection in every case.
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                //Obtiene el comando
                MySqlCommand comando = new MySqlCommand();
                comando.Connection = conexion;

                comando.CommandText = "stp_Nominas_Cargar";
                comando.CommandType = CommandType.StoredProcedure;

                //Agrega los parámetros
                comando.Parameters.AddWithValue("@ClaveNomina", valor.ClaveNomina);
                // FechaInicio and FechaFin go out under the names @Fecha1 and @Fecha2, which
                // differ from the names Guardar uses.
                comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@Fecha1", valor.FechaInicio);
                comando.Parameters["@Fecha1"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@Fecha2", valor.FechaFin);
                comando.Parameters["@Fecha2"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@NombreEmpleado", valor.NombreEmpleado);
                comando.Parameters["@NombreEmpleado"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@Descripcion", valor.Descripcion);
                comando.Parameters["@Descripcion"].Direction = ParameterDirection.Input;

                // Header rows are fully loaded into a DataSet before the loop. This leaves the
                // connection free for the per-row child readers, because a MySqlConnection serves
                // one open data reader at a time.
                DataSet ds = new DataSet();
                MySqlDataAdapter da = new MySqlDataAdapter();
                da.SelectCommand = comando;
                da.Fill(ds);

                // ds.Tables[0] is the procedure's first result set; each of its rows becomes one
                // returned item.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    NominaElectronicaInfo info = new NominaElectronicaInfo();

                    // Numeric columns are turned to text and then parsed. A DBNull in ClaveNomina,
                    // Total_Dias, ClaveEmpleado or EstadoActual becomes an empty string and raises
                    // a FormatException, while the text columns simply accept DBNull as an empty
                    // string.
                    info.ClaveNomina = int.Parse(dr["ClaveNomina"].ToString());
                    info.Total_Dias = double.Parse(dr["Total_Dias"].ToString());
                    info.Descripcion = dr["Descripcion"].ToString();
                    // These dates are converted straight from the column value, so the columns
                    // must not be DBNull.
                    info.FechaPago = Convert.ToDateTime(dr["FechaPago"]);
                    info.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                    info.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                    info.NombreEmpleado = dr["NombreEmpleado"].ToString();
                    info.ClaveEmpleado = int.Parse(dr["ClaveEmpleado"].ToString());
                    info.EstadoActual = int.Parse(dr["EstadoActual"].ToString());
                    info.Serie = dr["Serie"].ToString();
                    info.Folio = dr["Folio"].ToString();
                    // UUID, the seal and certificate columns and MensajeTimbrado are read as text,
                    // with DBNull becoming an empty string. The status tests below rely on that
                    // empty string.
                    info.UUID = dr["UUID"].ToString();
                    info.MensajeTimbrado = dr["MensajeTimbrado"].ToString();
                    info.NoCertificadoDigital = dr["NoCertificadoDigital"].ToString();
                    info.NoCertificadoDigitalSAT = dr["NoCertificadoDigitalSAT"].ToString();
                    info.CadenaOriginal = dr["CadenaOriginal"].ToString();
                    info.SelloDigitalCFDi = dr["SelloDigitalCFDi"].ToString();
                    info.SelloDigitalSAT = dr["SelloDigitalSAT"].ToString();
                    // FechaTimbrado goes through ToString before conversion. A DBNull is skipped
                    // and leaves FechaTimbrado at its default value.
                    if (dr["FechaTimbrado"] != DBNull.Value)
                        info.FechaTimbrado = Convert.ToDateTime(dr["FechaTimbrado"].ToString());
                    info.CadenaOriginalTFD = dr["CadenaOriginalTFD"].ToString();

                    // Employee number, name, RFC and account number come from the same header row.
                    info.NumeroEmpleado = dr["NumeroEmpleado"].ToString();
                    info.NombreEmpleado = dr["NombreEmpleado"].ToString();
                    info.RFC = dr["RFC"].ToString();
                    info.NumeroCuenta = dr["NumeroCuenta"].ToString();

                    // Status depends first on whether a UUID is present, and GuardarXml is the
                    // method that sends one. With a UUID, EstadoActual 0, 1 and 2 give "Activa",
                    // "Cancelada" and "En Proceso de Cancelación". Any other value leaves Estatus
                    // unassigned here.
                    if (info.UUID != string.Empty)
                    {
                        switch (info.EstadoActual)
                        {
                            case 0:
                                info.Estatus = "Activa";
                                break;
                            case 1:
                                info.Estatus = "Cancelada";
                                break;
                            case 2:
                                info.Estatus = "En Proceso de Cancelación";
                                break;
                        }
                    }
                    else
                    {
                        // Without a UUID, EstadoActual 1 still reads "Cancelada". Otherwise
                        // MensajeTimbrado, the field ActualizarComentario sends, is shown as the
                        // cause, and an empty message falls back to the pending text. Example: an
                        // empty UUID, EstadoActual 0 and MensajeTimbrado "X" give "CFDi no
                        // timbrado. Causa: X".
                        if (info.EstadoActual == 1)
                            info.Estatus = "Cancelada";
                        else if (info.MensajeTimbrado != string.Empty)
                            info.Estatus = "CFDi no timbrado. Causa: " + info.MensajeTimbrado;
                        else
                            info.Estatus = "CFDi no timbrado. Causa: Pendiente de Timbrar";
                    }
   
                    // Blob columns are copied only when they are not DBNull, judged by the runtime
                    // type name. When present they are cast directly to byte[]. ImagenCBB fills
                    // CodigoBarras, the same pairing GuardarXml uses when sending.
                    if (dr["Xml"].GetType().Name != "DBNull")
                        info.Xml = (byte[])dr["Xml"];

                    if (dr["ImagenCBB"].GetType().Name != "DBNull")
                        info.CodigoBarras = (byte[])dr["ImagenCBB"];

                    #region Percepciones

                    //Crea el comando
                    MySqlCommand cmd1 = new MySqlCommand();
                    // Each child section creates a fresh command on the open connection, with no
                    // transaction. Each reader is closed before the next ExecuteReader, since the
                    // connection cannot have two readers open at once.
                    cmd1.Connection = conexion;

                    cmd1.CommandText = "stp_Percepciones_Nomina_Cargar";
                    cmd1.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    cmd1.Parameters.AddWithValue("@ClaveNomina", info.ClaveNomina);
                    cmd1.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    // Every percepción field is parsed from text. Clave, ClaveInterna and Tipo are
                    // read here but never sent by Guardar; they come from whatever
                    // stp_Percepciones_Nomina_Cargar returns.
                    MySqlDataReader dr_1 = cmd1.ExecuteReader();
                    while (dr_1.Read())
                    {
                        NominaPercepcionInfo rubro = new NominaPercepcionInfo();
                        rubro.Clave = int.Parse(dr_1["Clave"].ToString());
                        rubro.ClaveNomina = int.Parse(dr_1["ClaveNomina"].ToString());
                        rubro.ClavePercepcion = int.Parse(dr_1["ClavePercepcion"].ToString());
                        rubro.Gravado = double.Parse(dr_1["Gravado"].ToString());
                        rubro.Exento = double.Parse(dr_1["Exento"].ToString());
                        rubro.ClaveInterna = dr_1["ClaveInterna"].ToString();
                        rubro.Concepto = dr_1["Concepto"].ToString();
                        rubro.Tipo = int.Parse(dr_1["Tipo"].ToString());

                        info.Percepciones.Add(rubro);
                    }
                    // Closing the reader frees the connection for the next section; leaving it
                    // open would make the next ExecuteReader on this connection fail.
                    dr_1.Close();
                    dr_1.Dispose();
                    cmd1.Dispose();
                    #endregion


                    #region Deducciones

                    //Crea el comando
                    MySqlCommand cmd2 = new MySqlCommand();
                    cmd2.Connection = conexion;

                    cmd2.CommandText = "stp_Ducciones_Nomina_Cargar";
                    cmd2.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    cmd2.Parameters.AddWithValue("@ClaveNomina", info.ClaveNomina);
                    cmd2.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    // Deducciones are read the same way, in the order the procedure returns them;
                    // that order is also the order of info.Deducciones.
                    MySqlDataReader dr_2 = cmd2.ExecuteReader();
                    while (dr_2.Read())
                    {
                        NominaDeduccionInfo rubro = new NominaDeduccionInfo();
                        rubro.Clave = int.Parse(dr_2["Clave"].ToString());
                        rubro.ClaveNomina = int.Parse(dr_2["ClaveNomina"].ToString());
                        rubro.ClaveDeduccion = int.Parse(dr_2["ClaveDeduccion"].ToString());
                        rubro.Gravado = double.Parse(dr_2["Gravado"].ToString());
                        rubro.Exento = double.Parse(dr_2["Exento"].ToString());
                        rubro.ClaveInterna = dr_2["ClaveInterna"].ToString();
                        rubro.Concepto = dr_2["Concepto"].ToString();
                        rubro.Tipo = int.Parse(dr_2["Tipo"].ToString());

                        info.Deducciones.Add(rubro);
                    }
                    dr_2.Close();
                    dr_2.Dispose();
                    cmd2.Dispose();

                    #endregion


                    #region Horas Extra

                    //Crea el comando
                    MySqlCommand cmd3 = new MySqlCommand();
                    cmd3.Connection = conexion;

                    cmd3.CommandText = "stp_Horas_Extra_Nomina_Cargar";
                    cmd3.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    cmd3.Parameters.AddWithValue("@ClaveNomina", info.ClaveNomina);
                    cmd3.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    MySqlDataReader dr_3 = cmd3.ExecuteReader();
                    while (dr_3.Read())
                    {
                        NominaHorasInfo hora = new NominaHorasInfo();
                        hora.Clave = int.Parse(dr_3["Clave"].ToString());
                        hora.ClaveNomina = int.Parse(dr_3["ClaveNomina"].ToString());
                        hora.Gravado = double.Parse(dr_3["Gravado"].ToString());
                        hora.Exento = double.Parse(dr_3["Exento"].ToString());
                        hora.Dias = double.Parse(dr_3["Dias"].ToString());
                        // The TotalHoras column feeds Horas, mirroring the @TotalHoras parameter
                        // used by Guardar.
                        hora.Horas = double.Parse(dr_3["TotalHoras"].ToString());
                        hora.Tipo = dr_3["Tipo"].ToString();

                        info.HorasExtra.Add(hora);
                    }
                    dr_3.Close();
                    dr_3.Dispose();
                    cmd3.Dispose();

                    #endregion


                    #region Incapacidades

                    //Crea el comando
                    MySqlCommand cmd4 = new MySqlCommand();
                    cmd4.Connection = conexion;

                    cmd4.CommandText = "stp_Incapacidades_Nomina_Cargar";
                    cmd4.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    cmd4.Parameters.AddWithValue("@ClaveNomina", info.ClaveNomina);
                    cmd4.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    MySqlDataReader dr_4 = cmd4.ExecuteReader();
                    while (dr_4.Read())
                    {
                        string tipo = String.Empty;
                        // Reverses the table in Guardar: 1 gives "Riesgo de Trabajo", 2 gives
                        // "Enfermedad en General" and 3 gives "Maternidad". Any other number,
                        // including the 0 Guardar sends for an unknown text, yields an empty Tipo.
                        // A DBNull Tipo fails at int.Parse.
                        switch (int.Parse(dr_4["Tipo"].ToString()))
                        {
                            case 1:
                                tipo = "Riesgo de Trabajo";
                                break;
                            case 2:
                                tipo = "Enfermedad en General";
                                break;
                            case 3:
                                tipo = "Maternidad";
                                break;
                        }

                        NominaIncapacidadInfo ii = new NominaIncapacidadInfo();
                        ii.Clave = int.Parse(dr_4["Clave"].ToString());
                        ii.ClaveNomina = int.Parse(dr_4["ClaveNomina"].ToString());
                        ii.Gravado = double.Parse(dr_4["Gravado"].ToString());
                        ii.Exento = double.Parse(dr_4["Exento"].ToString());
                        ii.Dias = double.Parse(dr_4["Dias"].ToString());
                        // The translated text, not the stored number, is what the caller sees in
                        // Tipo.
                        ii.Tipo = tipo;

                        info.Incapacidades.Add(ii);
                    }
                    dr_4.Close();
                    dr_4.Dispose();
                    cmd4.Dispose();

                    #endregion


                    #region Calculos

                    //Crea el comando
                    MySqlCommand cmd5 = new MySqlCommand();
                    cmd5.Connection = conexion;

                    cmd5.CommandText = "stp_Nomina_Calculo_Cargar";
                    cmd5.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    cmd5.Parameters.AddWithValue("@ClaveNomina", info.ClaveNomina);
                    cmd5.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    //Recupera la información
                    MySqlDataReader dr_5 = cmd5.ExecuteReader();
                    // One NominaCalculoInfo per returned row. Every column is required and parsed
                    // from text, so a DBNull in any of them ends the whole load with a
                    // FormatException that passes to the caller uncaught.
                    while (dr_5.Read())
                    {
                        NominaCalculoInfo nc = new NominaCalculoInfo();

                        nc.ClaveNomina = int.Parse(dr_5["ClaveNomina"].ToString());
                        nc.ClaveEmpleado = int.Parse(dr_5["ClaveEmpleado"].ToString());
                        nc.SueldoTotal = double.Parse(dr_5["SueldoTotal"].ToString());
                        nc.Dias = double.Parse(dr_5["Dias"].ToString());
                        nc.DiasDomingo = int.Parse(dr_5["DiasDomingo"].ToString());
                        nc.MontoDomingo = double.Parse(dr_5["MontoDomingo"].ToString());
                        nc.PreIMSS = double.Parse(dr_5["PreIMSS"].ToString());
                        nc.IMSS = double.Parse(dr_5["IMSS"].ToString());
                        nc.TotalIMSS = double.Parse(dr_5["TotalIMSS"].ToString());
                        nc.OperacionIMSS2 = double.Parse(dr_5["OperacionIMSS2"].ToString());
                        nc.OperacionIMSS = double.Parse(dr_5["OperacionIMSS"].ToString());
                        nc.SBC = double.Parse(dr_5["SBC"].ToString());
                        nc.OperacionSBC = double.Parse(dr_5["OperacionSBC"].ToString());
                        nc.Subsidio = double.Parse(dr_5["Subsidio"].ToString());
                        nc.CASDev = double.Parse(dr_5["CASDev"].ToString());
                        nc.IRSRet = double.Parse(dr_5["IRSRet"].ToString());
                        nc.ISR113 = double.Parse(dr_5["ISR113"].ToString());
                        nc.ISR = double.Parse(dr_5["ISR"].ToString());
                        nc.Operacion = double.Parse(dr_5["Operacion"].ToString());
                        nc.BGRV = double.Parse(dr_5["BGRV"].ToString());
                        nc.LimiteInferior = double.Parse(dr_5["LimiteInferior"].ToString());
                        nc.Porcentaje = double.Parse(dr_5["Porcentaje"].ToString());
                        nc.CuotaFija = double.Parse(dr_5["CuotaFija"].ToString());
                        nc.CAS = double.Parse(dr_5["CAS"].ToString());
                        nc.PrimaDominicalE = double.Parse(dr_5["PrimaDominicalE"].ToString());
                        nc.PrimaVacacional = double.Parse(dr_5["PrimaVacacional"].ToString());
                        nc.DiasVacaciones = int.Parse(dr_5["DiasVacaciones"].ToString());
                        nc.MontoVacaciones = double.Parse(dr_5["MontoVacaciones"].ToString());
                        nc.SueldoDiario = double.Parse(dr_5["SueldoDiario"].ToString());
                        nc.Asistencia = double.Parse(dr_5["Asistencia"].ToString());
                        // Flags are stored as integers: exactly 1 means true and any other number
                        // means false. Example: 0 and 2 both give false.
                        nc.AsistenciaGravada = (int.Parse(dr_5["AsistenciaGravada"].ToString()) == 1) ? true : false;
                        nc.Puntualidad = double.Parse(dr_5["Puntualidad"].ToString());
                        nc.PuntualidadGravada = (int.Parse(dr_5["PuntualidadGravada"].ToString()) == 1) ? true : false;
                        nc.PrimaDominical = double.Parse(dr_5["PrimaDominical"].ToString());
                        nc.TotalHorasExtraDobles = double.Parse(dr_5["TotalHorasExtraDobles"].ToString());
                        nc.TotalHorasExtraTriples = double.Parse(dr_5["TotalHorasExtraTriples"].ToString());
                        nc.HorasExtraDobles = double.Parse(dr_5["HorasExtraDobles"].ToString());
                        nc.HorasExtraTriples = double.Parse(dr_5["HorasExtraTriples"].ToString());
                        // TipoIncapacidad stays numeric here; only the incapacidades section
                        // translates its Tipo to text.
                        nc.TipoIncapacidad = int.Parse(dr_5["TipoIncapacidad"].ToString());
                        nc.MontoIncapacidadIMSS = double.Parse(dr_5["MontoIncapacidadIMSS"].ToString());
                        nc.MontoIncapacidadPatron = double.Parse(dr_5["MontoIncapacidadPatron"].ToString());

                        nc.DiasIncapacidadPatron = int.Parse(dr_5["DiasIncapacidadPatron"].ToString());
                        nc.DiasIncapacidadIMMS = int.Parse(dr_5["DiasIncapacidadIMMS"].ToString());

                        info.NominaCalculo.Add(nc);
                    }
                    dr_5.Close();
                    dr_5.Dispose();
                    cmd5.Dispose();

                    #endregion


                    // Net amount: snG sums Gravado plus Exento over all percepciones, and snD does
                    // the same over all deducciones. Deductions with ClaveDeduccion 2 are also
                    // summed into ISR and the others into isrNG, yet all of them count in snD.
                    // Example: percepciones of 1000 + 200 and deducciones of 150 (clave 2) and 50
                    // give snG 1200, snD 200 and MontoNomina 1000.
                    double snG = 0;
                    double snD = 0;
                    double ISR = 0;
                    double isrNG = 0;

                    foreach (NominaPercepcionInfo percepcion in info.Percepciones)
                    {
                        snG += percepcion.Gravado + percepcion.Exento;
                    }

                    foreach (NominaDeduccionInfo deduccion in info.Deducciones)
                    {
                        if (deduccion.ClaveDeduccion == 2)
                            ISR += (deduccion.Gravado + deduccion.Exento);
                        else
                            isrNG += (deduccion.Gravado + deduccion.Exento);

                        snD += (deduccion.Gravado + deduccion.Exento);
                    }

                    //obtiene el monto total
                    info.MontoNomina = (snG - snD);
                    // A record is added only after all five child sections and its total are
                    // filled, so each returned item is complete.
                    Lista.Add(info);
                }

                // The list is built fresh on each call; nothing is kept between calls.
                return Lista;
            }
            catch (MySqlException ex)
            {
                // Only MySqlException is logged here. Parse and cast errors pass through uncaught,
                // and the finally still closes the connection.
                Console.WriteLine("CargarNomina => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
            }
        }

        /// <summary>
        /// Sends ClaveNomina and EstadoActual to stp_Nominas_Cancelar in its own transaction and
        /// returns 1 once committed. The caller chooses the state to send; Cargar reads 1 as
        /// "Cancelada" and 2 as "En Proceso de Cancelación". valor is disposed afterwards.
        /// </summary>
        public int Cancelar(NominaElectronicaInfo valor)
        {
            //Obtiene la conexion
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlTransaction trans = conexion.BeginTransaction();

                try
                {
                    //Obtiene el comando
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = conexion;
                    comando.Transaction = trans;

                    comando.CommandText = "stp_Nominas_Cancelar";
                    comando.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    comando.Parameters.AddWithValue("@ClaveNomina", valor.ClaveNomina);
                    comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@EstadoActual", valor.EstadoActual);
                    comando.Parameters["@EstadoActual"].Direction = ParameterDirection.Input;

                    // Ejectua comando
                    comando.ExecuteNonQuery();

                    // Confirma transaccion
                    trans.Commit();
                    // The return value is always 1 when reached; a failure reaches the caller only
                    // as an exception.
                    return 1;              // Movimiento Guardado
                }
                catch (DataException ex)
                {
                    // Logs under the label BorrarNomina, then rolls back the update and rethrows.
                    Console.WriteLine("BorrarNomina => DatabaseBinaryWriter err: {0}", ex.ToString());
                    trans.Rollback();
                    throw ex;              // Movimiento no Guardado
                }
                finally
                {
                    trans.Dispose();
                }
            }
            catch (DataException ex)
            {
                throw ex;
            }
            finally
            {
                // Same cleanup as Guardar: the connection is closed and valor is disposed whether
                // or not the update succeeded.
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Sends SelloDigitalCFDi, CadenaOriginal and NoCertificadoDigital for an existing
        /// ClaveNomina through stp_Nominas_Insertar_Cadena, in one transaction. Cargar reads
        /// columns of the same names back as text. Returns 1 on commit, and valor is disposed in
        /// every case.
        /// </summary>
        public int GuardarCadena(NominaElectronicaInfo valor)
        {
            //Obtiene la conexion
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlTransaction trans = conexion.BeginTransaction();
                try
                {
                    //Obtiene el comando
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = conexion;
                    comando.Transaction = trans;

                    comando.CommandText = "stp_Nominas_Insertar_Cadena";
                    comando.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    comando.Parameters.AddWithValue("@ClaveNomina", valor.ClaveNomina);
                    // ClaveNomina identifies the payroll to update; the value Guardar returns is
                    // such a key.
                    comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@SelloDigitalCFDi", valor.SelloDigitalCFDi);
                    comando.Parameters["@SelloDigitalCFDi"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@CadenaOriginal", valor.CadenaOriginal);
                    comando.Parameters["@CadenaOriginal"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@NoCertificadoDigital", valor.NoCertificadoDigital);
                    comando.Parameters["@NoCertificadoDigital"].Direction = ParameterDirection.Input;

                    // Ejectua comando
                    comando.ExecuteNonQuery();

                    // Confirma transaccion
                    trans.Commit();
                    return 1;              // Movimiento Guardado
                }
                catch (DataException ex)
                {
                    Console.WriteLine("GuardarNomina => DatabaseBinaryWriter err: {0}", ex.ToString());
                    trans.Rollback();
                    throw ex;              // Movimiento no Guardado
                }
                finally
                {
                    trans.Dispose();
                }
            }
            catch (DataException ex)
            {
                throw ex;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Sends the stamped result through stp_Nominas_Insertar_XMl: Xml and CodigoBarras as byte
        /// arrays, plus NumeroCuenta, SelloDigitalSAT, UUID, FechaTimbrado, NoCertificadoDigitalSAT
        /// and CadenaOriginalTFD. A non-empty UUID is what moves Cargar from the "CFDi no timbrado"
        /// texts to the status based on EstadoActual. Returns 1 on commit, and valor is disposed.
        /// </summary>
        public int GuardarXml(NominaElectronicaInfo valor)
        {
            //Obtiene la conexion
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlTransaction trans = conexion.BeginTransaction();
                try
                {
                    //Obtiene el comando
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = conexion;
                    comando.Transaction = trans;

                    comando.CommandText = "stp_Nominas_Insertar_XMl";
                    comando.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    comando.Parameters.AddWithValue("@ClaveNomina", valor.ClaveNomina);
                    comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Xml", valor.Xml);
                    // Xml travels as the byte array held on valor, and Cargar casts the same
                    // column back to byte[].
                    comando.Parameters["@Xml"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@NumeroCuenta", valor.NumeroCuenta);
                    comando.Parameters["@NumeroCuenta"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@ImagenCBB", valor.CodigoBarras);
                    // CodigoBarras is sent as @ImagenCBB, the column Cargar copies back into
                    // CodigoBarras.
                    comando.Parameters["@ImagenCBB"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@SelloDigitalSAT", valor.SelloDigitalSAT);
                    comando.Parameters["@SelloDigitalSAT"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@UUID", valor.UUID);
                    comando.Parameters["@UUID"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@FechaTimbrado", valor.FechaTimbrado);
                    // FechaTimbrado is sent as held on valor; on the read side Cargar skips the
                    // column when it is DBNull.
                    comando.Parameters["@FechaTimbrado"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@NoCertificadoDigitalSAT", valor.NoCertificadoDigitalSAT);
                    comando.Parameters["@NoCertificadoDigitalSAT"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@CadenaOriginalTFD", valor.CadenaOriginalTFD);
                    comando.Parameters["@CadenaOriginalTFD"].Direction = ParameterDirection.Input;

                    // Ejectua comando
                    comando.ExecuteNonQuery();

                    // Confirma transaccion
                    trans.Commit();
                    return 1;              // Movimiento Guardado
                }
                catch (DataException ex)
                {
                    Console.WriteLine("GuardarNomina => DatabaseBinaryWriter err: {0}", ex.ToString());
                    trans.Rollback();
                    throw ex;              // Movimiento no Guardado
                }
                finally
                {
                    trans.Dispose();
                }
            }
            catch (DataException ex)
            {
                throw ex;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Sends MensajeTimbrado for ClaveNomina through stp_Nominas_Actualizar_Comentario in one
        /// transaction. While no UUID is stored, Cargar shows this message as the cause in Estatus.
        /// Returns 1 on commit, and valor is disposed.
        /// </summary>
        public int ActualizarComentario(NominaElectronicaInfo valor)
        {
            //Obtiene la conexion
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlTransaction trans = conexion.BeginTransaction();
                try
                {
                    //Obtiene el comando
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = conexion;
                    comando.Transaction = trans;

                    comando.CommandText = "stp_Nominas_Actualizar_Comentario";
                    comando.CommandType = CommandType.StoredProcedure;

                    //Agrega los parámetros
                    comando.Parameters.AddWithValue("@ClaveNomina", valor.ClaveNomina);
                    comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@MensajeTimbrado", valor.MensajeTimbrado);
                    comando.Parameters["@MensajeTimbrado"].Direction = ParameterDirection.Input;

                    // Ejectua comando
                    comando.ExecuteNonQuery();

                    // Confirma transaccion
                    trans.Commit();
                    return 1;              // Movimiento Guardado
                }
                catch (DataException ex)
                {
                    Console.WriteLine("GuardarNomina => DatabaseBinaryWriter err: {0}", ex.ToString());
                    trans.Rollback();
                    throw ex;              // Movimiento no Guardado
                }
                finally
                {
                    trans.Dispose();
                }
            }
            catch (DataException ex)
            {
                throw ex;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        public List<NominaCalculoInfo> CargarCalculos(NominaCalculoInfo valor)
        {
            List<NominaCalculoInfo> Lista = new List<NominaCalculoInfo>();
            List<NominaElectronicaInfo> nominas = new List<NominaElectronicaInfo>();

            //Obtiene la conexion
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                //Obtiene el comando
                MySqlCommand comando = new MySqlCommand();
                comando.Connection = conexion;

                comando.CommandText = "stp_Nominas_Cargar";
                comando.CommandType = CommandType.StoredProcedure;

                //Agrega los parámetros
                comando.Parameters.AddWithValue("@ClaveNomina", valor.ClaveNomina);
                comando.Parameters["@ClaveNomina"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@Fecha1", valor.FechaInicio);
                comando.Parameters["@Fecha1"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@Fecha2", valor.FechaFin);
                comando.Parameters["@Fecha2"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@NombreEmpleado", valor.NombreEmpleado);
                comando.Parameters["@NombreEmpleado"].Direction = ParameterDirection.Input;                

                // As in Cargar, all header rows are buffered in a DataSet before mapping.
                DataSet ds = new DataSet();
                MySqlDataAdapter da = new MySqlDataAdapter();
                da.SelectCommand = comando;
                da.Fill(ds);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    NominaElectronicaInfo info = new NominaElectronicaInfo();
                    info.ClaveNomina = int.Parse(dr["ClaveNomina"].ToString());
                    info.Total_Dias = double.Parse(dr["Total_Dias"].ToString());
                    info.Descripcion = dr["Descripcion"].ToString();
                    info.FechaPago = Convert.ToDateTime(dr["FechaPago"]);
                    info.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                    info.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                    info.NombreEmpleado = dr["NombreEmpleado"].ToString();
                    info.ClaveEmpleado = int.Parse(dr["ClaveEmpleado"].ToString());
                    info.EstadoActual = int.Parse(dr["EstadoActual"].ToString());
                    info.Serie = dr["Serie"].ToString();
                    info.Folio = dr["Folio"].ToString();
                    info.UUID = dr["UUID"].ToString();
                    info.MensajeTimbrado = dr["MensajeTimbrado"].ToString();
                    info.NoCertificadoDigital = dr["NoCertificadoDigital"].ToString();
                    info.NoCertificadoDigitalSAT = dr["NoCertificadoDigitalSAT"].ToString();
                    info.CadenaOriginal = dr["CadenaOriginal"].ToString();
                    info.SelloDigitalCFDi = dr["SelloDigitalCFDi"].ToString();
                    info.SelloDigitalSAT = dr["SelloDigitalSAT"].ToString();
                    // This line has no DBNull check. A DBNull becomes an empty string that
                    // Convert.ToDateTime cannot parse, so FechaTimbrado must hold a value on every
                    // matching row for this loop to finish.
                    info.FechaTimbrado = Convert.ToDateTime(dr["FechaTimbrado"].ToString());
                    info.CadenaOriginalTFD = dr["CadenaOriginalTFD"].ToString();

                    info.NumeroEmpleado = dr["NumeroEmpleado"].ToString();
                    info.NombreEmpleado = dr["NombreEmpleado"].ToString();
                    info.RFC = dr["RFC"].ToString();
                    info.NumeroCuenta = dr["NumeroCuenta"].ToString();

                    nominas.Add(info);
                }

                return Lista;
            }
            catch (MySqlException ex)
            {
                // Logged with the same CargarNomina label as Cargar, then rethrown; the finally
                // closes the connection.
                Console.WriteLine("CargarNomina => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Only suppresses finalization. The class keeps no connection or other resource between
        /// calls, so there is nothing else to release.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
