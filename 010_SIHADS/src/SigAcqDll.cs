/*
 * Wraps native signal-acquisition support for managed callers and defines the types that describe
 * an acquisition and its hardware limits. SigAcqDll brackets native runtime use with Initialize
 * and Terminate, and turns any exception into a 0-or-1 status. Module gathers the native entry
 * points: digitizer calls from AqDrv4.dll keyed by a uint instrument ID, session calls keyed by a
 * void* handle, native allocation and C file routines, and dsp routines that work on dsp_struct
 * pointers. SacqBaseConfig holds acquisition settings and owns a nested SacqTriggerConfig, and
 * both copyFrom methods duplicate them value by value. SigAcqLimits declares the ranges a back end
 * reports, and SimDigLimits answers with fixed values.
 */
using System;
using System.Diagnostics;  
using System.Runtime.InteropServices;

/// <summary>
/// Neither method records whether the other has run, so the order and number of calls are left to
/// the caller.
/// </summary>
public class SigAcqDll
{
	/// <summary>
	/// Returns 0 when the native initialization call returns normally and 1 when it throws. The
	/// exception is printed and not rethrown, so a caller that ignores the return value sees no
	/// failure at all.
	/// </summary>
	static public int Initialize()
	{
		// Starts as success and changes only in the catch block.
		int iRet = 0;
		try
		{
			Module.__crt_dll_initialize();
		}
		catch(Exception e)
		{
			// Writing the whole exception prints its type, message and stack trace, and this is
			// the only record of the failure that is kept.
			Console.WriteLine(e);
			iRet = 1;
		}
		return iRet;
	}
	/// <summary>
	/// Works like Initialize: it returns 0 when native termination completes and 1 when it throws,
	/// and the exception is printed and swallowed.
	/// </summary>
	static public int Terminate()
	{
		int iRet = 0;
		try
		{
			Module.__crt_dll_terminate();
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
			iRet = 1;
		}
		return iRet;		
	}

}

