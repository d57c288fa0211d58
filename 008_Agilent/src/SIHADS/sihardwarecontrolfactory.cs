using System;
using System.Collections;
using System.Reflection;
using Agilent.Physics;
using Agilent.SAPhysics.DSPSignal;

namespace SIHADS
{
  /// <summary>
  /// Factory for creating the hardware control classes.
  /// </summary>
  public class SIHardwareControlFactory
  {
    /// <summary>
    /// m_builders is a collection of the classes that can build the measurement algorithms.
    /// </summary>
    private Hashtable m_builders;
    /// <summary>
    /// m_hwFactory is the collection of hardware classes.
    /// </summary>
    private HardwareFactory m_hwFactory;

    /// <summary>
    /// internal function used to construct the builders and hardware
    /// </summary>
    /// <param name="hwProfile"></param>
    public void construct(String hwProfile)
    {
      // Construction errors are cleared before builders are scanned, so only errors from this
      // construction remain.
      m_hwFactory = HardwareFactory.Instance;
      StatusReporter.Instance.ConstructionErrorBuilder.Clear();
      m_builders = new Hashtable();
      Assembly assembly = Assembly.GetExecutingAssembly();
      // Builders are registered before the hardware is constructed from the profile.
      addBuilders(assembly);
      m_hwFactory.construct(hwProfile);
    }

    /// <summary>
    /// Starts the hardware set up by construct; on a failure connectInfo names the device or the
    /// profile's fault.
    /// </summary>
    public ConnectionStatus connect(out String connectInfo)
    {
      connectInfo = "";
      return m_hwFactory.initialize(ref connectInfo);
    }

    /// <summary>
    /// Called by the system manager when powering down the system.
    /// </summary>
    public void close()
    {
      if (m_hwFactory != null)
      {
        m_hwFactory.close();
      }
    }

    /// <summary>
    /// Called by the system manager at startup by the physics server that wants to build this libraries algorithms
    /// </summary>
    /// <returns></returns>
    public System.Collections.Hashtable getRequestBuilders()
    {
      return m_builders;
    }

    /// <summary>
    /// Returns 0 on success and 1 if any step throws or reports 1; steps after a failing one are
    /// not run.
    /// </summary>
    public static Int32 _dll_initialize()
    {
      Int32 result = 0;
      // initialize C runtime startup first
      try
      {
        // The C runtime must start before the hardware libraries that rely on it.
        Module.__crt_dll_initialize();

        // now initialize the logical and RF hardware
        result = LogicalHardwareDLL.Initialize();
        if (0 == result)
          result = SigAcqDll.Initialize();

        if (0 == result)
          result = DcDll.Initialize();
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex);
        result = 1;
      }

      return result;
    }

    public static Int32 _dll_terminate()
    {
      Int32 result = 0;
      try
      {
        // order is important; every step runs, and a step that reports 1 makes the result 1
        result |= DcDll.Terminate();
        result |= SigAcqDll.Terminate();
        result |= LogicalHardwareDLL.Terminate();
        Module.__crt_dll_terminate();
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex);
        result = 1;
      }

      return result;
    }

    private void addBuilders(Assembly assembly)
    {
      Type[] types = assembly.GetExportedTypes();
      for (int i = 0; i < types.Length; ++i)
      {
        Type algorithmType = types[i];
        // Every concrete builder must have a public parameterless first constructor and a Request
        // attribute; a missing attribute throws on request.Name, and two builders with the same
        // request name throw on Add.
        if ((algorithmType.IsSubclassOf(typeof(PhysicsAlgorithmBuilder))) && (!algorithmType.IsAbstract))
        {
          ConstructorInfo[] cTors = algorithmType.GetConstructors();
          PhysicsAlgorithmBuilder s = (PhysicsAlgorithmBuilder)cTors[0].Invoke(new object[] { });
          RequestAttribute request = (RequestAttribute)System.Attribute.GetCustomAttribute(algorithmType, typeof(RequestAttribute));
          m_builders.Add(request.Name, s);
        }
      }
    }
  }
}
