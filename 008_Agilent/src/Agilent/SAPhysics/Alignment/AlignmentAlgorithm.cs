/*
 * Base for alignment algorithms. It keeps tables of begin, end and complete handlers, does the
 * StatusReporter bookkeeping around a run, and reads the alignment attributes of the concrete
 * class. The expected order is: Execute(parameters) stores Inputs, the subclass's Execute calls
 * RunBegin (which creates m_Outputs and fires begin), and FireComplete calls RunEnd and then fires
 * complete with m_Outputs. Every Fire method reads Inputs.Guid, so Inputs must be set before any
 * of them is called.
 */
using System;
using Agilent.Physics;
using System.Collections;
using System.Threading;
namespace Agilent.SAPhysics.Alignment
{
  /// <summary>
  /// Base class for alignment algorithms.
  /// </summary>
  public abstract partial class AlignmentAlgorithm : PhysicsAlgorithm, IPhysicsAlignmentAlgorithm, IAlignmentEventsAlgorithm
  {
    /// <summary>
    /// Each table stays null until its first Add. Its key is the handler delegate and its value is
    /// the guid given with it.
    /// </summary>
    protected Hashtable m_BeginEventsHT;
    protected Hashtable m_EndEventsHT;
    protected Hashtable m_CompleteEventsHT;
    protected AlignmentParameters Inputs;
    protected SIHADS.HardwareManager m_hwMgr;
    protected TimeTemperatureStamp m_DateTimeAndTempOfLastAlignment;
    protected StatusReporter m_StatusReporter = StatusReporter.Instance;
    protected bool m_AlignHardware = true;
    protected string m_CoupledAlignments;
    protected CompleteEventArgs m_Outputs;

    public virtual void AddBeginEventHandler(EventHandler d, Guid guid)
    {
      System.Threading.Monitor.Enter(this);
      if (null == m_BeginEventsHT)
      {
        m_BeginEventsHT = new Hashtable();
      }
      // Adding a delegate that is already present does nothing, so the first guid stays and any
      // later guid is dropped.
      if (!this.m_BeginEventsHT.ContainsKey(d))
      {
        this.m_BeginEventsHT.Add(d, guid);
      }
      System.Threading.Monitor.Exit(this);
    }

    public virtual void RemoveBeginEventHandler(EventHandler d, Guid guid)
    {
      System.Threading.Monitor.Enter(this);
      if (null != m_BeginEventsHT)
      {
        // Removal goes by delegate only, and the guid argument is not used. Removing a delegate
        // that is not in the table has no effect.
        this.m_BeginEventsHT.Remove(d);
      }
      System.Threading.Monitor.Exit(this);
    }

    public virtual void AddEndEventHandler(EventHandler d, Guid guid)
    {
      System.Threading.Monitor.Enter(this);
      if (null == m_EndEventsHT)
      {
        m_EndEventsHT = new Hashtable();
      }
      if (!this.m_EndEventsHT.ContainsKey(d))
      {
        this.m_EndEventsHT.Add(d, guid);
      }
      System.Threading.Monitor.Exit(this);
    }

    public virtual void RemoveEndEventHandler(EventHandler d, Guid guid)
    {
      System.Threading.Monitor.Enter(this);
      if (null != m_EndEventsHT)
      {
        this.m_EndEventsHT.Remove(d);
      }
      System.Threading.Monitor.Exit(this);
    }

    public virtual void AddCompleteEventHandler(CompleteEventHandler d, Guid guid)
    {
      System.Threading.Monitor.Enter(this);
      if (null == m_CompleteEventsHT)
      {
        m_CompleteEventsHT = new Hashtable();
      }
      if (!this.m_CompleteEventsHT.ContainsKey(d))
      {
        this.m_CompleteEventsHT.Add(d, guid);
      }
      System.Threading.Monitor.Exit(this);
    }

    public virtual void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid)
    {
      System.Threading.Monitor.Enter(this);
      if (null != m_CompleteEventsHT)
      {
        this.m_CompleteEventsHT.Remove(d);
      }
      System.Threading.Monitor.Exit(this);
    }

    public override void FireComplete()
    {
      // RunEnd clears the aligning state and fires end before complete is fired.
      RunEnd();
      // m_Outputs is created in RunBegin, so this needs a run to have begun first.
      m_Outputs.setInformation(m_errorBuilder.PhysicsInformation);
      FireComplete(this, m_Outputs);
    }