internal partial class Module {
	/// <summary>
	/// Digitizer imports from AqDrv4.dll. Each returns an int status from the driver. Every one
	/// except the simulation-options call takes the uint instrument ID as its first argument.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_calibrate")]
	public static extern int AcqrsD1_calibrate(uint instrumentID);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_acquire")]
	public static extern int AcqrsD1_acquire(uint instrumentID);
	/// <summary>
	/// Opens an instrument by resource name and writes its ID through instrumentID. That pointer
	/// must refer to writable storage that does not move during the call. The ID written there is
	/// the value that the other AcqrsD1 imports take as their first argument.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_InitWithOptions")]
	public static extern unsafe int AcqrsD1_InitWithOptions(string resourceName, ushort IDQuery, ushort resetDevice, string optionsString, uint* instrumentID);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_configChannelCombination")]
	public static extern int AcqrsD1_configChannelCombination(uint instrumentID, int nbrConvertersPerChannel, int usedChannels);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_reset")]
	public static extern int AcqrsD1_reset(uint instrumentID);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_configHorizontal")]
	public static extern int AcqrsD1_configHorizontal(uint instrumentID, double sampInterval, double delayTime);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_configTrigSource")]
	public static extern int AcqrsD1_configTrigSource(uint instrumentID, int channel, int trigCoupling, int trigSlope, double trigLevel1, double trigLevel2);
	/// <summary>
	/// Writes the completion flag through done instead of returning it. The caller owns the ushort
	/// it points to, and the int return stays a status.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_acqDone")]
	public static extern unsafe int AcqrsD1_acqDone(uint instrumentID, ushort* done);
	/// <summary>
	/// Both results come back through pointers, so sampInterval and nomSamples must point to
	/// caller-owned storage that stays put during the call, such as stack locals or pinned fields.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_bestSampInterval")]
	public static extern unsafe int AcqrsD1_bestSampInterval(uint instrumentID, int maxSamples, double timeWindow, double* sampInterval, int* nomSamples);
	/// <summary>
	/// infoValue is untyped, so the caller chooses what it points to and how large that storage is.
	/// parameterString is a raw sbyte pointer and is passed without string marshaling.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_getInstrumentInfo")]
	public static extern unsafe int AcqrsD1_getInstrumentInfo(uint instrumentID, sbyte* parameterString, void* infoValue);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_configMemory")]
	public static extern int AcqrsD1_configMemory(uint instrumentID, int nbrSamples, int nbrSegments);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_calibrateEx")]
	public static extern int AcqrsD1_calibrateEx(uint instrumentID, int calType, int modifier, int flags);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_configTrigClass")]
	public static extern int AcqrsD1_configTrigClass(uint instrumentID, int trigClass, int sourcePattern, int validatePattern, int holdType, double holdValue1, double holdValue2);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_forceTrig")]
	public static extern int AcqrsD1_forceTrig(uint instrumentID);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_configMode")]
	public static extern int AcqrsD1_configMode(uint instrumentID, int mode, int modifier, int flags);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_getVertical")]
	public static extern unsafe int AcqrsD1_getVertical(uint instrumentID, int channel, double* fullScale, double* offset, int* coupling, int* bandwidth);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_getHorizontal")]
	public static extern unsafe int AcqrsD1_getHorizontal(uint instrumentID, double* sampInterval, double* delayTime);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_close")]
	public static extern int AcqrsD1_close(uint instrumentID);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_setSimulationOptions")]
	public static extern unsafe int AcqrsD1_setSimulationOptions(sbyte* simOptionString);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_stopAcquisition")]
	public static extern int AcqrsD1_stopAcquisition(uint instrumentID);
	/// <summary>
	/// All four pointer arguments are passed as raw addresses with no marshaling. The caller must
	/// allocate and fix in place the read parameters, the data buffer and both descriptor areas
	/// before the call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_readData")]
	public static extern unsafe int AcqrsD1_readData(uint instrumentID, int channel, AqReadParameters* readPar, void* dataArray, AqDataDescriptor* dataDesc, void* segDescArray);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_getChannelCombination")]
	public static extern unsafe int AcqrsD1_getChannelCombination(uint instrumentID, int* nbrConvertersPerChannel, int* usedChannels);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_configVertical")]
	public static extern int AcqrsD1_configVertical(uint instrumentID, int channel, double fullScale, double offset, int coupling, int bandwidth);
	[System.Runtime.InteropServices.DllImport("AqDrv4.dll", EntryPoint = "AcqrsD1_bestNominalSamples")]
	public static extern unsafe int AcqrsD1_bestNominalSamples(uint instrumentID, int* nomSamples);
	/// <summary>
	/// The extern declarations from here on have no DllImport. MethodImplOptions.Unmanaged marks
	/// them as native code, PreserveSig keeps each signature exactly as written, and
	/// SuppressUnmanagedCodeSecurity skips the runtime's security stack walk on each call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int _DllMainCRTStartup(void* p0, uint p1, void* p2);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern void Sleep(uint p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int InterlockedExchange(int* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern uint GetCurrentThreadId();
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ACloseSession(void* p0);
	/// <summary>
	/// Takes a name as a zero-terminated sbyte string and writes a handle through its void**
	/// argument. The other session imports in this group take a void* as their first parameter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AOpenSession(sbyte* p0, void** p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AReset(void* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetAcqPoints(void* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetTriggerSource(void* p0, sbyte* p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetIfBw(void* p0, double p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AGetActualIfBw(void* p0, double* p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetIfBwType(void* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetDitherMode(void* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AGetDecimationRatio(void* p0, int* p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetAutoRange(void* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetAdcRange(void* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AGetSamplePeriod(void* p0, double* p1);
	/// <summary>
	/// p1 is a caller-owned double buffer and p3 a caller-owned int, and native code writes to
	/// both. Neither may move or be freed while the call runs.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AGetTraceData(void* p0, double* p1, int p2, int* p3);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AInitiateSweep(void* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AAbortSweep(void* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AWaitForComplete(void* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AIsTraceComplete(void* p0, int* p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AGetTriggerLatency(void* p0, double* p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AAlignAbsoluteAmplitude(void* p0, double p1, int* p2);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetTriggerDelay(void* p0, double p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetTriggerDelayPoints(void* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetTriggerSlope(void* p0, int p1);
	/// <summary>
	/// Each preview call takes its output pointer in the second position and its candidate settings
	/// by value after it. The caller supplies storage for one result per call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221APreviewIfBandwidth(void* p0, double* p1, double p2, int p3);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221APreviewIQDecRatio(void* p0, int* p1, double p2, int p3, int p4);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221APreviewSamplePeriod(void* p0, double* p1, int p2, double p3);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221APreviewDither(void* p0, int* p1, int p2, double p3);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetVideoDecimationRatio(void* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetFrontEndGain(void* p0, double p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AGetFrontEndGain(void* p0, double* p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetExtFlatness(void* p0, double p1, double p2, double* p3);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221AChooseIntFlatness(void* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int N8221ASetTraceType(void* p0, int p1);


	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void delete(void* p0);
	/// <summary>
	/// The @ is needed because new is a C# keyword, and the verbatim identifier still binds to the
	/// name new. The memory it returns is native, is not tracked by the garbage collector, and is
	/// released with delete.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe void* @new(uint p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int fclose(_iobuf* p0);
	/// <summary>
	/// Takes two zero-terminated byte strings, a path and a mode. Following the C standard, it
	/// returns null when the file cannot be opened. A non-null result must later be passed to
	/// fclose.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);
	/// <summary>
	/// The dsp imports work on caller-owned dsp_struct memory passed by pointer. dsp_lib_init and
	/// dsp_free_internal take no arguments.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int dsp_init(dsp_struct* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern int dsp_lib_init();
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int dsp_destroy(dsp_struct* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int dsp_alloc(dsp_struct* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern int dsp_free_internal();
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurityAttribute]
	public static extern unsafe int dspd_fir(dsp_struct* p0, dsp_struct* p1, dsp_struct* p2, dsp_struct* p3);
	/// <summary>
	/// Writes a native 8-bit string to the debug listeners. The String(sbyte*) constructor reads
	/// bytes up to the first zero and decodes them with the system default code page, so s must end
	/// in a zero byte.
	/// </summary>
	public static unsafe void fj(sbyte* s)
	{
		// Debug.WriteLine is conditional on the DEBUG symbol, so this line does nothing in builds
		// compiled without it.
		System.Diagnostics.Debug.WriteLine(new System.String(s));
	}


}


// Native types that the imports above take only through pointers; their layout is the native
// libraries' own.
internal struct _iobuf {}
internal struct dsp_struct {}
internal struct AqReadParameters {}
internal struct AqDataDescriptor {}

namespace SIHADS
{
	/// <summary>
	/// ExpandableObjectConverter lets property-grid style editors show these trigger settings as an
	/// expandable node inside the configuration that owns them.
	/// </summary>
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class SacqTriggerConfig
	{
		/// <summary>
		/// All five fields sit behind plain accessors whose setters store any value without
		/// checking it against a SigAcqLimits range.
		/// </summary>
		private Agilent.Physics.TriggerSource triggerType;
		private double triggerLevel;
		private double m_triggerDelay;
		private int m_PointOffset;
		private bool m_SlopePositive;

		public Agilent.Physics.TriggerSource TriggerType
		{
			get
			{					
				return triggerType;
			}
			set
			{
				triggerType = value;
			}
		}

		public double TriggerLevel
		{
			get
			{
				return triggerLevel;
			}
			set
			{
				triggerLevel = value;
			}
		}

		public int PointOffset
		{
			get
			{
				return m_PointOffset;
			}
			set
			{
				m_PointOffset = value;
			}
		}

		public double TriggerDelay
		{
			get
			{
				return m_triggerDelay;
			}
			set
			{
				m_triggerDelay = value;
			}
		}

		/// <summary>
		/// MarshalAs U1 on the return and parameter marshals the bool as a single byte when the
		/// accessor is called across a native boundary. Calls from managed code are unaffected.
		/// </summary>
		public bool SlopePositive
		{
			[return: MarshalAs(UnmanagedType.U1)]						
			get
			{					
				return m_SlopePositive;
			}
			[param: MarshalAs(UnmanagedType.U1)]						
			set	
			{
				m_SlopePositive = value;
			}
		}

		/// <summary>
		/// Copies all five fields by value, so both objects keep their own identity. A null source
		/// throws NullReferenceException on the first read, before any field of this object has
		/// changed.
		/// </summary>
		public void copyFrom(SacqTriggerConfig source)
		{
			this.triggerType = source.triggerType;
			this.triggerLevel = source.triggerLevel;
			this.m_PointOffset = source.m_PointOffset;
			this.m_SlopePositive = source.m_SlopePositive;
			this.m_triggerDelay = source.m_triggerDelay;
		}

		/// <summary>
		/// The defaults are a Free trigger source, level 0.5, zero delay and point offset, and a
		/// positive slope.
		/// </summary>
		public SacqTriggerConfig()
		{
			triggerType = Agilent.Physics.TriggerSource.Free;
			triggerLevel = 0.5;
			m_triggerDelay = 0;
			m_PointOffset = 0;
			m_SlopePositive = true;
		}
	}






