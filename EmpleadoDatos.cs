/*
 * Moves employee records between EmpleadoInfo objects and a MySQL database through stored
 * procedures. Each method that talks to the database builds its own connection from
 * Settings.Default.CadenaConexion, runs its procedure, and closes the connection in a finally
 * block, so the class keeps no state between calls. The list-based updates run their procedure
 * once per item. Writers wrap their calls in a transaction that commits only after every call
 * returns, while the two Cargar overloads read rows into new EmpleadoInfo objects. Photos travel
 * as JPEG bytes: Guardar encodes them with BmpToBytes and stores the byte count, which Cargar
 * later uses to size its read buffer before BytesToImg decodes them.
 */
using System;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using PribeZa;
using PribeZa.Properties;
 
namespace PribeZa
    {
	    /// <summary>
	    /// Has no fields, so one instance can serve any number of calls. Several methods call
	    /// Dispose on the EmpleadoInfo they receive, or on each item of a received list. A caller
	    /// that passes an object to Guardar, Borrar, either Cargar, ActualizarTiempos or
	    /// ActualizarVacaciones should treat that object as used up afterwards.
	    /// </summary>
	    public class EmpleadoDatos : IDisposable
        {
            /// <summary>
            /// Does nothing, because connection details are read from settings inside each method
            /// rather than kept on the instance.
            /// </summary>
            public EmpleadoDatos()
            {

            }

            /// <summary>
            /// Assigns one supervisor key to a set of employees in a single call to
            /// stp_Empleados_Actualizar_Supervisor. Only Claves, ClaveSupervisor and
            /// NombreUsuarioCreo are read from valor. Unlike Guardar and Borrar, this method does
            /// not dispose valor, so the caller still owns it.
            /// </summary>
            public void ActualizarSupervisor(EmpleadoInfo valor)
            {
                // Created before the try so the outer finally can close and dispose it on every
                // exit path, including a failure inside Open.
                MySqlConnection sqlCon = new MySqlConnection();

			    try
			    {
                    // The connection string is read from Settings.Default on every call, so a
                    // value changed there at run time is used by the next call without recreating
                    // this object.
                    sqlCon.ConnectionString = Settings.Default.CadenaConexion;
				    sqlCon.Open();
				    //use a transaction here, 
				    //if any error occurs transaction.rolback();
				    MySqlTransaction tranQuery = sqlCon.BeginTransaction();
				    // The inner try handles the transaction and the outer try handles the
				    // connection, so the transaction is disposed before the connection is closed.
				    try
				    {
					    MySqlCommand insertCommand = new MySqlCommand();
					
					    insertCommand.Connection = sqlCon;
					    // Enlists the command in the transaction so that Commit and Rollback cover
					    // the procedure's writes. The cast changes nothing, since tranQuery is
					    // already a MySqlTransaction.
					    insertCommand.Transaction = (MySqlTransaction)tranQuery;
					     
					    insertCommand.CommandText = "stp_Empleados_Actualizar_Supervisor";
					    insertCommand.CommandType=CommandType.StoredProcedure;
						
					    // All target employees travel in the single value Claves, so the procedure
					    // gets them together in one call, whereas ActualizarTiempos makes one call
					    // per employee.
					    insertCommand.Parameters.AddWithValue("@ClavesEmpleados", valor.Claves);
                        insertCommand.Parameters["@ClavesEmpleados"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@ClaveSupervisor", valor.ClaveSupervisor);
                        insertCommand.Parameters["@ClaveSupervisor"].Direction = ParameterDirection.Input;

                        // The acting user name comes from NombreUsuarioCreo even for an update.
                        // Every writer here that sends @NombreUsuario fills it from that same
                        // property.
                        insertCommand.Parameters.AddWithValue("@NombreUsuario",valor.NombreUsuarioCreo);
					    insertCommand.Parameters["@NombreUsuario"].Direction= ParameterDirection.Input;

					    // The affected-row count returned by ExecuteNonQuery is discarded, so an
					    // update that matches no employees still commits and returns normally.
					    insertCommand.ExecuteNonQuery();
					    // Reached only if ExecuteNonQuery returned without throwing.
					    tranQuery.Commit(); 
				    }
				    catch(DataException daEx)
				    {
					    // Logs to the console, then rolls back and rethrows. The caller still
					    // receives the DataException, and the database is left as it was before
					    // the call.
					    Console.WriteLine("GuardarEmpleado => DatabaseBinaryWriter err: {0}",daEx.ToString());
					    tranQuery.Rollback();//If any error, the Query is rolled back.
					    throw daEx;//throws the exception
				    }
				    finally
				    {
					    // Runs on success and failure alike, releasing the transaction before the
					    // outer finally closes the connection.
					    tranQuery.Dispose();//Transaction object disposed
				    }
			    }
			    catch(DataException daEx)
			    {
				    // Receives a DataException from Open, BeginTransaction or the rethrow above
				    // and passes the same exception object on. The finally below still runs first.
				    throw daEx;//throws the exception
			    }
			    finally
			    {
				    //The connection is closed.
				    sqlCon.Close();//Connection object closed
				    // Close followed by Dispose on every exit path, so no connection outlives the
				    // call.
				    sqlCon.Dispose();//Connection object disposed
			    }
		    }

            /// <summary>
            /// Updates the bonus and slack-time settings of several employees under one
            /// transaction. The same procedure runs once per list item, and the batch commits only
            /// after the last call. An empty list makes no procedure calls and commits an empty
            /// transaction. A null list throws NullReferenceException at the foreach; that is not a
            /// DataException, so it leaves only through the finally blocks.
            /// </summary>
            public void ActualizarTiempos(List<EmpleadoInfo> valor)
            {
                MySqlConnection sqlCon = new MySqlConnection();

                try
                {
                    sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                    sqlCon.Open();
                    //use a transaction here, 
                    //if any error occurs transaction.rolback();
                    MySqlTransaction tranQuery = sqlCon.BeginTransaction();
                    try
                    {
                        // One command object serves every employee in the list; only its parameter
                        // collection changes between iterations.
                        MySqlCommand insertCommand = new MySqlCommand();

                        insertCommand.Connection = sqlCon;
                        insertCommand.Transaction = (MySqlTransaction)tranQuery;

                        insertCommand.CommandText = "stp_Empleados_Tiempos_Actualizar";
                        insertCommand.CommandType = CommandType.StoredProcedure;

                        // Example: three employees become three ExecuteNonQuery calls on the same
                        // transaction. If the second call throws a DataException, the rollback
                        // also undoes the first.
                        foreach (EmpleadoInfo empleado in valor) {
                            insertCommand.Parameters.AddWithValue("@ClaveEmpleado", empleado.ClaveEmpleado);
                            insertCommand.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                            // On EmpleadoInfo this value is a DateTime that Cargar builds by
                            // prefixing 1900-01-01 to the stored text, so only its time of day
                            // carries the slack value.
                            insertCommand.Parameters.AddWithValue("@MinutosHolguraBonificacion", empleado.MinutosHolguraBonificacion);
                            insertCommand.Parameters["@MinutosHolguraBonificacion"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@TipoBonoTemprano", empleado.TipoBonoTemprano);
                            insertCommand.Parameters["@TipoBonoTemprano"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@TipoBonoAsistencia", empleado.TipoBonoAsistencia);
                            insertCommand.Parameters["@TipoBonoAsistencia"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@MontoBonoTemprano", empleado.MontoBonoTemprano);
                            insertCommand.Parameters["@MontoBonoTemprano"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@MontoBonoAsistencia", empleado.MontoBonoAsistencia);
                            insertCommand.Parameters["@MontoBonoAsistencia"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@RecibeBonoTemprano", empleado.RecibeBonoTemprano);
                            insertCommand.Parameters["@RecibeBonoTemprano"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@RecibeBonoAsistencia", empleado.RecibeBonoAsistencia);
                            insertCommand.Parameters["@RecibeBonoAsistencia"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@NombreUsuario", empleado.NombreUsuarioCreo);
                            insertCommand.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                            // One procedure call per employee, all inside the transaction started
                            // above.
                            insertCommand.ExecuteNonQuery();

                            // Needed because AddWithValue appends. Without it, the next iteration
                            // would add a second @ClaveEmpleado and so on next to the previous
                            // employee's values, which would still be in the collection.
                            insertCommand.Parameters.Clear();

                            // Each item is disposed as soon as its row has been sent, before the
                            // commit. The list still holds the disposed objects afterwards. If a
                            // later item fails, earlier items are already disposed even though
                            // their rows were rolled back.
                            empleado.Dispose();
                        }

                        

                        // Reached only after every item has been sent, which makes the batch
                        // all-or-nothing for failures that reach the rollback.
                        tranQuery.Commit();
                    }
                    catch (DataException daEx)
                    {
                        Console.WriteLine("GuardarEmpleado => DatabaseBinaryWriter err: {0}", daEx.ToString());
                        tranQuery.Rollback();//If any error, the Query is rolled back.
                        throw daEx;//throws the exception
                    }
                    finally
                    {
                        tranQuery.Dispose();//Transaction object disposed
                    }
                }
                catch (DataException daEx)
                {
                    throw daEx;//throws the exception
                }
                finally
                {
                    //The connection is closed.
                    sqlCon.Close();//Connection object closed
                    sqlCon.Dispose();//Connection object disposed
                }
            }

            /// <summary>
            /// Updates the vacation rules of several employees under one transaction. It uses the
            /// same loop, command reuse, parameter clearing and per-item disposal as
            /// ActualizarTiempos, and an empty list likewise commits without calling the procedure.
            /// </summary>
            public void ActualizarVacaciones(List<EmpleadoInfo> valor)
            {
                MySqlConnection sqlCon = new MySqlConnection();

                try
                {
                    sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                    sqlCon.Open();
                    //use a transaction here, 
                    //if any error occurs transaction.rolback();
                    MySqlTransaction tranQuery = sqlCon.BeginTransaction();
                    try
                    {
                        MySqlCommand insertCommand = new MySqlCommand();

                        insertCommand.Connection = sqlCon;
                        insertCommand.Transaction = (MySqlTransaction)tranQuery;

                        insertCommand.CommandText = "stp_Empleados_Vacaciones_Actualizar";
                        insertCommand.CommandType = CommandType.StoredProcedure;

                        foreach (EmpleadoInfo empleado in valor){
                            insertCommand.Parameters.AddWithValue("@ClaveEmpleado", empleado.ClaveEmpleado);
                            insertCommand.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                            // These seven vacation fields are the same ones Guardar sends and
                            // Cargar reads back, so this method can change them without resending
                            // the rest of the employee record.
                            insertCommand.Parameters.AddWithValue("@AnioInicioVacaciones", empleado.AnioInicioVacaciones);
                            insertCommand.Parameters["@AnioInicioVacaciones"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@DiasInicioVacaciones", empleado.DiasInicioVacaciones);
                            insertCommand.Parameters["@DiasInicioVacaciones"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@DiasVacacionesIncremento1", empleado.DiasVacacionesIncremento1);
                            insertCommand.Parameters["@DiasVacacionesIncremento1"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@AplicarIncremento1Cada", empleado.AplicarIncremento1Cada);
                            insertCommand.Parameters["@AplicarIncremento1Cada"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@AnioSegundoIncremento", empleado.AnioSegundoIncremento);
                            insertCommand.Parameters["@AnioSegundoIncremento"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@DiasVacacionesIncremento2", empleado.DiasVacacionesIncremento2);
                            insertCommand.Parameters["@DiasVacacionesIncremento2"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@AplicarIncremento2Cada", empleado.AplicarIncremento2Cada);
                            insertCommand.Parameters["@AplicarIncremento2Cada"].Direction = ParameterDirection.Input;

                            insertCommand.Parameters.AddWithValue("@NombreUsuario", empleado.NombreUsuarioCreo);
                            insertCommand.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                            insertCommand.ExecuteNonQuery();

                            // Cleared for the same reason as in ActualizarTiempos: each iteration
                            // adds a fresh set of nine parameters, and names must not repeat
                            // within one call.
                            insertCommand.Parameters.Clear();

                            // Disposed right after its row is sent, as in ActualizarTiempos, so
                            // the caller's list ends up holding disposed objects.
                            empleado.Dispose();

                        }

                        

                        // One commit covers the whole list.
                        tranQuery.Commit();
                    }
                    catch (DataException daEx)
                    {
                        Console.WriteLine("GuardarEmpleado => DatabaseBinaryWriter err: {0}", daEx.ToString());
                        tranQuery.Rollback();//If any error, the Query is rolled back.
                        throw daEx;//throws the exception
                    }
                    finally
                    {
                        tranQuery.Dispose();//Transaction object disposed
                    }
                }
                catch (DataException daEx)
                {
                    throw daEx;//throws the exception
                }
                finally
                {
                    //The connection is closed.
                    sqlCon.Close();//Connection object closed
                    sqlCon.Dispose();//Connection object disposed
                }
            }

            /// <summary>
            /// Records a schedule change for one employee through stp_Empleado_Actualizar_Horario.
            /// Unlike the other writers that take an EmpleadoInfo, it sends no user name. Unlike
            /// Guardar and Borrar, it does not dispose valor.
            /// </summary>
            public void ActualizarHorario(EmpleadoInfo valor)
            {
                MySqlConnection sqlCon = new MySqlConnection();

			    try
			    {
                    sqlCon.ConnectionString = Settings.Default.CadenaConexion;
				    sqlCon.Open();
				    //use a transaction here, 
				    //if any error occurs transaction.rolback();
				    MySqlTransaction tranQuery = sqlCon.BeginTransaction();
				    try
				    {
					    MySqlCommand insertCommand = new MySqlCommand();
					
					    insertCommand.Connection = sqlCon;
					    insertCommand.Transaction = (MySqlTransaction)tranQuery;
					     
					    insertCommand.CommandText = "stp_Empleado_Actualizar_Horario";
					    insertCommand.CommandType=CommandType.StoredProcedure;
						
					    insertCommand.Parameters.AddWithValue("@ClaveEmpleado",valor.ClaveEmpleado);
					    insertCommand.Parameters["@ClaveEmpleado"].Direction= ParameterDirection.Input;

                        // FechaActualizarHorario and ActualizarHorario are sent together with both
                        // the new ClaveHorario and ClaveHorarioAnterior, so the procedure gets the
                        // old schedule, the new one and the date of the change in one call.
                        // Guardar sends the same four values.
                        insertCommand.Parameters.AddWithValue("@FechaActualizarHorario", valor.FechaActualizarHorario);
					    insertCommand.Parameters["@FechaActualizarHorario"].Direction= ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@ActualizarHorario",valor.ActualizarHorario);
					    insertCommand.Parameters["@ActualizarHorario"].Direction= ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@ClaveHorario",valor.ClaveHorario);
					    insertCommand.Parameters["@ClaveHorario"].Direction= ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@ClaveHorarioAnterior", valor.ClaveHorarioAnterior);
					    insertCommand.Parameters["@ClaveHorarioAnterior"].Direction= ParameterDirection.Input;

					    // Runs the single schedule update; as elsewhere, the number of affected
					    // rows is not checked.
					    insertCommand.ExecuteNonQuery();
					    tranQuery.Commit(); 
				    }
				    catch(DataException daEx)
				    {
					    Console.WriteLine("GuardarEmpleado => DatabaseBinaryWriter err: {0}",daEx.ToString());
					    tranQuery.Rollback();//If any error, the Query is rolled back.
					    throw daEx;//throws the exception
				    }
				    finally
				    {
					    tranQuery.Dispose();//Transaction object disposed
				    }
			    }
			    catch(DataException daEx)
			    {
				    throw daEx;//throws the exception
			    }
			    finally
			    {
				    //The connection is closed.
				    sqlCon.Close();//Connection object closed
				    sqlCon.Dispose();//Connection object disposed
			    }
		    }

            /// <summary>
            /// Writes a complete employee record, photo included, in one call to
            /// stp_Empleados_Guardar inside a transaction. Before sending, it encodes
            /// valor.FotografiaGuardar to JPEG and stores the byte count in
            /// valor.TamanioFotografia, which is also sent. The finally block disposes valor, and
            /// BmpToBytes disposes the bitmap, so the caller should use neither afterwards.
            /// </summary>
            public void Guardar(EmpleadoInfo valor)
            {
                MySqlConnection sqlCon = new MySqlConnection();

                try
                {
                    sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                    sqlCon.Open();
                    //use a transaction here, 
                    //if any error occurs transaction.rolback();
                    MySqlTransaction tranQuery = sqlCon.BeginTransaction();
                    try
                    {
                        MySqlCommand insertCommand = new MySqlCommand();

                        insertCommand.Connection = sqlCon;
                        insertCommand.Transaction = (MySqlTransaction)tranQuery;

                        insertCommand.CommandText = "stp_Empleados_Guardar";
                        insertCommand.CommandType = CommandType.StoredProcedure;

                        // The whole EmpleadoInfo is flattened into named parameters whose names
                        // must match those declared by the procedure. A field that should
                        // round-trip also needs a matching read in both Cargar overloads.
                        insertCommand.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                        insertCommand.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@NumeroEmpleado", valor.NumeroEmpleado);
                        insertCommand.Parameters["@NumeroEmpleado"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Nombre", valor.Nombre);
                        insertCommand.Parameters["@Nombre"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Domicilio", valor.Domicilio);
                        insertCommand.Parameters["@Domicilio"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Telefono", valor.Telefono);
                        insertCommand.Parameters["@Telefono"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Movil", valor.Movil);
                        insertCommand.Parameters["@Movil"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Ciudad", valor.Ciudad);
                        insertCommand.Parameters["@Ciudad"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Estado", valor.Estado);
                        insertCommand.Parameters["@Estado"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@CodigoPostal", valor.CodigoPostal);
                        insertCommand.Parameters["@CodigoPostal"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@EstadoCivil", valor.EstadoCivil);
                        insertCommand.Parameters["@EstadoCivil"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Sexo", valor.Sexo);
                        insertCommand.Parameters["@Sexo"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@FechaNacimiento", valor.FechaNacimiento);
                        insertCommand.Parameters["@FechaNacimiento"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@SeguroSocial", valor.SeguroSocial);
                        insertCommand.Parameters["@SeguroSocial"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@CorreoElectronico", valor.CorreoElectronico);
                        insertCommand.Parameters["@CorreoElectronico"].Direction = ParameterDirection.Input;

                        // FotografiaGuardar must be a non-null Bitmap, because BmpToBytes calls
                        // Save on it. A null throws NullReferenceException here; that is not a
                        // DataException, so it skips the console log and leaves through the
                        // finally blocks, which still dispose valor.
                        Byte[] img = BmpToBytes(valor.FotografiaGuardar);//convert image to byte array
                        // The size is written back into valor before it is sent. Cargar trusts the
                        // stored size to allocate its read buffer, so @TamanioFotografia must
                        // equal the length of @Fotografia.
                        valor.TamanioFotografia = img.Length;
                        insertCommand.Parameters.AddWithValue("@Fotografia", img);
                        insertCommand.Parameters["@Fotografia"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@TamanioFotografia", valor.TamanioFotografia);
                        insertCommand.Parameters["@TamanioFotografia"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@EstadoEmpresa", valor.EstadoEmpresa);
                        insertCommand.Parameters["@EstadoEmpresa"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@FechaInactivo", valor.FechaInactivo);
                        insertCommand.Parameters["@FechaInactivo"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Area", valor.Area);
                        insertCommand.Parameters["@Area"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Departamento", valor.Departamento);
                        insertCommand.Parameters["@Departamento"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Puesto", valor.Puesto);
                        insertCommand.Parameters["@Puesto"].Direction = ParameterDirection.Input;

                        // ClaveHorario is sent here as the current schedule key; the same key goes
                        // to ActualizarHorario when only the schedule changes.
                        insertCommand.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                        insertCommand.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@FormaPago", valor.FormaPago);
                        insertCommand.Parameters["@FormaPago"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@FechaIngreso", valor.FechaIngreso);
                        insertCommand.Parameters["@FechaIngreso"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Sueldo", valor.Sueldo);
                        insertCommand.Parameters["@Sueldo"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@PagarTiempoExtra", valor.PagarTiempoExtra);
                        insertCommand.Parameters["@PagarTiempoExtra"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@PorcentajePagarExtra", valor.PorcentajePagarExtra);
                        insertCommand.Parameters["@PorcentajePagarExtra"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@LimiteTiempoExtra", valor.LimiteTiempoExtra);
                        insertCommand.Parameters["@LimiteTiempoExtra"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@SalidaLaboral", valor.SalidaLaboral);
                        insertCommand.Parameters["@SalidaLaboral"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@AnioInicioVacaciones", valor.AnioInicioVacaciones);
                        insertCommand.Parameters["@AnioInicioVacaciones"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@DiasInicioVacaciones", valor.DiasInicioVacaciones);
                        insertCommand.Parameters["@DiasInicioVacaciones"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@DiasVacacionesIncremento1", valor.DiasVacacionesIncremento1);
                        insertCommand.Parameters["@DiasVacacionesIncremento1"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@AplicarIncremento1Cada", valor.AplicarIncremento1Cada);
                        insertCommand.Parameters["@AplicarIncremento1Cada"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@AnioSegundoIncremento", valor.AnioSegundoIncremento);
                        insertCommand.Parameters["@AnioSegundoIncremento"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@DiasVacacionesIncremento2", valor.DiasVacacionesIncremento2);
                        insertCommand.Parameters["@DiasVacacionesIncremento2"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@AplicarIncremento2Cada", valor.AplicarIncremento2Cada);
                        insertCommand.Parameters["@AplicarIncremento2Cada"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@RetardosFalta", valor.RetardosFalta);
                        insertCommand.Parameters["@RetardosFalta"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Bonificaciones", valor.Bonificaciones);
                        insertCommand.Parameters["@Bonificaciones"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@TipoBonificacion", valor.TipoBonificacion);
                        insertCommand.Parameters["@TipoBonificacion"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@PorcentajePagarBono", valor.PorcentajePagarBono);
                        insertCommand.Parameters["@PorcentajePagarBono"].Direction = ParameterDirection.Input;

                        // Sent as the DateTime held on valor, whose date part is the 1900-01-01
                        // placeholder when the object came from Cargar.
                        insertCommand.Parameters.AddWithValue("@MinutosHolguraBonificacion", valor.MinutosHolguraBonificacion);
                        insertCommand.Parameters["@MinutosHolguraBonificacion"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@UsarSoloClave", valor.UsarSoloClave);
                        insertCommand.Parameters["@UsarSoloClave"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Comentarios", valor.Comentarios);
                        insertCommand.Parameters["@Comentarios"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                        insertCommand.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                        // Takes the Int32 Password property. ActuializarPassword sends this same
                        // parameter name on its own when only this value changes.
                        insertCommand.Parameters.AddWithValue("@EmpleadoPassword", valor.Password);
                        insertCommand.Parameters["@EmpleadoPassword"].Direction = ParameterDirection.Input;

			// ClaveSupervisor is the same key that ActualizarSupervisor sets in bulk. The separate
			// @Supervisor is a flag that Cargar reads back with Convert.ToBoolean.
			insertCommand.Parameters.AddWithValue("@ClaveSupervisor", valor.ClaveSupervisor);
                        insertCommand.Parameters["@ClaveSupervisor"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Supervisor", valor.Supervisor);
                        insertCommand.Parameters["@Supervisor"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@TipoBonoTemprano", valor.TipoBonoTemprano);
                        insertCommand.Parameters["@TipoBonoTemprano"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@TipoBonoAsistencia", valor.TipoBonoAsistencia);
                        insertCommand.Parameters["@TipoBonoAsistencia"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@MontoBonoTemprano", valor.MontoBonoTemprano);
                        insertCommand.Parameters["@MontoBonoTemprano"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@MontoBonoAsistencia", valor.MontoBonoAsistencia);
                        insertCommand.Parameters["@MontoBonoAsistencia"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@RecibeBonoTemprano", valor.RecibeBonoTemprano);
                        insertCommand.Parameters["@RecibeBonoTemprano"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@RecibeBonoAsistencia", valor.RecibeBonoAsistencia);
                        insertCommand.Parameters["@RecibeBonoAsistencia"].Direction = ParameterDirection.Input;

			// The same schedule-change values as ActualizarHorario, so a full save also carries
			// any pending schedule change stored on valor.
			insertCommand.Parameters.AddWithValue("@FechaActualizarHorario", valor.FechaActualizarHorario);
					    insertCommand.Parameters["@FechaActualizarHorario"].Direction= ParameterDirection.Input;

					    insertCommand.Parameters.AddWithValue("@ActualizarHorario",valor.ActualizarHorario);
					    insertCommand.Parameters["@ActualizarHorario"].Direction= ParameterDirection.Input;

					    
					    insertCommand.Parameters.AddWithValue("@ClaveHorarioAnterior", valor.ClaveHorarioAnterior);
					    insertCommand.Parameters["@ClaveHorarioAnterior"].Direction= ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@ExtraSinPermiso", valor.ExtraSinPermiso);
                        insertCommand.Parameters["@ExtraSinPermiso"].Direction = ParameterDirection.Input;

                        // Cargar reads RFC through RiesgoPuesto and Pais back as strings,
                        // SueldoBase and SueldoDiario as Double, and ClavePercepcion and
                        // ConsiderarTiempoExtra through int.Parse.
                        insertCommand.Parameters.AddWithValue("@RFC", valor.RFC);
                        insertCommand.Parameters["@RFC"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@CURP", valor.CURP);
                        insertCommand.Parameters["@CURP"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Regimen", valor.Regimen);
                        insertCommand.Parameters["@Regimen"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Clabe", valor.Clabe);
                        insertCommand.Parameters["@Clabe"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Banco", valor.Banco);
                        insertCommand.Parameters["@Banco"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@TipoContrato", valor.TipoContrato);
                        insertCommand.Parameters["@TipoContrato"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@TipoJornada", valor.TipoJornada);
                        insertCommand.Parameters["@TipoJornada"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@FormaPagoRecibo", valor.FormaPagoRecibo);
                        insertCommand.Parameters["@FormaPagoRecibo"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@SueldoBase", valor.SueldoBase);
                        insertCommand.Parameters["@SueldoBase"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@RiesgoPuesto", valor.RiesgoPuesto);
                        insertCommand.Parameters["@RiesgoPuesto"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@SueldoDiario", valor.SueldoDiario);
                        insertCommand.Parameters["@SueldoDiario"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@Pais", valor.Pais);
                        insertCommand.Parameters["@Pais"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@ClavePercepcion", valor.ClavePercepcion);
                        insertCommand.Parameters["@ClavePercepcion"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@PagarPrima", valor.PagarPrima);
                        insertCommand.Parameters["@PagarPrima"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@ConsiderarTiempoExtra", valor.ConsiderarTiempoExtra);
                        insertCommand.Parameters["@ConsiderarTiempoExtra"].Direction = ParameterDirection.Input;

                        // Cargar reads the day count among these last four values with int.Parse
                        // and the start date through its string form. A null stored for either
                        // makes every later load of this employee throw.
                        insertCommand.Parameters.AddWithValue("@NumeroNomipaq", valor.NumeroNomipaq);
                        insertCommand.Parameters["@NumeroNomipaq"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@TipoPeriodoNomipaq", valor.TipoPeriodoNomipaq);
                        insertCommand.Parameters["@TipoPeriodoNomipaq"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@DiasPeriodoNomipaq", valor.DiasPeriodoNomipaq);
                        insertCommand.Parameters["@DiasPeriodoNomipaq"].Direction = ParameterDirection.Input;

                        insertCommand.Parameters.AddWithValue("@InicioPeriodoNomipaq", valor.InicioPeriodoNomipaq);
                        insertCommand.Parameters["@InicioPeriodoNomipaq"].Direction = ParameterDirection.Input;

                        // One procedure call writes the whole record, and the commit follows only
                        // if it returns.
                        insertCommand.ExecuteNonQuery();
                        tranQuery.Commit();
                    }
                    catch (DataException daEx)
                    {
                        Console.WriteLine("GuardarEmpleado => DatabaseBinaryWriter err: {0}", daEx.ToString());
                        tranQuery.Rollback();//If any error, the Query is rolled back.
                        throw daEx;//throws the exception
                    }
                    finally
                    {
                        tranQuery.Dispose();//Transaction object disposed
                    }
                }
                catch (DataException daEx)
                {
                    throw daEx;//throws the exception
                }
                finally
                {
                    //The connection is closed.
                    sqlCon.Close();//Connection object closed
                    sqlCon.Dispose();//Connection object disposed
                    // valor is disposed on every exit path, success or failure, so the caller
                    // cannot reuse the same object, for example to retry the save after an
                    // exception.
                    valor.Dispose();
                }
            }

            /// <summary>
            /// Runs stp_Empleados_Cargar with the filter fields of valor and returns one new
            /// EmpleadoInfo per row, in the order the procedure returns them. No transaction is
            /// opened. An empty result gives an empty list. valor is disposed in the finally block,
            /// so a filter object serves only one query.
            /// </summary>
            public List<EmpleadoInfo> Cargar(EmpleadoInfo valor)
            {
                List<EmpleadoInfo> Ubicacion = new List<EmpleadoInfo>();
                MySqlConnection sqlConnection = new MySqlConnection();

                try
                {
                    sqlConnection.ConnectionString = Settings.Default.CadenaConexion;
                    sqlConnection.Open();

                    // No Transaction is assigned; the reader runs directly on the plain
                    // connection.
                    MySqlCommand insertCommand = new MySqlCommand();
                    insertCommand.Connection = sqlConnection;

                    insertCommand.CommandText = "stp_Empleados_Cargar";
                    insertCommand.CommandType = CommandType.StoredProcedure;

                    // valor serves only as a holder of filter values here. Which of them the
                    // procedure applies, and how it treats empty or zero values, is decided inside
                    // stp_Empleados_Cargar.
                    insertCommand.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                    insertCommand.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@NumeroEmpleado", valor.NumeroEmpleado);
                    insertCommand.Parameters["@NumeroEmpleado"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Nombre", valor.Nombre);
                    insertCommand.Parameters["@Nombre"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Area", valor.Area);
                    insertCommand.Parameters["@Area"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Departamento", valor.Departamento);
                    insertCommand.Parameters["@Departamento"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Puesto", valor.Puesto);
                    insertCommand.Parameters["@Puesto"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@NombreHorario", valor.NombreHorario);
                    insertCommand.Parameters["@NombreHorario"].Direction = ParameterDirection.Input;

                    // @FechaInicio and @FechaFin come from FechaCreacion and FechaActualizacion. A
                    // caller wanting a date range therefore sets those two properties on the
                    // filter object, along with PorFechaCreado.
                    insertCommand.Parameters.AddWithValue("@PorFechaCreado", valor.PorFechaCreado);
                    insertCommand.Parameters["@PorFechaCreado"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@FechaInicio", valor.FechaCreacion);
                    insertCommand.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@FechaFin", valor.FechaActualizacion);
                    insertCommand.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@ConsultaNormal", valor.ConsultaNormal);
                    insertCommand.Parameters["@ConsultaNormal"].Direction = ParameterDirection.Input;

                    // @Estado comes from EstadoEmpresa, not from the Estado property, and
                    // @SinSupervisor comes from Supervisor. Set those properties when building a
                    // filter.
                    insertCommand.Parameters.AddWithValue("@Estado", valor.EstadoEmpresa);
                    insertCommand.Parameters["@Estado"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Claves", valor.Claves);
                    insertCommand.Parameters["@Claves"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@ClaveSupervisor", valor.ClaveSupervisor);
                    insertCommand.Parameters["@ClaveSupervisor"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@ClaveExcluir", valor.ClaveExcluir);
                    insertCommand.Parameters["@ClaveExcluir"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@SinSupervisor", valor.Supervisor);
                    insertCommand.Parameters["@SinSupervisor"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@SoloNomipaq", valor.SoloNomipaq);
                    insertCommand.Parameters["@SoloNomipaq"].Direction = ParameterDirection.Input;


                    MySqlDataReader dbdatareader;
                    // CommandBehavior.CloseConnection ties closing the connection to closing the
                    // reader. The finally block closes the connection directly in any case.
                    dbdatareader = insertCommand.ExecuteReader(CommandBehavior.CloseConnection);

                    // Each Read moves to the next row, and every column below is looked up by
                    // name. A column missing from the procedure's result set throws
                    // IndexOutOfRangeException and ends the whole load.
                    while (dbdatareader.Read())
                    {
                        // A fresh object per row, so no two returned items share state.
                        EmpleadoInfo itemValor = new EmpleadoInfo();

                        // Convert.ToInt16 limits the key to -32768..32767. A larger stored value
                        // throws OverflowException and a DBNull throws InvalidCastException;
                        // either one ends the load.
                        itemValor.ClaveEmpleado = Convert.ToInt16(dbdatareader["ClaveEmpleado"]);
                        itemValor.NumeroEmpleado = Convert.ToInt32(dbdatareader["NumeroEmpleado"]);
                        itemValor.ClaveSupervisor = Convert.ToInt16(dbdatareader["ClaveSupervisor"]);
                        // Convert.ToString turns DBNull into an empty string, so text columns like
                        // this one do not fail on nulls.
                        itemValor.Nombre = Convert.ToString(dbdatareader["Nombre"]);
                        itemValor.Domicilio = Convert.ToString(dbdatareader["Domicilio"]);
                        itemValor.Telefono = Convert.ToString(dbdatareader["Telefono"]);
                        itemValor.Movil = Convert.ToString(dbdatareader["Movil"]);
                        itemValor.Ciudad = Convert.ToString(dbdatareader["Ciudad"]);
                        itemValor.Estado = Convert.ToString(dbdatareader["Estado"]);
                        itemValor.CodigoPostal = Convert.ToString(dbdatareader["CodigoPostal"]);
                        itemValor.EstadoCivil = Convert.ToInt16(dbdatareader["EstadoCivil"]);
                        itemValor.Sexo = Convert.ToInt16(dbdatareader["Sexo"]);
                        // Dates go through their string form and back with Convert.ToDateTime,
                        // which parses with the current culture. A DBNull becomes an empty string
                        // and throws FormatException.
                        itemValor.FechaNacimiento = Convert.ToDateTime(dbdatareader["FechaNacimiento"].ToString());
                        itemValor.SeguroSocial = Convert.ToString(dbdatareader["SeguroSocial"]);
                        itemValor.CorreoElectronico = Convert.ToString(dbdatareader["CorreoElectronico"]);
                        // Read as an Int32, matching the Int32 that Guardar and
                        // ActuializarPassword send.
                        itemValor.Password = Convert.ToInt32(dbdatareader["Password"]);
                        // Read before the photo because it sets the length of the buffer below.
                        itemValor.TamanioFotografia = Convert.ToInt32(dbdatareader["TamanioFotografia"]);

                        try
                        {
                            // Example: a TamanioFotografia of 20480 allocates 20480 bytes, and
                            // GetBytes copies the blob from offset 0 into it. With a size of 0 the
                            // buffer is empty, Image.FromStream rejects the empty stream, and the
                            // catch substitutes the placeholder.
                            Byte[] img = new Byte[itemValor.TamanioFotografia];
                            dbdatareader.GetBytes(dbdatareader.GetOrdinal("Fotografia"), 0, img, 0, itemValor.TamanioFotografia);
                            itemValor.Fotografia = BytesToImg(img);
                        }
                        catch
                        {
                            // Any failure while copying or decoding the photo falls back to
                            // Imagen.SinFoto instead of ending the load, and the exception itself
                            // is discarded. Such failures include a DBNull blob, a negative size
                            // (new Byte[-1] throws OverflowException) or bytes that are not an
                            // image.
                            itemValor.Fotografia = Imagen.SinFoto;
                        }
                        

                        itemValor.EstadoEmpresa = Convert.ToString(dbdatareader["EstadoEmpresa"]);
                        itemValor.FechaInactivo = Convert.ToDateTime(dbdatareader["FechaInactivo"].ToString());
                        itemValor.Area = Convert.ToString(dbdatareader["Area"]);
                        itemValor.Departamento = Convert.ToString(dbdatareader["Departamento"]);
                        itemValor.Puesto = Convert.ToString(dbdatareader["Puesto"]);
                        itemValor.ClaveHorario = Convert.ToInt16(dbdatareader["ClaveHorario"]);
                        itemValor.NombreHorario = Convert.ToString(dbdatareader["NombreHorario"]);
                        itemValor.TipoHorario = Convert.ToString(dbdatareader["TipoHorario"]);
                        itemValor.FormaPago = Convert.ToInt16(dbdatareader["FormaPago"]);
                        itemValor.FechaIngreso = Convert.ToDateTime(dbdatareader["FechaIngreso"].ToString());
                        itemValor.Sueldo = Convert.ToDouble(dbdatareader["Sueldo"]);
                        itemValor.PagarTiempoExtra = Convert.ToInt16(dbdatareader["PagarTiempoExtra"]);
                        itemValor.PorcentajePagarExtra = Convert.ToInt16(dbdatareader["PorcentajePagarExtra"]);
                        itemValor.LimiteTiempoExtra = Convert.ToInt16(dbdatareader["LimiteTiempoExtra"]);
                        itemValor.SalidaLaboral = Convert.ToBoolean(dbdatareader["SalidaLaboral"]);
                        itemValor.AnioInicioVacaciones = Convert.ToInt16(dbdatareader["AnioInicioVacaciones"]);
                        itemValor.DiasInicioVacaciones = Convert.ToInt16(dbdatareader["DiasInicioVacaciones"]);
                        itemValor.DiasVacacionesIncremento1 = Convert.ToInt16(dbdatareader["DiasVacacionesIncremento1"]);
                        itemValor.AplicarIncremento1Cada = Convert.ToInt16(dbdatareader["AplicarIncremento1Cada"]);
                        itemValor.AnioSegundoIncremento = Convert.ToInt16(dbdatareader["AnioSegundoIncremento"]);
                        itemValor.DiasVacacionesIncremento2 = Convert.ToInt16(dbdatareader["DiasVacacionesIncremento2"]);
                        itemValor.AplicarIncremento2Cada = Convert.ToInt16(dbdatareader["AplicarIncremento2Cada"]);
                        itemValor.RetardosFalta = Convert.ToInt16(dbdatareader["RetardosFalta"]);
                        itemValor.Bonificaciones = Convert.ToInt16(dbdatareader["Bonificaciones"]);
                        itemValor.TipoBonificacion = Convert.ToInt16(dbdatareader["TipoBonificacion"]);
                        itemValor.PorcentajePagarBono = Convert.ToInt16(dbdatareader["PorcentajePagarBono"]);
                        // The stored value is read as text and prefixed with 1900-01-01, so a
                        // stored 00:15:00 becomes 1900-01-01 00:15:00. Only the time of day is
                        // meaningful; the date is a fixed placeholder.
                        itemValor.MinutosHolguraBonificacion = Convert.ToDateTime("1900-01-01 " + dbdatareader["MinutosHolguraBonificacion"].ToString());
                        itemValor.UsarSoloClave = Convert.ToBoolean(dbdatareader["UsarSoloClave"]);
                        itemValor.Comentarios = Convert.ToString(dbdatareader["Comentarios"]);
                        // A direct cast rather than Convert, so the reader must return a DateTime
                        // for these two columns. A DBNull or any other type throws
                        // InvalidCastException.
                        itemValor.FechaCreacion = (DateTime)dbdatareader["FechaCreacion"];
                        itemValor.FechaActualizacion = (DateTime)dbdatareader["FechaActualizacion"];
                        itemValor.NombreUsuarioCreo = Convert.ToString(dbdatareader["NombreUsuarioCreo"]);
                        itemValor.NombreUsuarioActualizo = Convert.ToString(dbdatareader["NombreUsuarioActualizo"]);
                        itemValor.TipoBonoTemprano = Convert.ToString(dbdatareader["TipoBonoTemprano"]);
                        itemValor.TipoBonoAsistencia = Convert.ToString(dbdatareader["TipoBonoAsistencia"]);
                        itemValor.MontoBonoTemprano = Convert.ToDouble(dbdatareader["MontoBonoTemprano"]);
                        itemValor.MontoBonoAsistencia = Convert.ToDouble(dbdatareader["MontoBonoAsistencia"]);
                        itemValor.RecibeBonoTemprano = Convert.ToBoolean(dbdatareader["RecibeBonoTemprano"]);
                        itemValor.RecibeBonoAsistencia = Convert.ToBoolean(dbdatareader["RecibeBonoAsistencia"]);
                        // Reemplazar and FechaReemplazar are read here, but no writer in this
                        // class sends them.
                        itemValor.Reemplazar = Convert.ToBoolean(dbdatareader["Reemplazar"]);
                        itemValor.FechaReemplazar = Convert.ToDateTime(dbdatareader["FechaReemplazar"].ToString());

                        itemValor.Supervisor = Convert.ToBoolean(dbdatareader["Supervisor"]);

                        // int.Parse on the text form, so a DBNull becomes an empty string and
                        // throws FormatException. ClaveHorarioAnterior, ClavePercepcion,
                        // ConsiderarTiempoExtra and the period day count must therefore be
                        // non-null on every row.
                        itemValor.ClaveHorarioAnterior = int.Parse(dbdatareader["ClaveHorarioAnterior"].ToString());
			itemValor.FechaActualizarHorario = Convert.ToDateTime(dbdatareader["FechaActualizarHorario"].ToString());
			itemValor.ActualizarHorario = Convert.ToBoolean(dbdatareader["ActualizarHorario"]);
				
                    itemValor.ExtraSinPermiso = Convert.ToBoolean(dbdatareader["ExtraSinPermiso"]);

                        itemValor.RFC = Convert.ToString(dbdatareader["RFC"]);
                        itemValor.CURP = Convert.ToString(dbdatareader["CURP"]);
                        itemValor.Regimen = Convert.ToString(dbdatareader["Regimen"]);
                        itemValor.Clabe = Convert.ToString(dbdatareader["Clabe"]);
                        itemValor.Banco = Convert.ToString(dbdatareader["Banco"]);
                        itemValor.TipoContrato = Convert.ToString(dbdatareader["TipoContrato"]);
                        itemValor.TipoJornada = Convert.ToString(dbdatareader["TipoJornada"]);
                        itemValor.FormaPagoRecibo = Convert.ToString(dbdatareader["FormaPagoRecibo"]);
                        itemValor.RiesgoPuesto = Convert.ToString(dbdatareader["RiesgoPuesto"]);
                        itemValor.SueldoBase = Convert.ToDouble(dbdatareader["SueldoBase"]);
                        itemValor.SueldoDiario = Convert.ToDouble(dbdatareader["SueldoDiario"]);
                        itemValor.Pais = Convert.ToString(dbdatareader["Pais"]);
                        itemValor.ClavePercepcion = int.Parse(dbdatareader["ClavePercepcion"].ToString());
                        // ClaveInterna and Concepto come only from the result set. Guardar sends
                        // ClavePercepcion but neither of these, so they cannot be changed through
                        // this class.
                        itemValor.ClaveInterna = Convert.ToString(dbdatareader["ClaveInterna"]);
                        itemValor.Concepto = Convert.ToString(dbdatareader["Concepto"]);
                        itemValor.ConsiderarTiempoExtra = int.Parse(dbdatareader["ConsiderarTiempoExtra"].ToString());
                        itemValor.NumeroNomipaq = Convert.ToString(dbdatareader["NumeroNomipaq"]);
                        itemValor.TipoPeriodoNomipaq = Convert.ToString(dbdatareader["TipoPeriodoNomipaq"]);
                        itemValor.DiasPeriodoNomipaq = int.Parse(dbdatareader["DiasPeriodoNomipaq"].ToString());
                        itemValor.InicioPeriodoNomipaq = Convert.ToDateTime(dbdatareader["InicioPeriodoNomipaq"].ToString());

                        // No writer in this class sends FechaInicioHorario; it is only read back,
                        // and like the other string-parsed dates it must not be null.
                        itemValor.FechaInicioHorario = Convert.ToDateTime(dbdatareader["FechaInicioHorario"].ToString());

                        // Rows are appended in reader order, so the list keeps the procedure's
                        // ordering.
                        Ubicacion.Add(itemValor);
                    }

                    // Returning from inside the try still runs the finally, so the connection is
                    // closed and valor disposed before the caller receives the list.
                    return Ubicacion;
                }
                catch (MySqlException sex)
                {
                    // Logs a MySqlException to the console and rethrows it. Exceptions from the
                    // row conversions above are not caught here and reach the caller after the
                    // finally block runs.
                    Console.WriteLine("CargarEmpleado => DatabaseBinaryWriter err: {0}", sex.ToString());
                    throw sex;
                }
                finally
                {
                    //The connection is closed.
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                    // The filter object is disposed even when the query fails.
                    valor.Dispose();
                }
            }

            /// <summary>
            /// Runs the same query and row mapping as the single-argument Cargar, then caps how
            /// many rows are returned. Limite 0 means no cap, -1 means the default cap of 10, and a
            /// positive value keeps that many rows from the start of the result. The cap is applied
            /// only after every row, photos included, has been read and converted, so it trims the
            /// list but not the work done.
            /// </summary>
            public List<EmpleadoInfo> Cargar(EmpleadoInfo valor, int Limite)
            {
                List<EmpleadoInfo> Ubicacion = new List<EmpleadoInfo>();
                MySqlConnection sqlConnection = new MySqlConnection();

                try
                {
                    sqlConnection.ConnectionString = Settings.Default.CadenaConexion;
                    sqlConnection.Open();

                    MySqlCommand insertCommand = new MySqlCommand();
                    insertCommand.Connection = sqlConnection;

                    insertCommand.CommandText = "stp_Empleados_Cargar";
                    insertCommand.CommandType = CommandType.StoredProcedure;

                    insertCommand.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                    insertCommand.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@NumeroEmpleado", valor.NumeroEmpleado);
                    insertCommand.Parameters["@NumeroEmpleado"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Nombre", valor.Nombre);
                    insertCommand.Parameters["@Nombre"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Area", valor.Area);
                    insertCommand.Parameters["@Area"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Departamento", valor.Departamento);
                    insertCommand.Parameters["@Departamento"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Puesto", valor.Puesto);
                    insertCommand.Parameters["@Puesto"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@NombreHorario", valor.NombreHorario);
                    insertCommand.Parameters["@NombreHorario"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@PorFechaCreado", valor.PorFechaCreado);
                    insertCommand.Parameters["@PorFechaCreado"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@FechaInicio", valor.FechaCreacion);
                    insertCommand.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@FechaFin", valor.FechaActualizacion);
                    insertCommand.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@ConsultaNormal", valor.ConsultaNormal);
                    insertCommand.Parameters["@ConsultaNormal"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Estado", valor.EstadoEmpresa);
                    insertCommand.Parameters["@Estado"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@Claves", valor.Claves);
                    insertCommand.Parameters["@Claves"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@ClaveSupervisor", valor.ClaveSupervisor);
                    insertCommand.Parameters["@ClaveSupervisor"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@ClaveExcluir", valor.ClaveExcluir);
                    insertCommand.Parameters["@ClaveExcluir"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@SinSupervisor", valor.Supervisor);
                    insertCommand.Parameters["@SinSupervisor"].Direction = ParameterDirection.Input;

                    insertCommand.Parameters.AddWithValue("@SoloNomipaq", valor.SoloNomipaq);
                    insertCommand.Parameters["@SoloNomipaq"].Direction = ParameterDirection.Input;


                    MySqlDataReader dbdatareader;
                    // Same reader setup as the single-argument overload; the finally block closes
                    // the connection on every exit path.
                    dbdatareader = insertCommand.ExecuteReader(CommandBehavior.CloseConnection);

                    while (dbdatareader.Read())
                    {
                        EmpleadoInfo itemValor = new EmpleadoInfo();

                        itemValor.ClaveEmpleado = Convert.ToInt16(dbdatareader["ClaveEmpleado"]);
                        // Uses int.Parse on the text form where the other overload uses
                        // Convert.ToInt32, so here a DBNull throws FormatException instead of
                        // InvalidCastException.
                        itemValor.NumeroEmpleado = int.Parse(dbdatareader["NumeroEmpleado"].ToString());
                        itemValor.ClaveSupervisor = Convert.ToInt16(dbdatareader["ClaveSupervisor"]);
                        itemValor.Nombre = Convert.ToString(dbdatareader["Nombre"]);
                        itemValor.Domicilio = Convert.ToString(dbdatareader["Domicilio"]);
                        itemValor.Telefono = Convert.ToString(dbdatareader["Telefono"]);
                        itemValor.Movil = Convert.ToString(dbdatareader["Movil"]);
                        itemValor.Ciudad = Convert.ToString(dbdatareader["Ciudad"]);
                        itemValor.Estado = Convert.ToString(dbdatareader["Estado"]);
                        itemValor.CodigoPostal = Convert.ToString(dbdatareader["CodigoPostal"]);
                        itemValor.EstadoCivil = Convert.ToInt16(dbdatareader["EstadoCivil"]);
                        itemValor.Sexo = Convert.ToInt16(dbdatareader["Sexo"]);
                        itemValor.FechaNacimiento = Convert.ToDateTime(dbdatareader["FechaNacimiento"].ToString());
                        itemValor.SeguroSocial = Convert.ToString(dbdatareader["SeguroSocial"]);
                        itemValor.CorreoElectronico = Convert.ToString(dbdatareader["CorreoElectronico"]);
                        itemValor.Password = Convert.ToInt32(dbdatareader["Password"]);
                        itemValor.TamanioFotografia = Convert.ToInt32(dbdatareader["TamanioFotografia"]);

                        try
                        {
                            // Same size-driven buffer and placeholder fallback as in the
                            // single-argument Cargar.
                            Byte[] img = new Byte[itemValor.TamanioFotografia];
                            dbdatareader.GetBytes(dbdatareader.GetOrdinal("Fotografia"), 0, img, 0, itemValor.TamanioFotografia);
                            itemValor.Fotografia = BytesToImg(img);
                        }
                        catch
                        {
                            itemValor.Fotografia = Imagen.SinFoto;    
                        }                        

                        itemValor.EstadoEmpresa = Convert.ToString(dbdatareader["EstadoEmpresa"]);
                        itemValor.FechaInactivo = Convert.ToDateTime(dbdatareader["FechaInactivo"].ToString());
                        itemValor.Area = Convert.ToString(dbdatareader["Area"]);
                        itemValor.Departamento = Convert.ToString(dbdatareader["Departamento"]);
                        itemValor.Puesto = Convert.ToString(dbdatareader["Puesto"]);

                        itemValor.ClaveHorario = Convert.ToInt16(dbdatareader["ClaveHorario"]);
                        itemValor.NombreHorario = Convert.ToString(dbdatareader["NombreHorario"]);
                        itemValor.TipoHorario = Convert.ToString(dbdatareader["TipoHorario"]);
                        itemValor.FormaPago = Convert.ToInt16(dbdatareader["FormaPago"]);
                        itemValor.FechaIngreso = Convert.ToDateTime(dbdatareader["FechaIngreso"].ToString());
                        itemValor.Sueldo = Convert.ToDouble(dbdatareader["Sueldo"]);
                        itemValor.PagarTiempoExtra = Convert.ToInt16(dbdatareader["PagarTiempoExtra"]);
                        itemValor.PorcentajePagarExtra = Convert.ToInt16(dbdatareader["PorcentajePagarExtra"]);
                        itemValor.LimiteTiempoExtra = Convert.ToInt16(dbdatareader["LimiteTiempoExtra"]);
                        itemValor.SalidaLaboral = Convert.ToBoolean(dbdatareader["SalidaLaboral"]);
                        itemValor.AnioInicioVacaciones = Convert.ToInt16(dbdatareader["AnioInicioVacaciones"]);
                        itemValor.DiasInicioVacaciones = Convert.ToInt16(dbdatareader["DiasInicioVacaciones"]);
                        itemValor.DiasVacacionesIncremento1 = Convert.ToInt16(dbdatareader["DiasVacacionesIncremento1"]);
                        itemValor.AplicarIncremento1Cada = Convert.ToInt16(dbdatareader["AplicarIncremento1Cada"]);
                        itemValor.AnioSegundoIncremento = Convert.ToInt16(dbdatareader["AnioSegundoIncremento"]);
                        itemValor.DiasVacacionesIncremento2 = Convert.ToInt16(dbdatareader["DiasVacacionesIncremento2"]);
                        itemValor.AplicarIncremento2Cada = Convert.ToInt16(dbdatareader["AplicarIncremento2Cada"]);
                        itemValor.RetardosFalta = Convert.ToInt16(dbdatareader["RetardosFalta"]);
                        itemValor.Bonificaciones = Convert.ToInt16(dbdatareader["Bonificaciones"]);
                        itemValor.TipoBonificacion = Convert.ToInt16(dbdatareader["TipoBonificacion"]);
                        itemValor.PorcentajePagarBono = Convert.ToInt16(dbdatareader["PorcentajePagarBono"]);
                        itemValor.MinutosHolguraBonificacion = Convert.ToDateTime("1900-01-01 " + dbdatareader["MinutosHolguraBonificacion"].ToString());
                        itemValor.UsarSoloClave = Convert.ToBoolean(dbdatareader["UsarSoloClave"]);
                        itemValor.Comentarios = Convert.ToString(dbdatareader["Comentarios"]);
                        itemValor.FechaCreacion = (DateTime)dbdatareader["FechaCreacion"];
                        itemValor.FechaActualizacion = (DateTime)dbdatareader["FechaActualizacion"];
                        itemValor.NombreUsuarioCreo = Convert.ToString(dbdatareader["NombreUsuarioCreo"]);
                        itemValor.NombreUsuarioActualizo = Convert.ToString(dbdatareader["NombreUsuarioActualizo"]);
                        itemValor.Reemplazar = Convert.ToBoolean(dbdatareader["Reemplazar"]);
                        itemValor.FechaReemplazar = Convert.ToDateTime(dbdatareader["FechaReemplazar"].ToString());

                        itemValor.Supervisor = Convert.ToBoolean(dbdatareader["Supervisor"]);

                        itemValor.TipoBonoTemprano = Convert.ToString(dbdatareader["TipoBonoTemprano"]);
                        itemValor.TipoBonoAsistencia = Convert.ToString(dbdatareader["TipoBonoAsistencia"]);
                        itemValor.MontoBonoTemprano = Convert.ToDouble(dbdatareader["MontoBonoTemprano"]);
                        itemValor.MontoBonoAsistencia = Convert.ToDouble(dbdatareader["MontoBonoAsistencia"]);
                        itemValor.RecibeBonoTemprano = Convert.ToBoolean(dbdatareader["RecibeBonoTemprano"]);
                        itemValor.RecibeBonoAsistencia = Convert.ToBoolean(dbdatareader["RecibeBonoAsistencia"]);

                        itemValor.ClaveHorarioAnterior = int.Parse(dbdatareader["ClaveHorarioAnterior"].ToString());
			itemValor.FechaActualizarHorario = Convert.ToDateTime(dbdatareader["FechaActualizarHorario"].ToString());
			itemValor.ActualizarHorario = Convert.ToBoolean(dbdatareader["ActualizarHorario"]);
			itemValor.ExtraSinPermiso = Convert.ToBoolean(dbdatareader["ExtraSinPermiso"]);
					    
                        itemValor.RFC = Convert.ToString(dbdatareader["RFC"]);
                        itemValor.CURP = Convert.ToString(dbdatareader["CURP"]);
                        itemValor.Regimen = Convert.ToString(dbdatareader["Regimen"]);
                        itemValor.Clabe = Convert.ToString(dbdatareader["Clabe"]);
                        itemValor.Banco = Convert.ToString(dbdatareader["Banco"]);
                        itemValor.TipoContrato = Convert.ToString(dbdatareader["TipoContrato"]);
                        itemValor.TipoJornada = Convert.ToString(dbdatareader["TipoJornada"]);
                        itemValor.FormaPagoRecibo = Convert.ToString(dbdatareader["FormaPagoRecibo"]);
                        itemValor.RiesgoPuesto = Convert.ToString(dbdatareader["RiesgoPuesto"]);
                        itemValor.SueldoBase = Convert.ToDouble(dbdatareader["SueldoBase"]);
                        itemValor.SueldoDiario = Convert.ToDouble(dbdatareader["SueldoDiario"]);
                        itemValor.Pais = Convert.ToString(dbdatareader["Pais"]);
                        itemValor.ClavePercepcion = int.Parse(dbdatareader["ClavePercepcion"].ToString());
                        itemValor.ClaveInterna = Convert.ToString(dbdatareader["ClaveInterna"]);
                        itemValor.Concepto = Convert.ToString(dbdatareader["Concepto"]);
                        itemValor.ConsiderarTiempoExtra = int.Parse(dbdatareader["ConsiderarTiempoExtra"].ToString());
                        itemValor.NumeroNomipaq = Convert.ToString(dbdatareader["NumeroNomipaq"]);
                        itemValor.TipoPeriodoNomipaq = Convert.ToString(dbdatareader["TipoPeriodoNomipaq"]);
                        itemValor.DiasPeriodoNomipaq = int.Parse(dbdatareader["DiasPeriodoNomipaq"].ToString());
                        itemValor.InicioPeriodoNomipaq = Convert.ToDateTime(dbdatareader["InicioPeriodoNomipaq"].ToString());

                        itemValor.FechaInicioHorario = Convert.ToDateTime(dbdatareader["FechaInicioHorario"].ToString());

                        Ubicacion.Add(itemValor);
                    }

                    // Example: with 25 rows and Limite -1, Limite becomes 10 and RemoveRange(10,
                    // 15) leaves rows 0 to 9. With Limite 30 nothing is removed, because 25 is not
                    // above 30.
                    if (Limite != 0)
                    {
                        if (Limite == -1)
                        {
                            Limite = 10;
                        }

                        // Any negative Limite other than -1 passes this test for every list,
                        // because Count is never negative, and then makes RemoveRange throw
                        // ArgumentOutOfRangeException. Callers should pass only 0, -1 or a
                        // positive number.
                        if (Ubicacion.Count > Limite)
                        {
                            Ubicacion.RemoveRange(Limite, (Ubicacion.Count - Limite));
                        }
                    }
                    // The trimmed list keeps the procedure's order, so the rows kept are the first
                    // ones it returned.
                    return Ubicacion;
                }
                catch (MySqlException sex)
                {
                    Console.WriteLine("CargarEmpleado => DatabaseBinaryWriter err: {0}", sex.ToString());
                    throw sex;
                }
                finally
                {
                    //The connection is closed.
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                    valor.Dispose();
                }
            }

            /// <summary>
            /// Deletes one employee by ClaveEmpleado through stp_Empleados_Borrar inside a
            /// transaction. No other field of valor is read, and valor is disposed in the finally
            /// block.
            /// </summary>
            public void Borrar(EmpleadoInfo valor)
            {
                MySqlConnection sqlCon = new MySqlConnection();

                try
                {
                    sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                    sqlCon.Open();
                    //use a transaction here, 
                    //if any error occurs transaction.rolback();
                    MySqlTransaction tranQuery = sqlCon.BeginTransaction();
                    try
                    {
                        MySqlCommand insertCommand = new MySqlCommand();

                        insertCommand.Connection = sqlCon;
                        insertCommand.Transaction = (MySqlTransaction)tranQuery;

                        insertCommand.CommandText = "stp_Empleados_Borrar";
                        insertCommand.CommandType = CommandType.StoredProcedure;

                        insertCommand.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                        insertCommand.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;


                        // A key that matches no row still commits and returns normally, since the
                        // affected-row count is not checked.
                        insertCommand.ExecuteNonQuery();
                        tranQuery.Commit();
                    }
                    catch (DataException daEx)
                    {
                        Console.WriteLine("BorrarEmpleado => DatabaseBinaryWriter err: {0}", daEx.ToString());
                        tranQuery.Rollback();//If any error, the Query is rolled back.
                        throw daEx;//throws the exception
                    }
                    finally
                    {
                        tranQuery.Dispose();//Transaction object disposed
                    }
                }
                catch (DataException daEx)
                {
                    throw daEx;//throws the exception
                }
                finally
                {
                    //The connection is closed.
                    sqlCon.Close();//Connection object closed
                    sqlCon.Dispose();//Connection object disposed
                    // valor is disposed on success and failure alike, as in Guardar.
                    valor.Dispose();
                }
            }

            public void ActuializarPassword(Int32 claveEmpleado, Int32 password)
            {
                MySqlConnection sqlCon = new MySqlConnection();

                try
                {
                    sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                    sqlCon.Open();
                    //use a transaction here, 
                    //if any error occurs transaction.rolback();
                    MySqlTransaction tranQuery = sqlCon.BeginTransaction();
                    try
                    {
                        MySqlCommand insertCommand = new MySqlCommand();

                        insertCommand.Connection = sqlCon;
                        insertCommand.Transaction = (MySqlTransaction)tranQuery;

                        insertCommand.CommandText = "stp_Empleados_ActualizarPassword";
                        insertCommand.CommandType = CommandType.StoredProcedure;

                        insertCommand.Parameters.AddWithValue("@ClaveEmpleado", claveEmpleado);
                        insertCommand.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                        // The value is passed as the given Int32, the same type Cargar reads back
                        // into Password.
                        insertCommand.Parameters.AddWithValue("@EmpleadoPassword", password);
                        insertCommand.Parameters["@EmpleadoPassword"].Direction = ParameterDirection.Input;

                        insertCommand.ExecuteNonQuery();
                        tranQuery.Commit();
                    }
                    catch (DataException daEx)
                    {
                        Console.WriteLine("ActualizarPasswordEmpleado => DatabaseBinaryWriter err: {0}", daEx.ToString());
                        tranQuery.Rollback();//If any error, the Query is rolled back.
                        throw daEx;//throws the exception
                    }
                    finally
                    {
                        tranQuery.Dispose();//Transaction object disposed
                    }
                }
                catch (DataException daEx)
                {
                    throw daEx;//throws the exception
                }
                finally
                {
                    //The connection is closed.
                    sqlCon.Close();//Connection object closed
                    sqlCon.Dispose();//Connection object disposed
                }
            }

            private byte[] BmpToBytes(Bitmap bmp)
            {
                MemoryStream ms = new MemoryStream();
                // Re-encodes whatever the bitmap holds as JPEG, regardless of the format it was
                // originally loaded from.
                bmp.Save(ms, ImageFormat.Jpeg);
                // ToArray copies the stream contents, so the returned array stays valid after the
                // stream is closed below.
                byte[] bmpBytes = ms.ToArray();
                bmp.Dispose();
                ms.Close();

                return bmpBytes;
            }

            /// <summary>
            /// Decodes bytes read by Cargar into an Image. Image.FromStream throws
            /// ArgumentException for bytes that are not a readable image, including an empty array;
            /// Cargar catches that and uses the placeholder.
            /// </summary>
            private System.Drawing.Image BytesToImg(byte[] bmpBytes)
            {
                // The stream has to stay open, because an Image created from a stream keeps
                // reading from it during its lifetime. Closing it here could break later drawing
                // or saving of the returned image.
                MemoryStream ms = new MemoryStream(bmpBytes);
                System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                return img;
            }

            /// <summary>
            /// Only suppresses finalization. The class holds no fields or unmanaged resources, so
            /// disposing an instance releases nothing and the object stays usable.
            /// </summary>
            public void Dispose() { GC.SuppressFinalize(this); }	
        }	
}
