using System;
using System.Collections;	
using System.Runtime.Serialization;
using Agilent.Physics;
namespace Agilent.SAPhysics.VersionInformation
{
	
	/// <summary>
    /// The CompleteEventArgs class is a derived form of PhysicsResultEventArgs containing a reference to the result from a
	/// VersionInformation physics algorithm.
	/// </summary>
	[Serializable]
	public class CompleteEventArgs : PhysicsResultEventArgs, ISerializable
	{
		/// <summary>
		/// Null until SetHardwareAssemblies is called, and the getter then returns null.
		/// </summary>
		private ArrayList m_HardwareAssemblies;
		
		/// <summary>
		/// Constructor allow serialization of an object so it can be cloned
		/// </summary>
		public CompleteEventArgs():base()
		{
		}
		
		/// <summary>
		/// The list of hardware assemblies found.
		/// </summary>
		public ArrayList HardwareAssemblies
		{
			get { return m_HardwareAssemblies; }
		}
		
		/// <summary>
		/// Stores the caller's list by reference; later changes to that list show through
		/// HardwareAssemblies.
		/// </summary>
		public void SetHardwareAssemblies(ArrayList arg)
		{
			m_HardwareAssemblies = arg;
		}
		
		/// <summary>
		/// Create an object from the values added by GetObjectData. This constructor is required 
		/// by .NET remoting. Also used for cloning.
		/// </summary>
		/// <param name="info">place to get the object</param>
		/// <param name="context">streaming context</param>
		public CompleteEventArgs( SerializationInfo info, StreamingContext context )
            : base( info, context )
		{
			// ArrayList contents must themselves be serializable, such as HardwareAssembly, or
			// serialization fails.
			m_HardwareAssemblies = (ArrayList)info.GetValue( "CompleteEventArgs" + "+" + "m_HardwareAssemblies", typeof(ArrayList) );
		}

		/// <summary>
		/// GetObjectData saves values for serialization or cloning
		/// </summary>
		/// <param name="info">place save values</param>
		/// <param name="context">streaming context</param>
		public new void GetObjectData( SerializationInfo info, StreamingContext context )

		{
			base.GetObjectData( info, context );

			info.AddValue( "CompleteEventArgs" + "+" + "m_HardwareAssemblies", m_HardwareAssemblies);
			
		}
	}
}
