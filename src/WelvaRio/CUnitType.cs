namespace WelvaRio
{
    /// <summary>
    /// Enumeration of supported unit types.
    /// </summary>
    public enum CUnitType { None, Hz, kHz, MHz, GHz, s, ms, us, ns, min, h, d, y, Percent, dB, dBm, dBmV, dBmV_m, dBuV, dBuV_m, V, mV, uV, kV, A, mA, uA, W, mW, uW, kW, m, cm, mm, um, nm, pm, km, V_m, dB_m, Time, Date, g_dL, bpm };
}
