/*
 * Scans this assembly's exported, non-abstract AlignmentAlgorithm subclasses once, in the
 * constructor, and indexes only those carrying both a group and a name attribute. It builds group
 * to priority-ordered name list, a priority-ordered list of groups, and name to type.
 * ConstructAlgorithm(server, name) later creates instances by reflection, passing (server,
 * HardwareManager). Each listed class therefore needs a public constructor with that signature.
 */
using System;
using Agilent.Physics;
using System.Collections;
using System.Reflection;
namespace Agilent.SAPhysics.Alignment
{
  /// <summary>
  /// Alignment algorithm builder. Constructs a map of the available alignment algorithms.
  /// </summary>
  [Request("Alignment")]
  public partial class AlignmentAlgorithmBuilder : PhysicsAlignmentAlgorithmBuilder
  {
    /// <summary>
    /// The key is the group name, and the value is an ArrayList of alignment names in priority
    /// order.
    /// </summary>
    private Hashtable m_AlignmentNames;
    private ArrayList m_Groups;
    private Hashtable m_Algorithms;

    public AlignmentAlgorithmBuilder()
    {
      Assembly executingAssembly = Assembly.GetExecutingAssembly();
      Type[] types = executingAssembly.GetExportedTypes();
      m_Algorithms = new Hashtable();
      m_AlignmentNames = new Hashtable();
      m_Groups = new ArrayList();
      // These hold the priorities that run parallel to the name and group lists. They are used
      // only while sorting and are discarded after the constructor.
      Hashtable alignHashTable = new Hashtable();
      ArrayList alignGroupArrayList = new ArrayList();
      for (int i = 0; i < types.Length; ++i)
      {
        Type algorithmType = types[i];
        if ((algorithmType.IsSubclassOf(typeof(AlignmentAlgorithm))) && (!algorithmType.IsAbstract))
        {
          AlignmentGroupAttribute groupAttribute = (AlignmentGroupAttribute)System.Attribute.GetCustomAttribute(algorithmType, typeof(AlignmentGroupAttribute));
          AlignmentNameAttribute nameAttribute = (AlignmentNameAttribute)System.Attribute.GetCustomAttribute(algorithmType, typeof(AlignmentNameAttribute));
          if ((null != groupAttribute) && (null != nameAttribute))
          {
            ArrayList algNameList;
            ArrayList algGroupList;
            if (m_AlignmentNames.ContainsKey(groupAttribute.Group))
            {
              algNameList = (ArrayList)m_AlignmentNames[groupAttribute.Group];
              algGroupList = (ArrayList)alignHashTable[groupAttribute.Group];
            }
            else
            {
              algNameList = new ArrayList();
              algGroupList = new ArrayList();
              m_AlignmentNames.Add(groupAttribute.Group, algNameList);
              alignHashTable.Add(groupAttribute.Group, algGroupList);
              // A group's place is fixed by the priority on the first class found in it, and the
              // group priorities of later classes are ignored.
              InsertInArrayList(m_Groups, alignGroupArrayList, groupAttribute.Group, groupAttribute.Priority);
            }
            InsertInArrayList(algNameList, algGroupList, nameAttribute.Name, nameAttribute.Priority);
            // A repeated name overwrites the earlier type here, but the name then appears twice in
            // its group's list.
            m_Algorithms[nameAttribute.Name] = algorithmType;
          }
        }
      }
    }

    public override IPhysicsAlgorithm ConstructAlgorithm(PhysicsServer server)
    {
      // Building without a name is not supported: it asserts and returns null.
      System.Diagnostics.Trace.Assert(false, "cannot create abstract alignment algorithm");
      return null;
    }

    /// <summary>
    /// Builds the alignment of that name with the hardware the program set up; an unknown name
    /// gives null.
    /// </summary>
    public override IPhysicsAlgorithm ConstructAlgorithm(PhysicsServer server, string name)
    {
      Type algorithmType = (Type)m_Algorithms[name];
      if (null == algorithmType)
      {
        return null;
      }
      // HardwareManager is null until HardwareFactory.construct has run. Activator throws when the
      // type has no constructor that accepts these arguments.
      return (IPhysicsAlgorithm)Activator.CreateInstance(algorithmType, new object[] { server, SIHADS.HardwareFactory.Instance.HardwareManager });
    }

    /// <summary>
    /// Inserts item after every entry of the same or a lower priority number, keeping the list and
    /// its parallel list of priorities in step.
    /// </summary>
    private static void InsertInArrayList(ArrayList list, ArrayList priorities, object item, int priority)
    {
      int index = 0;
      // Inserting priority 2 into [1,2,2] stops at index 3, so equal priorities keep the order
      // they were found in, while priority 0 goes to index 0.
      while ((index < priorities.Count) && ((int)priorities[index] <= priority))
      {
        ++index;
      }
      list.Insert(index, item);
      priorities.Insert(index, priority);
    }

    public override Hashtable AlignmentsHT
    {
      get
      {
        return m_AlignmentNames;
      }
    }

    public override ArrayList GroupsList
    {
      get
      {
        return m_Groups;
      }
    }
  }
}