    public virtual bool RunBegin()
    {
      m_StatusReporter.SetAligning();
      m_StatusReporter.SetCurrentAlignment(this.AlignmentName());
      if (this.SyncWithHWRequired)
      {
        this.SyncWithHWRequired = false;
      }
      m_Outputs = new CompleteEventArgs();
      FireBegin(this, m_Outputs);
      // The begin event and status updates happen even when this returns false. A false result,
      // from hardware aligning being off or an abort request, tells the subclass to skip its
      // hardware work.
      return (m_AlignHardware && (false == this.m_abortRequested));
    }

    public virtual void Execute()
    {
    }

    public override void Execute(IPhysicsParameters parameters)
    {
      // The cast throws if parameters is not an AlignmentParameters.
      Inputs = (AlignmentParameters)parameters;
      Execute();
    }

    protected void FireBegin(object sender, EventArgs e)
    {
      FireEvent(m_BeginEventsHT, Inputs.Guid, sender, e);
    }

    protected void FireEnd(object sender, EventArgs e)
    {
      FireEvent(m_EndEventsHT, Inputs.Guid, sender, e);
    }

    protected void FireComplete(object sender, CompleteEventArgs e)
    {
      FireEvent(m_CompleteEventsHT, Inputs.Guid, sender, e);
    }

    protected AlignmentAlgorithm(PhysicsServer server, SIHADS.HardwareManager hwMgr) : base(server)
    {
      m_hwMgr = hwMgr;
      m_DateTimeAndTempOfLastAlignment = new TimeTemperatureStamp();
    }

    /// <summary>
    /// Ends a hardware run: a run without errors clears the alignment's "required" flag, a failed
    /// one sets it, and either way the time of the last alignment moves on.
    /// </summary>
    protected void RecordResult(StatusReporter.alignStatusType alignment)
    {
      // An empty PhysicsInformation counts as success. Any content at all marks the alignment as
      // required again.
      if (0 == m_errorBuilder.PhysicsInformation.Length)
      {
        m_StatusReporter.ClearAlignmentRequired(alignment);
      }
      else
      {
        m_StatusReporter.SetAlignmentRequired(alignment);
      }
      UpdateDateTimeAndTempOfLastAlignment();
    }

    public virtual void RunEnd()
    {
      m_StatusReporter.ClearAligning();
      FireEnd(this, null);
    }

    public void FireBaseComplete(PhysicsResultEventArgs e)
    {
      // RunEnd is called here only when the status is Idle.
      if (ExecutionStatus.Idle == ExecutionStatus)
      {
        RunEnd();
      }
      Guid guid = Inputs.Guid;
      base.FireBaseComplete(guid, e);
    }

    public virtual string AlignmentGroup()
    {
      // The attribute is read from the runtime type, so a subclass without an AlignmentName or
      // AlignmentGroup gets null.
      AlignmentGroupAttribute attribute = (AlignmentGroupAttribute)System.Attribute.GetCustomAttribute(this.GetType(), typeof(AlignmentGroupAttribute));
      if (attribute != null)
      {
        return attribute.Group;
      }
      return null;
    }

    public virtual string AlignmentName()
    {
      AlignmentNameAttribute attribute = (AlignmentNameAttribute)System.Attribute.GetCustomAttribute(this.GetType(), typeof(AlignmentNameAttribute));
      if (attribute != null)
      {
        return attribute.Name;
      }
      return null;
    }

    public virtual bool IsAlignAllNow()
    {
      return (null != (AlignAllNowAttribute)System.Attribute.GetCustomAttribute(this.GetType(), typeof(AlignAllNowAttribute)));
    }

    public virtual bool IsPowerUpAlign()
    {
      return (null != (PowerUpAlignAttribute)System.Attribute.GetCustomAttribute(this.GetType(), typeof(PowerUpAlignAttribute)));
    }

    /// <summary>
    /// Defaults to never required. The subclasses shown override it.
    /// </summary>
    public virtual bool AlignmentRequired(ITimeTemperatureStamp ttStamp)
    {
      return false;
    }

    public virtual string CoupledAlignments()
    {
      return this.m_CoupledAlignments;
    }

    public DateTime DateTimeOfLastAlignment
    {
      get
      {
        DateTime time = this.m_DateTimeAndTempOfLastAlignment.Time;
        return time;
      }
    }

    protected AlignmentRequest Request
    {
      get
      {
        return (AlignmentRequest)m_request;
      }
    }

    protected void UpdateDateTimeAndTempOfLastAlignment()
    {
      DateTime now = DateTime.Now;
      m_DateTimeAndTempOfLastAlignment.Time = now;
    }
  }
}