	/// <summary>
	/// Base acquisition settings. Each instance gets its own SacqTriggerConfig from the
	/// constructor, and copyFrom copies into that object rather than replacing it.
	/// </summary>
	public class SacqBaseConfig
	{		
		private double m_IFGain;
		private double m_IFFreq;
		private int m_AcquisitionPoints;
		private double m_IfBw;
		private int m_VideoDecimation;			
		private double m_FeGain;
		private IfBwTypeSELECT m_IfBwType;
		/// <summary>
		/// The TriggerConfig getter returns the live object, so edits made through it change this
		/// configuration. The setter stores the reference it is given, which can leave one trigger
		/// object shared by two configurations.
		/// </summary>
		private SacqTriggerConfig m_TriggerConfig;
		private Agilent.Physics.ADCDitherMode m_AdcDitherMode;
		public int AcquisitionPoints
		{
			get
			{					
				return m_AcquisitionPoints;
			}
			set
			{
				m_AcquisitionPoints = value;
			}
		}
		public SacqTriggerConfig TriggerConfig
		{
			get
			{					
				return m_TriggerConfig;
			}
			set
			{
				m_TriggerConfig = value;
			}
		}
		public double IfBw
		{
			get
			{					
				return m_IfBw;
			}
			set
			{
				m_IfBw = value;
			}
		}
		public double IFGain
		{
			get
			{
				return m_IFGain;
			}
			set
			{
				m_IFGain = value;
			}
		}
		public IfBwTypeSELECT IfBwType
		{
			get
			{					
				return m_IfBwType;
			}
			set
			{
				m_IfBwType = value;
			}
		}
		public int VideoDecimation
		{
			get
			{					
				return m_VideoDecimation;
			}
			set
			{
				m_VideoDecimation = value;
			}
		}
		public Agilent.Physics.ADCDitherMode AdcDitherMode
		{
			get
			{					
				return m_AdcDitherMode;
			}
			set
			{
				m_AdcDitherMode = value;
			}
		}
		public double FeGain
		{
			get
			{					
				return m_FeGain;
			}
			set
			{
				m_FeGain = value;
			}
		}
		public double IFFreq
		{
			get
			{					
				return m_IFFreq;
			}
			set
			{
				m_IFFreq = value;
			}
		}

