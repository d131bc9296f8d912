// Stand-in for the Biopod reader's .NET wrapper, class EvolucionDotNet (a device no package serves),
// with only the members the time clock and Asistente call. The finger comes from the file named in
// PRIBEZA_HUELLA (see Dedo.cs). BeginVerify waits for one finger, compares its template with the
// templates it was given and reports through the callback (message 1) and GetNextMessage
// (message 8); EndVerify hands over the result and the finger's template.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LectoresSimulados;

public class EvolucionDotNet
{
    public delegate void ATCallbackProc(IntPtr caller, IntPtr msg);

    [StructLayout(LayoutKind.Sequential)]
    public struct tsAT_API_MSG
    {
        public int uiMessageType;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct tsAT_VERIFY_RESULTS_W
    {
        public uint uiStructureSize;
        public IntPtr pImageItem;
        public uint uiMatchedTemplateIndex;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct tsAT_RETURN_TEMPLATE
    {
        public uint uiStructureSize;
        public IntPtr pTemplateBfr;
        public uint uiTemplateBfrSize;
        public uint uiTemplateSize;
        public ushort uwTemplateQuality;
    }

    private readonly Dedo Sensor = new Dedo();
    private readonly Queue<IntPtr> Mensajes = new Queue<IntPtr>();
    // The sensor is one device: opened by one instance, it is open for all.
    private static bool Abierto;
    private ATCallbackProc Aviso;
    private IntPtr Llamador;
    private byte[] Plantilla;
    private int Calidad;
    private int Indice;

    public int Init()
    {
        return 0;
    }

    public int OpenSensor(string puerto, int modo)
    {
        Abierto = true;
        return 0;
    }

    public int CloseSensor()
    {
        AbortTransaction();
        Abierto = false;
        return 0;
    }

    public void Close()
    {
        CloseSensor();
    }

    public int AbortTransaction()
    {
        Sensor.Detener();
        lock (Mensajes)
            while (Mensajes.Count > 0)
                Marshal.FreeHGlobal(Mensajes.Dequeue());
        return 0;
    }

    public int SetAsyncEventNotification(ATCallbackProc aviso, IntPtr llamador)
    {
        Aviso = aviso;
        Llamador = llamador;
        return 0;
    }

    /// <summary>plantillas: count pointers to templates, the order of the result's index.</summary>
    public int BeginVerify(object contexto, IntPtr ventana, IntPtr plantillas, uint count)
    {
        if (!Abierto)
            return -1;
        List<byte[]> Registradas = new List<byte[]>();
        for (int i = 0; i < count; i++)
        {
            byte[] plantilla = new byte[Dedo.Tamanio];
            Marshal.Copy(Marshal.ReadIntPtr(plantillas, i * IntPtr.Size), plantilla, 0, Dedo.Tamanio);
            Registradas.Add(plantilla);
        }
        Sensor.Iniciar(imagen =>
        {
            Sensor.Detener();
            Plantilla = Dedo.Extraer(imagen, out Calidad);
            Indice = Dedo.MasParecida(Plantilla, Registradas.ToArray(), Registradas.ConvertAll(r => Dedo.Tamanio).ToArray(), Registradas.Count);
            lock (Mensajes)
                Mensajes.Enqueue(Mensaje(8));
            ATCallbackProc aviso = Aviso;
            if (aviso != null)
                aviso(Llamador, Mensaje(1));
        });
        return 0;
    }

    private static IntPtr Mensaje(int tipo)
    {
        IntPtr mensaje = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tsAT_API_MSG)));
        Marshal.StructureToPtr(new tsAT_API_MSG { uiMessageType = tipo }, mensaje, false);
        return mensaje;
    }

    public IntPtr GetNextMessage()
    {
        lock (Mensajes)
            return Mensajes.Count > 0 ? Mensajes.Dequeue() : IntPtr.Zero;
    }

    public void ReleaseMessage(IntPtr mensaje)
    {
        if (mensaje != IntPtr.Zero)
            Marshal.FreeHGlobal(mensaje);
    }

    public int GetImageBufferSize()
    {
        return 256 * 256;
    }

    public int GetReferenceTemplateSize(IntPtr contexto)
    {
        return Dedo.Tamanio;
    }

    /// <summary>1 when the finger matched a template (its index in the results), 3 when not.</summary>
    public int EndVerify(ref tsAT_VERIFY_RESULTS_W resultados, ref tsAT_RETURN_TEMPLATE plantilla)
    {
        if (Plantilla == null)
            return 0;
        Marshal.Copy(Plantilla, 0, plantilla.pTemplateBfr, (int)Math.Min(plantilla.uiTemplateBfrSize, (uint)Dedo.Tamanio));
        plantilla.uiTemplateSize = Dedo.Tamanio;
        plantilla.uwTemplateQuality = (ushort)Calidad;
        Plantilla = null;
        if (Indice < 0)
            return 3;
        resultados.uiMatchedTemplateIndex = (uint)Indice;
        return 1;
    }
}
