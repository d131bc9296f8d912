/*
 * Reads and writes one general-settings record in a MySQL database through stored procedures,
 * taking the connection string from the application settings. Guardar sends every field of a
 * ConfiguracionGeneralInfo inside a transaction, Cargar builds a full ConfiguracionGeneralInfo
 * from a reader, CargarDatos fills only the company name, city and state, and GuardarLogotipo
 * replaces just the logo. The timbrado password passes through Encriptar before it is stored and
 * through Desencriptar when it is loaded, so both calls must use the same key, salt, iteration
 * count, vector and key size or the stored text cannot be read back. Each public method opens and
 * closes its own connection, and the class has no fields, so no state carries over between calls.
 */
#region Using directives
using System;
using System.IO;
using System.Data;
using MySql.Data.MySqlClient;
using PribeZa.Properties;
#endregion
 
namespace PribeZa
{
/// <summary>
/// Data-access class for the general settings; it holds no fields, and it implements IDisposable
/// only so callers can wrap it in a using block.
/// </summary>
public class ConfiguracionGeneralDatos:IDisposable
	{
		/// <summary>
		/// Nothing to set up, because every method builds its own connection and command.
		/// </summary>
		public ConfiguracionGeneralDatos()
		{
		}

		/// <summary>
		/// Saves the whole settings object with stp_ConfiguracionGeneral_Guardar inside one
		/// transaction; a DataException is logged, rolled back and rethrown. The finally block
		/// disposes valor whether the save succeeds or fails, so the caller gives up ownership and
		/// must not use the object after this call.
		/// </summary>
		public void Guardar(ConfiguracionGeneralInfo valor)
		{// Create the MySqlConnection object, but don't open it yet
			using (MySqlConnection conn = new MySqlConnection())
			{
				try
				{
					// The connection string has to be set before Open, since the connection was
					// built empty.
					conn.ConnectionString = Settings.Default.CadenaConexion;
					conn.Open();
					// The transaction can only start on an open connection, and the command is
					// bound to it below so that the procedure call belongs to this transaction.
					MySqlTransaction trans = conn.BeginTransaction();
					try
					{
					    MySqlCommand cmd = new MySqlCommand();
					    cmd.Connection = conn;
						cmd.Transaction=trans;
					    cmd.CommandText = "stp_ConfiguracionGeneral_Guardar";
					    cmd.CommandType = CommandType.StoredProcedure;
	
						// Each name must match a parameter of the stored procedure. AddWithValue
						// infers the MySQL type from the runtime type of the property. Input is
						// already the default direction, so the Direction lines only make it
						// explicit.
						cmd.Parameters.AddWithValue("@Nombre",valor.Nombre);
						cmd.Parameters["@Nombre"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Direccion",valor.Direccion);
						cmd.Parameters["@Direccion"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Ciudad",valor.Ciudad);
						cmd.Parameters["@Ciudad"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Estado",valor.Estado);
						cmd.Parameters["@Estado"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Telefono",valor.Telefono);
						cmd.Parameters["@Telefono"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@CodigoPostal",valor.CodigoPostal);
						cmd.Parameters["@CodigoPostal"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@SitioWeb",valor.SitioWeb);
						cmd.Parameters["@SitioWeb"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Domingo",valor.Domingo);
						cmd.Parameters["@Domingo"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Lunes",valor.Lunes);
						cmd.Parameters["@Lunes"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Martes",valor.Martes);
						cmd.Parameters["@Martes"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Miercoles",valor.Miercoles);
						cmd.Parameters["@Miercoles"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Jueves",valor.Jueves);
						cmd.Parameters["@Jueves"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Viernes",valor.Viernes);
						cmd.Parameters["@Viernes"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Sabado",valor.Sabado);
						cmd.Parameters["@Sabado"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@TiempoPresentarJustificante",valor.TiempoPresentarJustificante);
						cmd.Parameters["@TiempoPresentarJustificante"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@AlertaDomingo",valor.AlertaDomingo);
						cmd.Parameters["@AlertaDomingo"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@AlertaLunes",valor.AlertaLunes);
						cmd.Parameters["@AlertaLunes"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@AlertaMartes",valor.AlertaMartes);
						cmd.Parameters["@AlertaMartes"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@AlertaMiercoles",valor.AlertaMiercoles);
						cmd.Parameters["@AlertaMiercoles"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@AlertaJueves",valor.AlertaJueves);
						cmd.Parameters["@AlertaJueves"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@AlertaViernes",valor.AlertaViernes);
						cmd.Parameters["@AlertaViernes"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@AlertaSabado",valor.AlertaSabado);
						cmd.Parameters["@AlertaSabado"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@HoraDomingo",valor.HoraDomingo);
						cmd.Parameters["@HoraDomingo"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@HoraLunes",valor.HoraLunes);
						cmd.Parameters["@HoraLunes"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@HoraMartes",valor.HoraMartes);
						cmd.Parameters["@HoraMartes"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@HoraMiercoles",valor.HoraMiercoles);
						cmd.Parameters["@HoraMiercoles"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@HoraJueves",valor.HoraJueves);
						cmd.Parameters["@HoraJueves"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@HoraViernes",valor.HoraViernes);
						cmd.Parameters["@HoraViernes"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@HoraSabado",valor.HoraSabado);
						cmd.Parameters["@HoraSabado"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@CuantosMinutosRedondear",valor.CuantosMinutosRedondear);
						cmd.Parameters["@CuantosMinutosRedondear"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@ComoRegistrarEventos",valor.ComoRegistrarEventos);
						cmd.Parameters["@ComoRegistrarEventos"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@PedirContrasenia",valor.PedirContrasenia);
						cmd.Parameters["@PedirContrasenia"].Direction = ParameterDirection.Input;
						// The procedure's @NombreUsuario receives NombreUsuarioCreo, so the
						// creating user's name is what this save records as the user.
						cmd.Parameters.AddWithValue("@NombreUsuario",valor.NombreUsuarioCreo);
						cmd.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;
						
						cmd.Parameters.AddWithValue("@TipoLector",valor.TipoLector);
						cmd.Parameters["@TipoLector"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Logotipo",valor.Logotipo);
						cmd.Parameters["@Logotipo"].Direction = ParameterDirection.Input;
						// GenerarEmpleado is always sent as 0, whatever valor holds.
						cmd.Parameters.AddWithValue("@GenerarEmpleado",0);
						cmd.Parameters["@GenerarEmpleado"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@PuntualDependeAsistencia",valor.PuntualDependeAsistencia);
						cmd.Parameters["@PuntualDependeAsistencia"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@RFC",valor.RFC);
						cmd.Parameters["@RFC"].Direction = ParameterDirection.Input;
						
						cmd.Parameters.AddWithValue("@ManejaCFDi",valor.ManejaCFDi);
						cmd.Parameters["@ManejaCFDi"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Localidad",valor.Localidad);
						cmd.Parameters["@Localidad"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@RegistroPatronal",valor.RegistroPatronal);
						cmd.Parameters["@RegistroPatronal"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Colonia",valor.Colonia);
						cmd.Parameters["@Colonia"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Pais",valor.Pais);
						cmd.Parameters["@Pais"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@DireccionCER",valor.DireccionCER);
						cmd.Parameters["@DireccionCER"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@DireccionKEY",valor.DireccionKEY);
						cmd.Parameters["@DireccionKEY"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@NoExterior",valor.NoExterior);
						cmd.Parameters["@NoExterior"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@NoInterior",valor.NoInterior);
						cmd.Parameters["@NoInterior"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@CalleSuc",valor.CalleSuc);
						cmd.Parameters["@CalleSuc"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@NoExteriorSuc",valor.NoExteriorSuc);
						cmd.Parameters["@NoExteriorSuc"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@NoInteriorSuc",valor.NoInteriorSuc);
						cmd.Parameters["@NoInteriorSuc"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@ColoniaSuc",valor.ColoniaSuc);
						cmd.Parameters["@ColoniaSuc"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@CiudadSuc",valor.CiudadSuc);
						cmd.Parameters["@CiudadSuc"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@EstadoSuc",valor.EstadoSuc);
						cmd.Parameters["@EstadoSuc"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@CPSuc",valor.CPSuc);
						cmd.Parameters["@CPSuc"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@DireccionXML",valor.DireccionXML);
						cmd.Parameters["@DireccionXML"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Contrasena",valor.Contrasena);
						cmd.Parameters["@Contrasena"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@NoCertificado",valor.NoCertificado);
						cmd.Parameters["@NoCertificado"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@FolioProximaNomina",valor.FolioProximaNomina);
						cmd.Parameters["@FolioProximaNomina"].Direction = ParameterDirection.Input;
						
						cmd.Parameters.AddWithValue("@CertificadoKey",valor.CertificadoKey);
						cmd.Parameters["@CertificadoKey"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@FechaVigenciaInicio",valor.FechaVigenciaInicio);
						cmd.Parameters["@FechaVigenciaInicio"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@FechaVigenciaFin",valor.FechaVigenciaFin);
						cmd.Parameters["@FechaVigenciaFin"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Certificado",valor.Certificado);
						cmd.Parameters["@Certificado"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@RegimenFiscal",valor.RegimenFiscal);
						cmd.Parameters["@RegimenFiscal"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@UsuarioTimbrado",valor.UsuarioTimbrado);
						cmd.Parameters["@UsuarioTimbrado"].Direction = ParameterDirection.Input;
						// Only this field is encrypted before storage: the text becomes Base64 AES
						// output. ContrasenaTimbrado must not be null, because ToString is called
						// on it. The same five extra arguments appear in Cargar's Desencriptar
						// call, and the two sets must stay identical.
						cmd.Parameters.AddWithValue("@ContrasenaTimbrado",Encriptar(valor.ContrasenaTimbrado.ToString(), "ENCRYPTION_PASSWORD_PLACEHOLDER", "ENCRYPTION_SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256));
						cmd.Parameters["@ContrasenaTimbrado"].Direction = ParameterDirection.Input;

						cmd.Parameters.AddWithValue("@URLWS",valor.URLWS);
						cmd.Parameters["@URLWS"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@NumeroCuenta",valor.NumeroCuenta);
						cmd.Parameters["@NumeroCuenta"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@FechaTimbre",valor.FechaTimbre);
						cmd.Parameters["@FechaTimbre"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@NumeroTimbres",valor.NumeroTimbres);
						cmd.Parameters["@NumeroTimbres"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@ClienteID",valor.ClienteID);
						cmd.Parameters["@ClienteID"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@TipoPAC",valor.TipoPAC);
						cmd.Parameters["@TipoPAC"].Direction = ParameterDirection.Input;
						
						cmd.Parameters.AddWithValue("@SerieNomina",valor.SerieNomina);
						cmd.Parameters["@SerieNomina"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@CertificadoCer",valor.CertificadoCer);
						cmd.Parameters["@CertificadoCer"].Direction = ParameterDirection.Input;
						
						cmd.Parameters.AddWithValue("@LeyendaRecibo",valor.LeyendaRecibo);
						cmd.Parameters["@LeyendaRecibo"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@DiasTrabajados",valor.DiasTrabajados);
						cmd.Parameters["@DiasTrabajados"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@HorasExtras",valor.HorasExtras);
						cmd.Parameters["@HorasExtras"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@HorasExtras3",valor.HorasExtras3);
						cmd.Parameters["@HorasExtras3"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Descanso",valor.Descanso);
						cmd.Parameters["@Descanso"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Vacaciones",valor.Vacaciones);
						cmd.Parameters["@Vacaciones"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@PermisosSinSueldo",valor.PermisosSinSueldo);
						cmd.Parameters["@PermisosSinSueldo"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@PermisoConSueldo",valor.PermisoConSueldo);
						cmd.Parameters["@PermisoConSueldo"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Incapacidad",valor.Incapacidad);
						cmd.Parameters["@Incapacidad"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Maternidad",valor.Maternidad);
						cmd.Parameters["@Maternidad"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Feriado",valor.Feriado);
						cmd.Parameters["@Feriado"].Direction = ParameterDirection.Input;
						cmd.Parameters.AddWithValue("@Faltas",valor.Faltas);
						cmd.Parameters["@Faltas"].Direction = ParameterDirection.Input;
						
						// Commit is reached only when the procedure ran without throwing, so a
						// failed call never commits a partial save.
						cmd.ExecuteNonQuery();
						trans.Commit();
					}
				    catch(DataException ex)
				    {
				        // Logs the full exception, then undoes the transaction before passing the
				        // error on.
				        Console.WriteLine("GuardarConfiguracionGeneral => DatabaseBinaryWriter err: {0}", ex.ToString());
				        trans.Rollback();
				        throw ex;
				    }
					finally
					{
					    // Runs on both success and failure, after Commit or Rollback has already
					    // ended the transaction.
					    trans.Dispose();
					}
				}
			    catch(DataException ex){
			        // Rethrows connection or open errors that are DataExceptions. Other exception
			        // types skip both catch blocks and still pass through the finally.
			        throw ex;
			    }
				finally
				{
				    // Closes the connection even on failure. The enclosing using would also
				    // dispose it.
				    conn.Close();conn.Dispose();
					// Disposes the caller's settings object; see the method comment on ownership.
					valor.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Runs stp_ConfiguracionGeneral_Cargar and copies each column into a new
		/// ConfiguracionGeneralInfo. With no rows, the object is returned with its constructor
		/// defaults. With several rows, each row overwrites the last, so the final row wins.
		/// </summary>
		public ConfiguracionGeneralInfo Cargar()
		{// Create the MySqlConnection object, but don't open it yet
			using (MySqlConnection conn = new MySqlConnection())
			{
			    try
			    {
			        conn.ConnectionString = Settings.Default.CadenaConexion;
					conn.Open();
				    MySqlCommand cmd= new MySqlCommand();
				    cmd.Connection=conn;
				    cmd.CommandText = "stp_ConfiguracionGeneral_Cargar";
				    cmd.CommandType = CommandType.StoredProcedure;
					
				    // CloseConnection makes closing the reader close the connection too. The
				    // finally block below closes the connection itself in any case.
				    MySqlDataReader dr=cmd.ExecuteReader(CommandBehavior.CloseConnection);
				    
				    ConfiguracionGeneralInfo valor=new ConfiguracionGeneralInfo();
				    while(dr.Read())
				    {
				    	// Convert.ToString turns a DBNull column into an empty string, so the text
				    	// fields never throw on null.
				    	valor.Nombre=Convert.ToString(dr["Nombre"]);
						valor.Direccion=Convert.ToString(dr["Direccion"]);
						valor.Telefono=Convert.ToString(dr["Telefono"]);
						valor.Ciudad=Convert.ToString(dr["Ciudad"]);
						valor.Estado=Convert.ToString(dr["Estado"]);
						valor.CodigoPostal=Convert.ToString(dr["CodigoPostal"]);
						valor.SitioWeb=Convert.ToString(dr["SitioWeb"]);
						// Convert.ToBoolean maps any nonzero number from a tinyint column to true.
						// A DBNull value here throws InvalidCastException, so these columns must
						// not be null.
						valor.Domingo=Convert.ToBoolean(dr["Domingo"]);
						valor.Lunes=Convert.ToBoolean(dr["Lunes"]);
						valor.Martes=Convert.ToBoolean(dr["Martes"]);
						valor.Miercoles=Convert.ToBoolean(dr["Miercoles"]);
						valor.Jueves=Convert.ToBoolean(dr["Jueves"]);
						valor.Viernes=Convert.ToBoolean(dr["Viernes"]);
						valor.Sabado=Convert.ToBoolean(dr["Sabado"]);
						valor.TiempoPresentarJustificante=Convert.ToInt16(dr["TiempoPresentarJustificante"]);
						valor.AlertaDomingo=Convert.ToBoolean(dr["AlertaDomingo"]);
						valor.AlertaLunes=Convert.ToBoolean(dr["AlertaLunes"]);
						valor.AlertaMartes=Convert.ToBoolean(dr["AlertaMartes"]);
						valor.AlertaMiercoles=Convert.ToBoolean(dr["AlertaMiercoles"]);
						valor.AlertaJueves=Convert.ToBoolean(dr["AlertaJueves"]);
						valor.AlertaViernes=Convert.ToBoolean(dr["AlertaViernes"]);
						valor.AlertaSabado=Convert.ToBoolean(dr["AlertaSabado"]);
						// The time column's text is glued onto a fixed date and parsed with the
						// current culture. For example, 08:30:00 becomes "1900-01-01 08:30:00",
						// which is 1 January 1900 at 08:30. Only the time part carries data.
						valor.HoraDomingo=Convert.ToDateTime("1900-01-01 " + dr["HoraDomingo"].ToString());
						valor.HoraLunes=Convert.ToDateTime("1900-01-01 " + dr["HoraLunes"].ToString());
						valor.HoraMartes=Convert.ToDateTime("1900-01-01 " + dr["HoraMartes"].ToString());
						valor.HoraMiercoles=Convert.ToDateTime("1900-01-01 " + dr["HoraMiercoles"].ToString());
						valor.HoraJueves=Convert.ToDateTime("1900-01-01 " + dr["HoraJueves"].ToString());
						valor.HoraViernes=Convert.ToDateTime("1900-01-01 " + dr["HoraViernes"].ToString());
						valor.HoraSabado=Convert.ToDateTime("1900-01-01 " + dr["HoraSabado"].ToString());
						// The rounding value is stored as a time of day in the same way. For
						// example, 00:15:00 becomes 1900-01-01 00:15.
						valor.CuantosMinutosRedondear=Convert.ToDateTime("1900-01-01 " + dr["CuantosMinutosRedondear"].ToString());
						valor.ComoRegistrarEventos=Convert.ToInt16(dr["ComoRegistrarEventos"]);
						valor.PedirContrasenia=Convert.ToBoolean(dr["PedirContrasenia"]);
						valor.NombreUsuarioCreo=Convert.ToString(dr["NombreUsuarioCreo"]);
						valor.NombreUsuarioActualizo=Convert.ToString(dr["NombreUsuarioActualizo"]);
						// Direct casts throw InvalidCastException if the column is DBNull, so both
						// audit dates must always be present.
						valor.FechaCreacion=(DateTime)(dr["FechaCreacion"]);
						valor.FechaActualizacion=(DateTime)(dr["FechaActualizacion"]);
						
						valor.TipoLector=Convert.ToInt16(dr["TipoLector"]);
						valor.PuntualDependeAsistencia=Convert.ToBoolean(dr["PuntualDependeAsistencia"]);
						// The type-name test skips DBNull, so a missing logo leaves the property
						// at its default instead of failing the cast.
						if(dr["Logotipo"].GetType().Name!="DBNull")
						{
							valor.Logotipo=(Byte[])dr["Logotipo"];
						}
						valor.RFC=Convert.ToString(dr["RFC"]);
						valor.ManejaCFDi=Convert.ToInt16(dr["ManejaCFDi"]);
						valor.Pais=Convert.ToString(dr["Pais"]);
						valor.DireccionCER=Convert.ToString(dr["DireccionCER"]);
						valor.DireccionKEY=Convert.ToString(dr["DireccionKEY"]);
						valor.NoExterior=Convert.ToString(dr["NoExterior"]);
						valor.NoInterior=Convert.ToString(dr["NoInterior"]);
						valor.CalleSuc=Convert.ToString(dr["CalleSuc"]);
						valor.NoExteriorSuc=Convert.ToString(dr["NoExteriorSuc"]);
						valor.NoInteriorSuc=Convert.ToString(dr["NoInteriorSuc"]);
						valor.ColoniaSuc=Convert.ToString(dr["ColoniaSuc"]);
						valor.CiudadSuc=Convert.ToString(dr["CiudadSuc"]);
						valor.EstadoSuc=Convert.ToString(dr["EstadoSuc"]);
						valor.CPSuc=Convert.ToString(dr["CPSuc"]);
						valor.DireccionXML=Convert.ToString(dr["DireccionXML"]);
						valor.Contrasena=Convert.ToString(dr["Contrasena"]);
						valor.NoCertificado=Convert.ToString(dr["NoCertificado"]);
						valor.FolioProximaNomina=Convert.ToString(dr["FolioProximaNomina"]);
						// Convert.ToDateTime throws on DBNull, so both validity dates, and
						// FechaTimbre below, must be set in the row.
						valor.FechaVigenciaInicio=Convert.ToDateTime(dr["FechaVigenciaInicio"]);
						valor.FechaVigenciaFin=Convert.ToDateTime(dr["FechaVigenciaFin"]);
						
						valor.Certificado=Convert.ToString(dr["Certificado"]);

						valor.RegimenFiscal=Convert.ToString(dr["RegimenFiscal"]);
						valor.URLWS=Convert.ToString(dr["URLWS"]);
						valor.UsuarioTimbrado=Convert.ToString(dr["UsuarioTimbrado"]);
						// This first holds the stored Base64 text. The block further down replaces
						// it with the decrypted value when the column is not empty.
						valor.ContrasenaTimbrado=Convert.ToString(dr["ContrasenaTimbrado"]);
						valor.NumeroCuenta=Convert.ToString(dr["NumeroCuenta"]);
						valor.FechaTimbre=Convert.ToDateTime(dr["FechaTimbre"]);
						// Both numeric columns throw on DBNull, unlike ClienteID, which is guarded
						// below.
						valor.NumeroTimbres=Convert.ToInt32(dr["NumeroTimbres"]);
						valor.TipoPAC=Convert.ToInt32(dr["TipoPAC"]);

						valor.SerieNomina=Convert.ToString(dr["SerieNomina"]);

						valor.Colonia=Convert.ToString(dr["Colonia"]);
						valor.Localidad=Convert.ToString(dr["Localidad"]);
						valor.RegistroPatronal=Convert.ToString(dr["RegistroPatronal"]);

						valor.LeyendaRecibo=Convert.ToString(dr["LeyendaRecibo"]);
						valor.DiasTrabajados=Convert.ToString(dr["DiasTrabajados"]);
						valor.HorasExtras=Convert.ToString(dr["HorasExtras"]);
						valor.HorasExtras3=Convert.ToString(dr["HorasExtras3"]);
						valor.Descanso=Convert.ToString(dr["Descanso"]);
						valor.Vacaciones=Convert.ToString(dr["Vacaciones"]);
						valor.PermisosSinSueldo=Convert.ToString(dr["PermisosSinSueldo"]);
						valor.PermisoConSueldo=Convert.ToString(dr["PermisoConSueldo"]);
						valor.Incapacidad=Convert.ToString(dr["Incapacidad"]);
						valor.Maternidad=Convert.ToString(dr["Maternidad"]);
						valor.Feriado=Convert.ToString(dr["Feriado"]);
						valor.Faltas=Convert.ToString(dr["Faltas"]);
						
						if(dr["CertificadoKey"].GetType().Name!="DBNull")
						{
							valor.CertificadoKey=(Byte[])dr["CertificadoKey"];
						}
						// DBNull.ToString() is an empty string, so a null ClienteID keeps its
						// default. Non-numeric text makes int.Parse throw FormatException.
						if(dr["ClienteID"].ToString() != string.Empty)
						{
							valor.ClienteID= int.Parse(dr["ClienteID"].ToString());
						}
						
						if(dr["ContrasenaTimbrado"].ToString() != string.Empty)
						{
							// Reverses the encryption done in Guardar using the same key, salt,
							// iterations, vector and key size. Text that is not Base64, or that
							// was written with other arguments, makes Desencriptar throw.
							valor.ContrasenaTimbrado=Desencriptar(dr["ContrasenaTimbrado"].ToString(), "ENCRYPTION_PASSWORD_PLACEHOLDER", "ENCRYPTION_SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256);
						}
						if(dr["CertificadoCer"].GetType().Name!="DBNull")
						{
							valor.CertificadoCer=(Byte[])dr["CertificadoCer"];
						}
					}
					// Returned after the loop ends, so an empty result set yields the untouched
					// new object.
					return valor;
				}
				catch (MySqlException ex){
		            // Only MySqlException is logged here. Cast or parse errors from the mapping
		            // above propagate without a log line.
		            Console.WriteLine("CargarConfiguracionGeneral => DatabaseBinaryWriter err: {0}", ex.ToString());
		            throw ex;
		        }
				finally
				{
				    // Closes the connection on every path, including after the reader has already
				    // closed it.
				    conn.Close();conn.Dispose();
				}
			}
		}
		
		
		/// <summary>
		/// Lighter load through stp_ConfiguracionGeneral_Datos. Only Nombre, Ciudad and Estado are
		/// filled, and every other property keeps the constructor default.
		/// </summary>
		public ConfiguracionGeneralInfo CargarDatos()
		{// Create the MySqlConnection object, but don't open it yet
			using (MySqlConnection conn = new MySqlConnection())
			{
			    try
			    {
			        conn.ConnectionString = Settings.Default.CadenaConexion;
					conn.Open();
				    MySqlCommand cmd= new MySqlCommand();
				    cmd.Connection=conn;
				    cmd.CommandText = "stp_ConfiguracionGeneral_Datos";
				    cmd.CommandType = CommandType.StoredProcedure;
					
				    MySqlDataReader dr=cmd.ExecuteReader(CommandBehavior.CloseConnection);
				    
				    ConfiguracionGeneralInfo valor=new ConfiguracionGeneralInfo();
				    while(dr.Read())
				    {
				    	// The procedure returns the company name in a column called Empresa, and
				    	// it is stored in Nombre.
				    	valor.Nombre=Convert.ToString(dr["Empresa"]);
						valor.Ciudad=Convert.ToString(dr["Ciudad"]);
						valor.Estado=Convert.ToString(dr["Estado"]);
					}
					return valor;
				}
				catch (MySqlException ex){
		            // Uses the same log text as Cargar, so a log line alone does not tell which of
		            // the two loads failed.
		            Console.WriteLine("CargarConfiguracionGeneral => DatabaseBinaryWriter err: {0}", ex.ToString());
		            throw ex;
		        }
				finally
				{
				    conn.Close();conn.Dispose();
				}
			}
		}

		/// <summary>
		/// Replaces only the logo through its own procedure. It runs in autocommit mode with no
		/// explicit transaction, and the rest of the settings row is not sent.
		/// </summary>
		public void GuardarLogotipo(byte[] logotipo)
		{// Create the MySqlConnection object, but don't open it yet
			using (MySqlConnection conn = new MySqlConnection())
			{
				try
				{
					conn.ConnectionString = Settings.Default.CadenaConexion;
					conn.Open();
					
					try
					{
					    MySqlCommand cmd = new MySqlCommand();
					    cmd.Connection = conn;
					    cmd.CommandText = "stp_ConfiguracionGeneral_Guardar_Logotipo";
					    cmd.CommandType = CommandType.StoredProcedure;
						cmd.Parameters.AddWithValue("@Logotipo",logotipo);
						cmd.Parameters["@Logotipo"].Direction = ParameterDirection.Input;
						// A single statement, so there is nothing to roll back if it fails.
						cmd.ExecuteNonQuery();
					}
				    catch(DataException ex)
				    {
				        throw ex;
				    }
				}
			    catch(DataException ex){
			        throw ex;
			    }
				finally
				{
				    // Closes the connection whether or not the procedure succeeded.
				    conn.Close();conn.Dispose();
				}
			}
		}

		/// <summary>
		/// Encriptar A Base64 String
		/// </summary>
		/// <param name="Cadena">Cadena a encriptar</param>
		/// <param name="Clave">Clave de encriptaciopn</param>
		/// <param name="Valor">Un valor de tamaño de 16 caracteres, 16 bytes</param>
		/// <param name="Iteraciones">Un numero de iteraciones, como 2</param>
		/// <param name="Vector">Un vector de 16 caracteres</param>
		/// <param name="Tamaño">Tamaño de la llave, entre 128, 192, 256</param>
		/// <returns>Cadena</returns>
		private string Encriptar(string Cadena, string Clave, string Valor, int Iteraciones, string Vector, int Tamaño)
		{
			// Vector becomes the CBC initialization vector. RijndaelManaged uses a 128-bit block
			// by default, so the ASCII text must be exactly 16 bytes or CreateEncryptor throws.
			byte[] vector = System.Text.Encoding.ASCII.GetBytes(Vector);
			// Valor is the salt for the key derivation. Rfc2898DeriveBytes rejects a salt shorter
			// than 8 bytes.
			byte[] valor = System.Text.Encoding.ASCII.GetBytes(Valor);
			byte[] cadena = System.Text.Encoding.UTF8.GetBytes(Cadena);
			
			string CadenaEncriptada = string.Empty;
			System.Security.Cryptography.Rfc2898DeriveBytes PasswordDeriveBytes;
			try {
				// PBKDF2 stretches Clave with the salt over Iteraciones rounds. The same three
				// inputs always give the same key, which is what lets Desencriptar rebuild it.
				PasswordDeriveBytes = new System.Security.Cryptography.Rfc2898DeriveBytes(Clave, valor, Iteraciones);

                // The key size is given in bits, so 256 / 8 asks for 32 bytes, an AES-256 key.
                // Only 128, 192 and 256 give a length that Rijndael accepts.
                byte[] valorEncriptado = PasswordDeriveBytes.GetBytes(Tamaño / 8);

                // The default padding is PKCS7, so the output always grows to the next multiple of
                // 16 bytes. For example, a 10-byte password gives 16 bytes, which is 24 Base64
                // characters, and an empty one gives 16 bytes of padding.
                System.Security.Cryptography.RijndaelManaged algoritmo = new System.Security.Cryptography.RijndaelManaged();
                algoritmo.Mode = System.Security.Cryptography.CipherMode.CBC;

                System.Security.Cryptography.ICryptoTransform encriptador = algoritmo.CreateEncryptor(valorEncriptado, vector);
                System.IO.MemoryStream stream = new System.IO.MemoryStream();

                System.Security.Cryptography.CryptoStream flujo = new System.Security.Cryptography.CryptoStream(stream, encriptador, System.Security.Cryptography.CryptoStreamMode.Write);

                flujo.Write(cadena, 0, cadena.Length);
                // Writes the padded last block. Without it the final partial block would never
                // reach the memory stream, and decryption would fail.
                flujo.FlushFinalBlock();

                // The bytes are taken before the streams are closed.
                byte[] valorBytes = stream.ToArray();

                stream.Close();
                flujo.Close();

				// Base64 makes the binary ciphertext storable as text in the settings row.
				CadenaEncriptada = Convert.ToBase64String(valorBytes);
				return CadenaEncriptada;
			}
			catch (Exception generales) {
				// Any failure, such as a bad IV or salt length, reaches the caller unchanged.
				throw generales;
			}
		}
		private string Desencriptar(string Cadena, string Clave, string Valor, int Iteraciones, string Vector, int Llave)
		{
			// The IV and salt are built exactly as in Encriptar. A one-byte difference in either
			// gives a different key or first block.
			byte[] vector = System.Text.Encoding.ASCII.GetBytes(Vector);
			byte[] valor = System.Text.Encoding.ASCII.GetBytes(Valor);
			
			string CandenaDesencriptada = string.Empty;
			
			try {
				// Throws FormatException if the stored text is not Base64, for example a value
				// saved without passing through Encriptar.
				byte[] bytesCadena = Convert.FromBase64String(Cadena);

                System.Security.Cryptography.Rfc2898DeriveBytes PasswordDeriveBytes = new System.Security.Cryptography.Rfc2898DeriveBytes(Clave, valor, Iteraciones);

                // Derives the same 32 bytes as Encriptar when Llave is 256 and the other inputs
                // match.
                byte[] valorEncriptado = PasswordDeriveBytes.GetBytes(Llave / 8);

                System.Security.Cryptography.RijndaelManaged algoritmo = new System.Security.Cryptography.RijndaelManaged();
                algoritmo.Mode = System.Security.Cryptography.CipherMode.CBC;

                // CBC with the default PKCS7 padding, mirroring the encryptor, so the padding is
                // checked and stripped while reading.
                System.Security.Cryptography.ICryptoTransform desencriptador = algoritmo.CreateDecryptor(valorEncriptado, vector);

                MemoryStream stream = new System.IO.MemoryStream(bytesCadena);

                System.Security.Cryptography.CryptoStream flujo = new System.Security.Cryptography.CryptoStream(stream, desencriptador, System.Security.Cryptography.CryptoStreamMode.Read);

                // The ciphertext length is an upper bound on the plaintext, since padding only
                // ever adds bytes.
                byte[] cadenaDesencriptada = new byte[bytesCadena.Length];

                // The return value is the count of plaintext bytes actually placed in the buffer.
                // For 16 ciphertext bytes holding a 10-byte password it is 10, and the rest of the
                // buffer stays zero.
                int bytesDesencriptados = flujo.Read(cadenaDesencriptada, 0, cadenaDesencriptada.Length);

                stream.Close();
                flujo.Close();

				// Decodes only the bytes that were read, so the zero tail of the buffer does not
				// end up in the string.
				CandenaDesencriptada = System.Text.Encoding.UTF8.GetString(cadenaDesencriptada, 0, bytesDesencriptados);
				return CandenaDesencriptada;
			}
			catch (Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// The class owns no connection or other resource between calls, so suppressing
		/// finalization is all Dispose does.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
}
}
