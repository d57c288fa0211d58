/*
 * Declares every setting a frequency count request takes: tuning, data source, triggering, trigger
 * outputs, gating, bandwidth, input path, attenuation and frequency reference. Each property's
 * initial value is written as C# expression text in a RequestInitString attribute, so an enum
 * default must name a member that exists. The interface holds no logic; whatever implements it
 * owns the values.
 */
using Agilent.Physics;
using Agilent.Physics.DataSource;

namespace Agilent.SAPhysics.FrequencyCount {
    public interface IFrequencyCountParams
    {

/// <summary>
/// The center frequency starts at 1.0e9, and the LO mode starts at SLN, the first LOMode member.
/// </summary>
[RequestInitString("1.0e9")]
        double CenterFrequency { get; set; }
[RequestInitString("LOMode.SLN")]
        LOMode LOMode { get; set; }
[RequestInitString("LocationType.Local")]
        LocationType DataSourceLocationType { get; set; }
/// <summary>
/// Each boolean mode flag below sits just before the number it pairs with, such as TriggerDelayMode
/// before TriggerDelay.
/// </summary>
[RequestInitString("TriggerSource.Free")]
        TriggerSource TriggerSource { get; set; }
[RequestInitString("1.0")]
        double TriggerLevel { get; set; }
[RequestInitString("TriggerSlope.Positive")]
        TriggerSlope TriggerSlope { get; set; }
[RequestInitString("false")]
        bool TriggerDelayMode { get; set; }
[RequestInitString("1.0")]
        double TriggerDelay { get; set; }
[RequestInitString("0.0")]
        double TriggerGlitchMaskHigh { get; set; }
[RequestInitString("0.0")]
        double TriggerGlitchMaskLow { get; set; }
[RequestInitString("false")]
        bool TriggerHoldoffMode { get; set; }
[RequestInitString("0.0")]
        double TriggerHoldoff { get; set; }
[RequestInitString("false")]
        bool AutoTriggerMode { get; set; }
[RequestInitString("10.0")]
        double AutoTriggerTime { get; set; }
[RequestInitString("0.0")]
        double FrameTrigPeriod { get; set; }
/// <summary>
/// Unlike the other enum defaults, this one is written with its full namespace.
/// </summary>
[RequestInitString("Agilent.Physics.PeriodTrigSyncSource.None")]
        PeriodTrigSyncSource FrameTrigSync { get; set; }
[RequestInitString("0")]
        int TVTriggerLine { get; set; }
[RequestInitString("TVTriggerField.EntireFrame")]
        TVTriggerField TVTriggerField { get; set; }
[RequestInitString("TVTriggerStandard.NTSC_M")]
        TVTriggerStandard TVTriggerStandard { get; set; }
[RequestInitString("TVTriggerSource.SpectrumAnalyzer")]
        TVTriggerSource TVTriggerSource { get; set; }
/// <summary>
/// Both trigger outputs have their own type and polarity, and each starts Off with positive
/// polarity.
/// </summary>
[RequestInitString("TriggerOutType.Off")]
        TriggerOutType Trigger1Output { get; set; }
[RequestInitString("TriggerOutPolarity.Positive")]
        TriggerOutPolarity Trigger1OutputPolarity { get; set; }
[RequestInitString("TriggerOutType.Off")]
        TriggerOutType Trigger2Output { get; set; }
[RequestInitString("TriggerOutPolarity.Positive")]
        TriggerOutPolarity Trigger2OutputPolarity { get; set; }
/// <summary>
/// GateSource has only the member None, so no other source can be chosen here.
/// </summary>
[RequestInitString("GateSource.None")]
        GateSource GateSource { get; set; }
[RequestInitString("0.0")]
        double GateLevel { get; set; }
[RequestInitString("GateSlope.Positive")]
        GateSlope GateSlope { get; set; }
[RequestInitString("0.0")]
        double GateDelay { get; set; }
[RequestInitString("0")]
        double GateDuration { get; set; }
[RequestInitString("1.0e6")]
        double ResolutionBW { get; set; }
[RequestInitString("10.0")]
        double MechAttenuation { get; set; }
[RequestInitString("0.0")]
        double ElecAttenuation { get; set; }
[RequestInitString("false")]
        bool DCCoupled { get; set; }
/// <summary>
/// The defaults select FpMainRf as the input, with the preamp off and no IF gain.
/// </summary>
[RequestInitString("SignalInput.FpMainRf")]
        SignalInput SignalInput { get; set; }
[RequestInitString("PreAmpMode.Off")]
        PreAmpMode PreAmpMode { get; set; }
[RequestInitString("0.0")]
        double IFGain { get; set; }
/// <summary>
/// The reference starts as internal; the external reference frequency starts at 10000000.0.
/// </summary>
[RequestInitString("FrequencyReferenceType.InternalFrequencyReference")]
        FrequencyReferenceType FrequencyReferenceSource { get; set; }
[RequestInitString("10000000.0")]
        double ExternalReferenceFrequency { get; set; }
    }

}
