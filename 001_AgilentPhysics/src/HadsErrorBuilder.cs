/*
 * Accumulates PhysicsInformation entries for errors, warnings and reports, and hands them out as
 * an array. A static table, filled once in the static constructor, maps each ReportEnumType to a
 * template holding number, category, text and severity. insertReport copies a template and adds
 * the caller's optional text, while insertError and insertWarning build entries entirely from
 * caller values. The file also defines two exceptions whose Message is fixed at construction from
 * the offending request type or server location.
 */
using System;
using System.Collections;

namespace Agilent.Physics
{
    public class HadsErrorBuilder
    {
        /// <summary>
        /// Shared by every instance and only read after the static constructor fills it.
        /// </summary>
        private static Hashtable m_reportTable;

        private ArrayList m_errors;
        private ArrayList m_info;

        public HadsErrorBuilder()
        {
            m_errors = new ArrayList();
            m_info = new ArrayList();
        }


        public PhysicsInformation[] PhysicsInformation
        {
            get
            {
                // ToArray builds a new array on each call, so callers cannot change the builder's
                // list through it; an empty builder yields a zero-length array.
                return (PhysicsInformation[])m_info.ToArray(typeof(PhysicsInformation));
            }
        }

        public void insertReport(ReportEnumType whichReport, string optionalText)
        {
            // The Hashtable indexer returns null for a key not in the table, so an unlisted
            // ReportEnumType makes temp null and the next line throws NullReferenceException.
            PhysicsInformation temp = (PhysicsInformation)m_reportTable[whichReport];
            // For example, eDMATimeoutError with "ch 2" adds number 6, category "Timeout", text
            // "DMA Timeout", optional text "ch 2" and severity Error. The template itself stays
            // unchanged.
            m_info.Add(new PhysicsInformation(temp.Number, temp.Type, temp.Text, optionalText, temp.Severity));
        }

        public void insertError(int eId, string type, string text, string optionalText)
        {
            // eId is stored as given; nothing ties it to the report numbers 1 to 23 in the table.
            m_info.Add(new PhysicsInformation(eId, type, text, optionalText, InformationType.Error));
        }

        public void insertWarning(int eId, string type, string text, string optionalText)
        {
            m_info.Add(new PhysicsInformation(eId, type, text, optionalText, InformationType.Warning));
        }
        /// <summary>
        /// Lets a builder be reused. Arrays already returned keep their entries because ToArray
        /// copied them.
        /// </summary>
        public void Clear()
        {
            m_info.Clear();
        }

        static HadsErrorBuilder()
        {
            // Hashtable.Add throws on a duplicate key, so each ReportEnumType may appear once; a
            // duplicate would fail the type initializer, and every later use of the class would
            // throw TypeInitializationException.
            m_reportTable = new Hashtable();
            m_reportTable.Add(ReportEnumType.eRequiredBoardNotDetectedError, new PhysicsInformation(1, "Construction", "RequiredBoardNotDetected", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eInvalidOptionError, new PhysicsInformation(2, "Construction", "Invalid Option", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eInvalidModelError, new PhysicsInformation(3, "Construction", "Invalid Model", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eProcessFlowError,  new PhysicsInformation(4, "Process Flow", "Process Flow Error", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eRequiredHardwareUnavailable, new PhysicsInformation(5, "Process Flow", "Required Hardware unavailable", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eDMATimeoutError, new PhysicsInformation(6, "Timeout", "DMA Timeout", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eParameterValueOutOfRangeError, new PhysicsInformation(7, "Parameter", "Value Out Of Range", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eParameterInvalidParameterError, new PhysicsInformation(8, "Parameter", "Invalid Parameter", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eFIFOOverflowError, new PhysicsInformation(9, "Sequence", "FIFO Overload", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eEarlySweepEndError, new PhysicsInformation(10, "Sequence", "Early Sweep End", "", InformationType.Error));		
            // Severity comes from this column, not the enum name: the ADC overload and LO unlock
            // entries report as Error.
            m_reportTable.Add(ReportEnumType.eADCOverloadWarning, new PhysicsInformation(11, "Hardware", "ADC Overload", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eHardwareLOUnlockWarning, new PhysicsInformation(12, "Hardware", "LO Unlock", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eRequiredAssemblyNotFound, new PhysicsInformation(13, "Construction", "Required Assembly not Found", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eLogicalHwNotBound, new PhysicsInformation(14, "Construction", "Bind Failure", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eLogicalHwInitError, new PhysicsInformation(15, "Construction", "Init Error", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eLogicalHwShutdownError, new PhysicsInformation(16, "Hardware", "Shutdown Error", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eLowBandInputInterferenceWarning, new PhysicsInformation(17, "Alignment", "Low band input interference", "", InformationType.Warning));
            m_reportTable.Add(ReportEnumType.eHighBandInputInterferenceWarning, new PhysicsInformation(18, "Alignment", "High band input interference", "", InformationType.Warning));
            m_reportTable.Add(ReportEnumType.eAlignmentInfo, new PhysicsInformation(19, "Alignment", "Align info", "", InformationType.Information));
            m_reportTable.Add(ReportEnumType.eAlignmentWarning, new PhysicsInformation(20, "Alignment", "Align warning", "", InformationType.Warning));
            m_reportTable.Add(ReportEnumType.eAlignmentError, new PhysicsInformation(21, "Alignment", "Align error", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eSACQStatusUNKNOWN, new PhysicsInformation(22, "Sequence", "Sacq Status Unknown", "", InformationType.Error));
            m_reportTable.Add(ReportEnumType.eLatchIoError, new PhysicsInformation(23, " Hardware", " I/O Error", "", InformationType.Warning));
        }
    }
    /// <summary>
    /// Thrown by PhysicsRequestFactory when the server returns no algorithm or no exported class
    /// matches the built type name.
    /// </summary>
    public class InvalidRequestTypeException : System.Exception
    {
        private string m_message;

        public InvalidRequestTypeException (string type)
        {
            // The request type "Foo" gives: Exception: Request type "Foo" is not valid.
            m_message = "Exception: Request type \"" + type + "\" is not valid.";
        }

        public override string Message
        {
            get { return m_message; }
        }

    }
    /// <summary>
    /// Thrown when connecting to the built remoting location returns no server object.
    /// </summary>
    public class InvalidServerLocationException : System.Exception
    {
        private string m_message;

        public InvalidServerLocationException (string url)
        {
            // The location is embedded in quotes the same way the request type is above.
            m_message = "Exception: Server location \"" + url + "\" is not valid.";
        }

        public override string Message
        {
            get { return m_message; }
        }

    }
}
