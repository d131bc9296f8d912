/*
 * Saves, loads and deletes payroll templates (plantillas) in MySQL through stored procedures.
 * Guardar writes the template header and then, in one transaction, replaces its employee rows and
 * inserts each employee's percepciones, deducciones, horas extra and incapacidades. Each generated
 * key is passed down to the child rows. Cargar reads the matching templates and, for each employee
 * row, runs one more query per child kind to rebuild the same object tree. Borrar deletes one
 * template by key, also in a transaction. Each method opens and closes its own connection from
 * Settings.Default.CadenaConexion, and the class has no fields, so its calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Implements IDisposable only so callers can wrap it in a using block; it owns no resources
    /// between calls, because every connection is created and released inside a single method.
    /// </summary>
    public class PlantillaDatos : IDisposable
    {
        public PlantillaDatos()
        {
        }

        /// <summary>
        /// Este método guarda la plantilla proporcionada como argumento junto con
        /// sus empleados, percepciones, deducciones, horas extra e incapacidades,
        /// dentro de una transacción. En el caso de error, lo propaga, después de
        /// liberar la conexión.
        /// </summary>
        public void Guardar(PlantillaInfo valor)
        {
            // The connection is created outside the try so the outer finally can always close and
            // dispose it, even when Open or BeginTransaction throws.
            MySqlConnection cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                // Every command below is enlisted in this transaction, so the header, the employee
                // deletion and all child inserts are committed together or not at all.
                MySqlTransaction transaccion = cnn.BeginTransaction();
                try
                {
                    // One command object is reused for every procedure call. That is why each step
                    // clears Parameters and resets CommandText before adding its own values; stale
                    // parameters would otherwise be sent to the next procedure.
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = cnn;
                    cmd.Transaction = transaccion;

                    cmd.CommandText = "stp_Plantillas_Guardar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    // ClavePlantilla is passed as given, so the stored procedure decides whether
                    // it inserts or updates. The key it returns is used for the children in either
                    // case.
                    cmd.Parameters.AddWithValue("@ClavePlantilla", valor.ClavePlantilla);
                    cmd.Parameters["@ClavePlantilla"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@Nombre", valor.Nombre);
                    cmd.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@Descripcion", valor.Descripcion);
                    cmd.Parameters["@Descripcion"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@Fecha", valor.FechaPago);
                    cmd.Parameters["@Fecha"].Direction = ParameterDirection.Input;

                    // ExecuteScalar must return a row whose first column converts to an integer. A
                    // null result makes ToString throw, and non-numeric text makes int.Parse
                    // throw, which aborts the save before any child row is written.
                    int idPlantilla = int.Parse(cmd.ExecuteScalar().ToString());

                    // Existing employee rows are removed by the caller's ClavePlantilla, not by
                    // idPlantilla, before the current list is inserted again. The list in valor
                    // therefore replaces what was stored rather than being merged with it.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "stp_EmpleadosPlantillas_Borrar";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ClavePlantilla", valor.ClavePlantilla);
                    cmd.Parameters["@ClavePlantilla"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();

                    // Holds the key returned for the employee row currently being saved. Every
                    // child insert inside the loop uses it as its parent key, so it must be
                    // assigned before any of the inner loops run.
                    int idEmpleadosPlantilla = 0;
                    // An empty EmpleadosPlantillas list still commits the header and the deletion,
                    // leaving the template with no employees.
                    foreach (EmpleadosPlantillaInfo plantilla in valor.EmpleadosPlantillas)
                    {
                        cmd.Parameters.Clear();
                        cmd.CommandText = "stp_EmpleadosPlantillas_Guardar";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@ClaveEmpleadosPlantilla", plantilla.ClaveEmpleadosPlantilla);
                        cmd.Parameters["@ClaveEmpleadosPlantilla"].Direction = ParameterDirection.Input;
                        cmd.Parameters.AddWithValue("@ClaveEmpleado", plantilla.ClaveEmpleado);
                        cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;
                        cmd.Parameters.AddWithValue("@ClavePlantilla", idPlantilla);
                        cmd.Parameters["@ClavePlantilla"].Direction = ParameterDirection.Input;
                        // The new employee-row key is read the same way as idPlantilla and must
                        // also be a non-null integer. Each employee gets its own key, so children
                        // are never attached to the previous employee.
                        idEmpleadosPlantilla = int.Parse(cmd.ExecuteScalar().ToString());

                        //percepciones
                        foreach (EmpleadoPercepcionInfo percepcion in plantilla.Percepciones)
                        {
                            // Each percepción is inserted under idEmpleadosPlantilla together with
                            // its own ClaveEmpleadoPercepcion, ClavePercepcion, Gravado, Exento
                            // and Concepto. ClaveInterna and ClaveEmpleado, which Cargar fills,
                            // are not sent.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "stp_EmpleadoPercepciones_Guardar";
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@ClaveEmpleadosPlantilla", idEmpleadosPlantilla);
                            cmd.Parameters["@ClaveEmpleadosPlantilla"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@ClaveEmpleadoPercepcion", percepcion.ClaveEmpleadoPercepcion);
                            cmd.Parameters["@ClaveEmpleadoPercepcion"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@ClavePercepcion", percepcion.ClavePercepcion);
                            cmd.Parameters["@ClavePercepcion"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Gravado", percepcion.Gravado);
                            cmd.Parameters["@Gravado"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Exento", percepcion.Exento);
                            cmd.Parameters["@Exento"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Concepto", percepcion.Concepto);
                            cmd.Parameters["@Concepto"].Direction = ParameterDirection.Input;
                            cmd.ExecuteNonQuery();
                        }
                        //Deducciones
                        foreach (EmpleadoDeduccionInfo Deduccion in plantilla.Deducciones)
                        {
                            // Deducciones follow the same parameter pattern as percepciones but
                            // call their own procedure name. Only the amounts, the catalog key and
                            // the Concepto are written.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "stp_EmpleadoDucciones_Guardar";
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@ClaveEmpleadosPlantilla", idEmpleadosPlantilla);
                            cmd.Parameters["@ClaveEmpleadosPlantilla"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@ClaveEmpleadoDeduccion", Deduccion.ClaveEmpleadoDeduccion);
                            cmd.Parameters["@ClaveEmpleadoDeduccion"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@ClaveDeduccion", Deduccion.ClaveDeduccion);
                            cmd.Parameters["@ClaveDeduccion"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Gravado", Deduccion.Gravado);
                            cmd.Parameters["@Gravado"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Exento", Deduccion.Exento);
                            cmd.Parameters["@Exento"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Concepto", Deduccion.Concepto);
                            cmd.Parameters["@Concepto"].Direction = ParameterDirection.Input;
                            cmd.ExecuteNonQuery();
                        }
                        //Horas
                        foreach (EmpleadoHorasInfo Horas in plantilla.HorasExtra)
                        {
                            // The Horas property is sent as @TotalHoras, and Gravado and Exento
                            // are sent as @ImporteGravado and @ImporteExento. Cargar maps them
                            // back from the TotalHoras, Gravado and Exento columns.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "stp_HorasExtraPlantillas_Guardar";
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@ClaveEmpleadosPlantilla", idEmpleadosPlantilla);
                            cmd.Parameters["@ClaveEmpleadosPlantilla"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Dias", Horas.Dias);
                            cmd.Parameters["@Dias"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Tipo", Horas.Tipo);
                            cmd.Parameters["@Tipo"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@TotalHoras", Horas.Horas);
                            cmd.Parameters["@TotalHoras"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@ImporteGravado", Horas.Gravado);
                            cmd.Parameters["@ImporteGravado"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@ImporteExento", Horas.Exento);
                            cmd.Parameters["@ImporteExento"].Direction = ParameterDirection.Input;
                            cmd.ExecuteNonQuery();
                        }
                        //Incapacidades
                        foreach (EmpleadoIncapacidadInfo Incapacidad in plantilla.Incapacidades)
                        {
                            // Incapacidades are saved with an integer type code instead of the
                            // text held in Tipo, and Cargar reverses this mapping.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "stp_IncapacidadesPlantillas_Guardar";
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Clear();
                            // Tipo starts at 0, so any text other than the three exact labels is
                            // stored as 0. Matching is case-sensitive: "Maternidad" gives 3, but
                            // "maternidad" gives 0. Cargar maps 0 back to an empty string.
                            int tipo = 0;
                            switch (Incapacidad.Tipo)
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
                            cmd.Parameters.AddWithValue("@ClaveEmpleadosPlantilla", idEmpleadosPlantilla);
                            cmd.Parameters["@ClaveEmpleadosPlantilla"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Dias", Incapacidad.Dias);
                            cmd.Parameters["@Dias"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@Tipo", tipo);
                            cmd.Parameters["@Tipo"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@DescuentoGravado", Incapacidad.Gravado);
                            cmd.Parameters["@DescuentoGravado"].Direction = ParameterDirection.Input;
                            cmd.Parameters.AddWithValue("@DescuentoExento", Incapacidad.Exento);
                            cmd.Parameters["@DescuentoExento"].Direction = ParameterDirection.Input;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // The commit is reached only after every employee and all of its children have
                    // been written. An exception anywhere above skips it.
                    transaccion.Commit();
                }
                catch (DataException ex)
                {
                    // The handler logs to the console, rolls back and rethrows, so the caller
                    // still sees the failure. It only handles exceptions of type DataException.
                    Console.WriteLine("GuardarPlantilla => DatabaseBinaryWriter err: {0}", ex.ToString());
                    transaccion.Rollback();
                    throw ex;
                }
                finally {
                    // Disposing the transaction in finally releases it on every path. If the
                    // commit was not reached, the pending changes are not kept.
                    transaccion.Dispose();
                }
            }
            catch (DataException ex)
            {
                // Exceptions are rethrown after the inner handler. The finally below still runs
                // first, so the connection is released before the caller sees the error.
                throw ex;
            }
            finally
            {
                // Runs whether the save succeeded or failed, so no connection from this method
                // stays open.
                cnn.Close();
                cnn.Dispose();
                // The argument is disposed after every call, on success or on error. Callers must
                // not use the same PlantillaInfo after passing it to Guardar.
                valor.Dispose();
            }

        }

        /// <summary>
        /// Este método carga las plantillas que cumplen con los criterios
        /// proporcionados, con el detalle de sus empleados.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public List<PlantillaInfo> Cargar(PlantillaInfo valor)
        {
            // Filled with one PlantillaInfo per row of the first result table, in the order the
            // procedure returns them. If no row matches, the list is returned empty rather than
            // null.
            List<PlantillaInfo> plantillas = new List<PlantillaInfo>();
            // As in Guardar, the connection is created before the try so the finally can always
            // release it.
            MySqlConnection cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;

                cmd.CommandText = "stp_Plantillas_Cargar";
                cmd.CommandType = CommandType.StoredProcedure;

                // ClavePlantilla, Nombre and Diferente are the search criteria. How they filter is
                // decided inside stp_Plantillas_Cargar, so the same PlantillaInfo type is used
                // both as a filter and as a result.
                cmd.Parameters.AddWithValue("@ClavePlantilla", valor.ClavePlantilla);
                cmd.Parameters["@ClavePlantilla"].Direction = ParameterDirection.Input;
                cmd.Parameters.AddWithValue("@Nombre", valor.Nombre);
                cmd.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                cmd.Parameters.AddWithValue("@Diferente", valor.Diferente);
                cmd.Parameters["@Diferente"].Direction = ParameterDirection.Input;

                // Fill reads the whole template result into memory and releases the reader. This
                // leaves the connection free for the nested queries that are run while looping
                // over the rows.
                DataSet DS = new DataSet();
                MySqlDataAdapter MDA = new MySqlDataAdapter();
                MDA.SelectCommand = cmd;
                MDA.Fill(DS);

                // Only Tables[0] is read, and any further result sets from the procedure are
                // ignored. A null ClavePlantilla makes int.Parse throw, and a null FechaPago makes
                // Convert.ToDateTime throw.
                foreach (DataRow values in DS.Tables[0].Rows)
                {
                    PlantillaInfo plantilla = new PlantillaInfo();
                    plantilla.ClavePlantilla = int.Parse(values["ClavePlantilla"].ToString());
                    plantilla.Nombre = Convert.ToString(values["Nombre"]);
                    plantilla.Descripcion = values["Descripcion"].ToString();
                    plantilla.FechaPago = Convert.ToDateTime(values["FechaPago"]);

                    // load employees
                    MySqlCommand cmdEmp = new MySqlCommand();
                    cmdEmp.Connection = cnn;
                    cmdEmp.CommandText = "stp_EmpleadosPlantillas_Cargar";
                    cmdEmp.CommandType = CommandType.StoredProcedure;
                    // Employees are fetched with the key that came from the database row, not with
                    // the filter value in valor, so each template gets only its own employees.
                    cmdEmp.Parameters.AddWithValue("@ClavePlantilla", plantilla.ClavePlantilla);
                    cmdEmp.Parameters["@ClavePlantilla"].Direction = ParameterDirection.Input;
                    // The employee filter is always 0 here, and that fixed value is what the
                    // procedure receives for every template loaded.
                    cmdEmp.Parameters.AddWithValue("@ClaveEmpleado", 0);
                    cmdEmp.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;
                    DataSet DSEmpleados = new DataSet();
                    MySqlDataAdapter MDAEmpleados = new MySqlDataAdapter();
                    MDAEmpleados.SelectCommand = cmdEmp;
                    // Employees are also buffered in a DataSet. Their rows can then be walked
                    // while the child readers below reuse the same connection one at a time.
                    MDAEmpleados.Fill(DSEmpleados);

                    // Every numeric column here goes through int.Parse on its string form, so a
                    // NULL in ClaveEmpleado, ClavePlantilla or NumeroEmpleado throws and aborts
                    // the whole load.
                    foreach (DataRow item in DSEmpleados.Tables[0].Rows)
                    {
                        EmpleadosPlantillaInfo employeePlantilla = new EmpleadosPlantillaInfo();
                        employeePlantilla.ClaveEmpleadosPlantilla = int.Parse(item["ClaveEmpleadosPlantilla"].ToString());
                        employeePlantilla.ClaveEmpleado = int.Parse(item["ClaveEmpleado"].ToString());
                        employeePlantilla.ClavePlantilla = int.Parse(item["ClavePlantilla"].ToString());
                        employeePlantilla.Numero = int.Parse(item["NumeroEmpleado"].ToString());
                        employeePlantilla.Nombre = item["NombreEmpleado"].ToString();

                        // load percepciones
                        MySqlCommand cmdPercepciones = new MySqlCommand();
                        cmdPercepciones.Connection = cnn;
                        cmdPercepciones.CommandText = "stp_EmpleadoPercepciones_Cargar";
                        cmdPercepciones.CommandType = CommandType.StoredProcedure;
                        cmdPercepciones.Parameters.AddWithValue("@ClaveEmpleadosPlantilla", employeePlantilla.ClaveEmpleadosPlantilla);
                        cmdPercepciones.Parameters["@ClaveEmpleadosPlantilla"].Direction = ParameterDirection.Input;
                        // As with employees, the percepción filter is fixed at 0 and only
                        // ClaveEmpleadosPlantilla changes per call.
                        cmdPercepciones.Parameters.AddWithValue("@ClavePercepcion", 0);
                        cmdPercepciones.Parameters["@ClavePercepcion"].Direction = ParameterDirection.Input;
                        // Children are read with a streaming reader rather than a DataSet. Each
                        // reader has to be closed before the next command runs on the connection,
                        // because MySQL Connector/NET allows only one open reader per connection.
                        MySqlDataReader drPercepciones = cmdPercepciones.ExecuteReader();
                        while (drPercepciones.Read())
                        {
                            EmpleadoPercepcionInfo percepcion = new EmpleadoPercepcionInfo();
                            percepcion.ClaveEmpleadoPercepcion = int.Parse(drPercepciones["ClaveEmpleadoPercepcion"].ToString());
                            percepcion.ClaveEmpleadosPlantilla = int.Parse(drPercepciones["ClaveEmpleadosPlantilla"].ToString());
                            percepcion.ClavePercepcion = int.Parse(drPercepciones["ClavePercepcion"].ToString());
                            // The amounts are parsed with double.Parse on the column's text in the
                            // current culture. For example, "1500.50" parses as expected with a
                            // period decimal separator, but can fail or change value under a
                            // comma-decimal culture.
                            percepcion.Gravado = double.Parse(drPercepciones["Gravado"].ToString());
                            percepcion.Exento = double.Parse(drPercepciones["Exento"].ToString());
                            percepcion.ClaveInterna = drPercepciones["ClaveInterna"].ToString();
                            percepcion.Concepto = drPercepciones["Concepto"].ToString();
                            // ClaveEmpleado is not a column of this result. It is copied from the
                            // parent employee row, so each child carries its owner's key.
                            percepcion.ClaveEmpleado = employeePlantilla.ClaveEmpleado;
                            employeePlantilla.Percepciones.Add(percepcion);
                        }
                        // Closing the reader here frees the connection for the deducciones query.
                        // Without it, the next ExecuteReader on the same connection fails.
                        drPercepciones.Close(); drPercepciones.Dispose();
                        cmdPercepciones.Dispose();
                        // load deducciones
                        MySqlCommand cmdDeducciones = new MySqlCommand();
                        cmdDeducciones.Connection = cnn;
                        cmdDeducciones.CommandText = "stp_EmpleadoDeducciones_Cargar";
                        cmdDeducciones.CommandType = CommandType.StoredProcedure;
                        cmdDeducciones.Parameters.AddWithValue("@ClaveEmpleadosPlantilla", employeePlantilla.ClaveEmpleadosPlantilla);
                        cmdDeducciones.Parameters["@ClaveEmpleadosPlantilla"].Direction = ParameterDirection.Input;
                        cmdDeducciones.Parameters.AddWithValue("@ClaveDeduccion", 0);
                        cmdDeducciones.Parameters["@ClaveDeduccion"].Direction = ParameterDirection.Input;
                        // Same pattern as percepciones: fixed filter 0, parse each row, attach the
                        // employee key, then close the reader before the next query.
                        MySqlDataReader drDeducciones = cmdDeducciones.ExecuteReader();
                        while (drDeducciones.Read())
                        {
                            EmpleadoDeduccionInfo deduccion = new EmpleadoDeduccionInfo();
                            deduccion.ClaveEmpleadoDeduccion = int.Parse(drDeducciones["ClaveEmpleadoDeduccion"].ToString());
                            deduccion.ClaveEmpleadosPlantilla = int.Parse(drDeducciones["ClaveEmpleadosPlantilla"].ToString());
                            deduccion.ClaveDeduccion = int.Parse(drDeducciones["ClaveDeduccion"].ToString());
                            deduccion.Gravado = double.Parse(drDeducciones["Gravado"].ToString());
                            deduccion.Exento = double.Parse(drDeducciones["Exento"].ToString());
                            deduccion.ClaveInterna = drDeducciones["ClaveInterna"].ToString();
                            deduccion.Concepto = drDeducciones["Concepto"].ToString();
                            deduccion.ClaveEmpleado = employeePlantilla.ClaveEmpleado;
                            employeePlantilla.Deducciones.Add(deduccion);
                        }

                        drDeducciones.Close(); drDeducciones.Dispose();
                        cmdDeducciones.Dispose();
                        // Horas extra take only the employee-row key and no second filter
                        // parameter.
                        MySqlCommand cmdHoras = new MySqlCommand();
                        cmdHoras.Connection = cnn;
                        cmdHoras.CommandText = "stp_HorasExtraPlantillas_Cargar";
                        cmdHoras.CommandType = CommandType.StoredProcedure;
                        cmdHoras.Parameters.AddWithValue("@ClaveEmpleadosPlantilla", employeePlantilla.ClaveEmpleadosPlantilla);
                        cmdHoras.Parameters["@ClaveEmpleadosPlantilla"].Direction = ParameterDirection.Input;
                        MySqlDataReader drHoras = cmdHoras.ExecuteReader();
                        while (drHoras.Read())
                        {
                            EmpleadoHorasInfo horas = new EmpleadoHorasInfo();
                            // This result names its key column Clave instead of a prefixed name.
                            // Horas is read from TotalHoras, matching the @TotalHoras parameter
                            // used in Guardar.
                            horas.ClaveEmpleadoHoras = int.Parse(drHoras["Clave"].ToString());
                            horas.ClaveEmpleadosPlantilla = int.Parse(drHoras["ClaveEmpleadosPlantilla"].ToString());
                            horas.Gravado = double.Parse(drHoras["Gravado"].ToString());
                            horas.Exento = double.Parse(drHoras["Exento"].ToString());
                            horas.Dias = double.Parse(drHoras["Dias"].ToString());
                            horas.Horas = double.Parse(drHoras["TotalHoras"].ToString());
                            // Tipo is kept as text for horas extra, unlike incapacidades, whose
                            // type is converted from an integer.
                            horas.Tipo =drHoras["Tipo"].ToString();
                            horas.ClaveEmpleado = employeePlantilla.ClaveEmpleado;
                            employeePlantilla.HorasExtra.Add(horas);
                        }
                        drHoras.Close(); drHoras.Dispose();
                        cmdHoras.Dispose();
                        MySqlCommand cmdIncapacidades = new MySqlCommand();
                        cmdIncapacidades.Connection = cnn;
                        cmdIncapacidades.CommandText = "stp_IncapacidadesPlantillas_Cargar";
                        cmdIncapacidades.CommandType = CommandType.StoredProcedure;
                        cmdIncapacidades.Parameters.AddWithValue("@ClaveEmpleadosPlantilla", employeePlantilla.ClaveEmpleadosPlantilla);
                        cmdIncapacidades.Parameters["@ClaveEmpleadosPlantilla"].Direction = ParameterDirection.Input;
                        // This is the last child query for the employee, and its reader is closed
                        // before the next employee's queries run.
                        MySqlDataReader drIncapacidades = cmdIncapacidades.ExecuteReader();
                        while (drIncapacidades.Read())
                        {
                            string tipo = string.Empty;
                            // Reverses Guardar's mapping: 1 becomes "Riesgo de Trabajo", 2
                            // "Enfermedad en General" and 3 "Maternidad". Any other number,
                            // including the 0 that Guardar writes for unknown labels, leaves tipo
                            // empty. A NULL or non-numeric column makes int.Parse throw.
                            switch(int.Parse(drIncapacidades["Tipo"].ToString()))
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

                            EmpleadoIncapacidadInfo incapacidad = new EmpleadoIncapacidadInfo();
                            // Like horas extra, the key comes from a column named Clave, and
                            // Gravado and Exento are read under those column names.
                            incapacidad.ClaveEmpleadoIncapacidad = int.Parse(drIncapacidades["Clave"].ToString());
                            incapacidad.ClaveEmpleadosPlantilla = int.Parse(drIncapacidades["ClaveEmpleadosPlantilla"].ToString());
                            incapacidad.Gravado = double.Parse(drIncapacidades["Gravado"].ToString());
                            incapacidad.Exento = double.Parse(drIncapacidades["Exento"].ToString());
                            incapacidad.Dias = double.Parse(drIncapacidades["Dias"].ToString());
                            incapacidad.Tipo = tipo;
                            incapacidad.ClaveEmpleado = employeePlantilla.ClaveEmpleado;
                            employeePlantilla.Incapacidades.Add(incapacidad);
                        }
                        drIncapacidades.Close(); drIncapacidades.Dispose();
                        cmdIncapacidades.Dispose();
                        // The employee is added only after all four child lists are filled, so
                        // every returned employee is complete.
                        plantilla.EmpleadosPlantillas.Add(employeePlantilla);
                    }
                    // The template is added after its whole employee loop finishes. A parse error
                    // in any nested row throws before this line, so that template and all later
                    // ones are not returned.
                    plantillas.Add(plantilla);
                }
                // The finally block still runs after this return, so the connection is closed
                // before the list reaches the caller.
                return plantillas;

            }
            catch (MySqlException ex)
            {
                Console.WriteLine("CargarPlantilla => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                // Closing the connection here does not depend on the readers; each of them was
                // already closed inside the loop.
                cnn.Close();
                cnn.Dispose();
            }
        }

        /// <summary>
        /// Este método elimina un registro de la tabla.
        /// </summary>
        /// <param name="valor"></param>
        public void Borrar(PlantillaInfo valor)
        {
            // Same connection handling as Guardar: it is created outside the try so it is always
            // released.
            MySqlConnection cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                // A transaction wraps a single procedure call here, so anything
                // stp_Plantillas_Borrar does inside it is committed together.
                MySqlTransaction transaccion = cnn.BeginTransaction();
                try
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = cnn;
                    cmd.Transaction = transaccion;

                    cmd.CommandText = "stp_Plantillas_Borrar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Only ClavePlantilla is used. Which rows are removed, and whether dependent
                    // employee and child rows go with the template, is decided by the stored
                    // procedure.
                    cmd.Parameters.AddWithValue("@ClavePlantilla", valor.ClavePlantilla);
                    cmd.Parameters["@ClavePlantilla"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();
                    // If the key matches nothing, ExecuteNonQuery still completes and the commit
                    // still runs, and the return value is not checked, so nothing signals that no
                    // row was found.
                    transaccion.Commit();
                }
                catch (DataException ex)
                {
                    // Like Guardar, the handler logs, rolls back and rethrows a DataException so
                    // the caller still sees the error.
                    Console.WriteLine("BorrarPlantilla => DatabaseBinaryWriter err: {0}", ex.ToString());
                    transaccion.Rollback();
                    throw ex;
                }
                finally
                {
                    transaccion.Dispose();
                }
            }
            catch (DataException ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on every path, so the connection is closed after a successful delete and
                // after a failed one.
                cnn.Close();
                cnn.Dispose();
                // As in Guardar, the argument is disposed after the call whether or not the delete
                // succeeded, so the caller must not reuse it.
                valor.Dispose();
            }
        }

        /// <summary>
        /// En este caso, el método no requiere liberar los recursos utilizados
        /// </summary>
        public void Dispose()
        {
            // There is nothing to release. SuppressFinalize only tells the garbage collector not
            // to call a finalizer for this instance.
            GC.SuppressFinalize(this);
        }
    }
}