		/// <summary>
		/// The defaults are IF 7.5e6, 1000 acquisition points, IF bandwidth 1e6 with the flat-top
		/// type, video decimation 1, both gains 0.0, dither mode Auto, and a fresh trigger
		/// configuration.
		/// </summary>
		public SacqBaseConfig()
		{	
			m_IFGain = 0.0;
			m_IFFreq = 7.5e6;
			m_AcquisitionPoints = 1000;
			m_IfBw = 1e6;
			m_VideoDecimation = 1;			
			m_FeGain = 0.0;
			m_IfBwType = IfBwTypeSELECT.ifbwFLATTOP;
			m_AdcDitherMode = Agilent.Physics.ADCDitherMode.Auto;					
			m_TriggerConfig = new SacqTriggerConfig();
		}

		/// <summary>
		/// Copies field by field. The method is virtual so a derived configuration can copy extra
		/// state after calling the base. A null source throws NullReferenceException at the first
		/// field read, before anything has changed.
		/// </summary>
		public virtual void copyFrom(SacqBaseConfig source)
		{
			this.m_AcquisitionPoints = source.m_AcquisitionPoints;
			this.m_IfBw = source.m_IfBw;
			this.m_IfBwType = source.m_IfBwType;			
			// Copies into the existing trigger object instead of taking the source's reference, so
			// later edits to either trigger stay separate. If TriggerConfig was set to null, this
			// line throws after the first three fields have already been copied.
			this.m_TriggerConfig.copyFrom(source.m_TriggerConfig);
			this.m_VideoDecimation = source.m_VideoDecimation;
			this.m_AdcDitherMode = source.m_AdcDitherMode;
			this.m_FeGain = source.m_FeGain;
			this.m_IFFreq = source.m_IFFreq;
			this.m_IFGain = source.m_IFGain;
		}
	}

