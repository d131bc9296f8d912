using System;
using System.Collections.Generic;

namespace PribeZa
{
    public partial class Filtros : System.Windows.Forms.Form
    {
        private void ExportarConteo()
        {

            try
            {
                using (OfficeOpenXml.ExcelPackage Archivo = new OfficeOpenXml.ExcelPackage())
                {
                    Archivo.Workbook.Properties.Author = "Cronox";
                    Archivo.Workbook.Properties.Title = "Conteo de Personas";

                    //Agregar la Hoja
                    Archivo.Workbook.Worksheets.Add("Conteo");
                    OfficeOpenXml.ExcelWorksheet Hoja = Archivo.Workbook.Worksheets[1];
                    Hoja.Name = "Conteo de Personas";

                    //Establecer Tamaño a todas las Celdas 
                    Hoja.Cells.Style.Font.Size = 11;
                    Hoja.Cells.Style.Font.Name = "Arial";

                    //Encabezado
                    Hoja.Cells[1, 1].Value = "Reporte de Conteo de Personas del " + DtpFechaInicioAsistencia.Value.ToString("dd \'de\' MMMM \'de\' yyyy") + " al " + DtpFechaFinAsistencia.Value.ToString("dd \'de\' MMMM \'de\' yyyy");
                    Hoja.Cells[1, 1].Style.Font.Color.SetColor(System.Drawing.Color.FromArgb(255, 255, 255));
                    Hoja.Cells[1, 1].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                    Hoja.Cells[1, 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(235, 97, 61));
                    Hoja.Cells[1, 1, 1, 6].Merge = true;
                    Hoja.Cells[1, 1, 1, 6].Style.Font.Bold = true;
                    Hoja.Cells[1, 1, 1, 6].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                    TimeSpan Diferencia = Convert.ToDateTime(DtpFechaFinAsistencia.Value) - Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
                    int Dias = Diferencia.Days + 1;
                    int Columna = 1;
                    int Fila = 2;
                    for (int i = 0; i < Dias; i++)
                    {
                        RegistroInfo Registro = new RegistroInfo();
                        Registro.JustificacionI.FechaHoraReal = DtpFechaInicioAsistencia.Value.AddDays(i).Date;
                        Registro.JustificacionI.FechaActualizacion = DtpFechaInicioAsistencia.Value.AddDays(i).Date.Add(new TimeSpan(23, 59, 59));
                        List<RegistroInfo> Lista = new RegistroControl().Cargar(Registro, false);

                        Hoja.Cells[Fila, 1].Value = DtpFechaInicioAsistencia.Value.AddDays(i).ToString("dddd, dd \'de\' MMMM \'de\' yyyy");
                        Hoja.Cells[Fila, 1].Style.Font.Bold = true;
                        Hoja.Cells[Fila, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                        Fila++;
                        Hoja.Cells[Fila, 1].Value = "Número";
                        Hoja.Cells[Fila, 1].Style.Font.Bold = true;
                        Hoja.Cells[Fila, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                        Hoja.Cells[Fila, 2].Value = "Nombre";
                        Hoja.Cells[Fila, 2].Style.Font.Bold = true;
                        Hoja.Cells[Fila, 2].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                        
                        Hoja.Cells[Fila, 3].Value = "Hora";
                        Hoja.Cells[Fila, 3].Style.Font.Bold = true;
                        Hoja.Cells[Fila, 3].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                        foreach (RegistroInfo Elemento in Lista)
                        {
                            Columna = 1;
                            Fila++;

                            Hoja.Cells[Fila, Columna].Value = Elemento.NumeroEmpleado;
                            Hoja.Cells[Fila, Columna].AutoFitColumns();
                            Hoja.Cells[Fila, Columna].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                            Columna++;

                            Hoja.Cells[Fila, Columna].Value = Elemento.Nombre;
                            Hoja.Cells[Fila, Columna].AutoFitColumns();
                            Hoja.Cells[Fila, Columna].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                            Columna++;

                            Hoja.Cells[Fila, Columna].Value = Elemento.Fecha.ToString("hh:mm:ss tt");
                            Hoja.Cells[Fila, Columna].AutoFitColumns();
                            Hoja.Cells[Fila, Columna].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        }

                        Fila++;
                        Hoja.Cells[Fila, 1].Value = string.Empty;
                        Hoja.Cells[Fila, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Right;
                        Hoja.Cells[Fila, 1].Style.Font.Bold = true;
                        Hoja.Cells[Fila, 1].Style.Font.Color.SetColor(System.Drawing.Color.FromArgb(255, 255, 255));
                        Hoja.Cells[Fila, 1].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        Hoja.Cells[Fila, 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(235, 97, 61));

                        Hoja.Cells[Fila, 2].Value = "Total:";
                        Hoja.Cells[Fila, 2].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Right;
                        Hoja.Cells[Fila, 2].Style.Font.Bold = true;
                        Hoja.Cells[Fila, 2].Style.Font.Color.SetColor(System.Drawing.Color.FromArgb(255, 255, 255));
                        Hoja.Cells[Fila, 2].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        Hoja.Cells[Fila, 2].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(235, 97, 61));

                        Hoja.Cells[Fila, 3].Value = Lista.Count;
                        Hoja.Cells[Fila, 3].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        Hoja.Cells[Fila, 3].Style.Font.Bold = true;
                        Hoja.Cells[Fila, 3].Style.Font.Color.SetColor(System.Drawing.Color.FromArgb(255, 255, 255));
                        Hoja.Cells[Fila, 3].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        Hoja.Cells[Fila, 3].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(235, 97, 61));

                        Fila++;
                        Fila++;
                    }

                    byte[] bin = Archivo.GetAsByteArray();
                    string Path = System.IO.Path.GetTempFileName().Replace(".tmp", ".xlsx");
                    System.IO.File.WriteAllBytes(Path, bin);
                    if (System.IO.File.Exists(Path))
                    {
                        System.Diagnostics.Process.Start(Path);
                    }
                }
            }
            catch (Exception Ex)
            {
                Funcion.MensajeCronox(Ex.StackTrace, Ex.Message, MensajeTipoCronox.Inesperado);
            }
        }


    }
}