	/// <summary>
	/// Adds no fields of its own. The override only forwards to the base, so copying an IQ
	/// configuration does exactly what the base copy does.
	/// </summary>
	public class SacqIQConfig: SacqBaseConfig
	{
		public SacqIQConfig()
		{			
		}
		public override void copyFrom(SacqBaseConfig source)
		{
			base.copyFrom(source);
		}
 	}			
    /// <summary>
    /// Has no members of its own; everything it does comes from LogicalMeasHW.
    /// </summary>
    public class SimDigControl : LogicalMeasHW
	{
		public SimDigControl ()
		{
		}



	} //class
}


namespace SIHADS {
	/// <summary>
	/// Each concrete back end overrides every query with its own ranges and capabilities. The class
	/// itself holds no state.
	/// </summary>
	public abstract class SigAcqLimits : LogicalMeasHW
	{
		public abstract int getMaxIQPoints();
		public abstract double getMaxSampleRate();
		public abstract double getMinIFBWGaussian();
		public abstract double getMinIFBWFlat();
		public abstract double getMaxIFBWGaussian();
		public abstract double getMaxIFBWFlat();
		public abstract double getIFGainMin();
		public abstract double getIFGainMax();
		public abstract double getIFGainStep();
		public abstract double getMaxMixerLevel();
		public abstract double getNominalIFGain();
		/// <summary>
		/// The three capability queries return bool marshaled as one byte, in the same way as
		/// SlopePositive on SacqTriggerConfig.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool getTriggerLevelSupported();
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool getTriggerSlopeSupported();
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool getTriggerDelaySupported();
		public abstract double getTriggerDelayMin();
		public abstract double getTriggerDelayMax();
		public abstract double getTriggerLevelMin();
		public abstract double getTriggerLevelMax();

		public SigAcqLimits ()
		{
		}

	}//class

	/// <summary>
	/// Every method returns a constant, so the reported limits never depend on any configuration or
	/// instrument state.
	/// </summary>
	public class SimDigLimits : SigAcqLimits
	{
		public SimDigLimits ()
		{
		}
		/// <summary>
		/// The product is 1,000,000 points.
		/// </summary>
		public override int getMaxIQPoints()
		{
			return 1000 * 1000;
		}
		public override double getMaxSampleRate()
		{
			return 8e9;
		}
		public override double getMinIFBWGaussian()
		{
			return 1.0;
		}
		public override double getMinIFBWFlat()
		{
			return 1.0;
		}
		/// <summary>
		/// The Gaussian maximum of 8e6 is below the flat maximum of 10e6, while both minimums are
		/// 1.0. A bandwidth such as 9e6 therefore falls within the flat range only.
		/// </summary>
		public override double getMaxIFBWGaussian()
		{
			return 8e6;
		}
		public override double getMaxIFBWFlat()
		{
			return 10e6;
		}
		/// <summary>
		/// A range of 0 to 18 in steps of 6 gives four settings: 0, 6, 12 and 18. The nominal value
		/// of 6 returned below is the second of these.
		/// </summary>
		public override double getIFGainMin()
		{
			return 0;
		}
		public override double getIFGainMax()
		{
			return 18;
		}
		public override double getIFGainStep()
		{
			return 6;
		}
		public override double getMaxMixerLevel()
		{
			return -24.0;
		}
		public override double getNominalIFGain()
		{
			return 6;
		}

		/// <summary>
		/// Trigger level is reported as unsupported, while getTriggerLevelMin and
		/// getTriggerLevelMax still return a range of -3.2 to 3.2.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool getTriggerLevelSupported()
		{
			return false;
		}
		/// <summary>
		/// Slope and delay are both reported as supported, so a configured SlopePositive and
		/// TriggerDelay are within what this back end declares.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool getTriggerSlopeSupported()
		{
			return true;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool getTriggerDelaySupported()
		{
			return true;
		}
		/// <summary>
		/// The delay range runs from -0.5 to 0.5. The SacqTriggerConfig default delay of 0 lies
		/// inside it.
		/// </summary>
		public override double getTriggerDelayMin()
		{
			return -0.5;
		}
		public override double getTriggerDelayMax()
		{
			return 0.5;
		}
		public override double getTriggerLevelMin()
		{
			return -3.2;
		}
		public override double getTriggerLevelMax()
		{
			return 3.2;			
		}	
	}
}
