using System;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;

namespace Agilent.Physics
{
    public class PhysicsRequestFactory
	{
        #region Data
        private Version m_serverVersion;
        /// <summary>
        /// Used when hostnameAndPort has no ':' part.
        /// </summary>
        const int m_defaultPort = 3574;            // default TCP port of the server
        // assembly holding the server side request classes
        private static Assembly m_Assembly;
        private IPhysicsServer m_server = null;
        #endregion Data

        #region Accessors
        #endregion Accessors

        #region Construction
        static PhysicsRequestFactory()
        {
            // Loaded by full strong name when the class is first used; if the load fails, every
            // use of the factory throws TypeInitializationException.
            m_Assembly = Assembly.Load("Agilent.SAPhysics,Version=1.0.0.0,Culture=neutral,PublicKeyToken=c782344a97c2d034");
        }

        public PhysicsRequestFactory(String hostnameAndPort)  
		{
            if (hostnameAndPort == null)
            {
                throw new ArgumentNullException();
            }

            string s = hostnameAndPort;
            string m_hostName;
            int m_port;
            // get the hostname and the port
            string [] tokens = s.Split(':');
            m_hostName = tokens[0];
            try
            {
                if (tokens.Length > 1)
                    m_port = int.Parse(tokens[1]);
                else
                    m_port = m_defaultPort;
            }
            catch (FormatException)
            {
                // The original FormatException or OverflowException is not attached.
                throw new ArgumentException("'hostnameAndPort' parameter 'Port' component not a valid integer numeric");
            }
            catch (OverflowException)
            {
                throw new ArgumentException("'hostnameAndPort' parameter 'Port' component overflow");
            }
            // Connection errors propagate out of the constructor.
            BuildPhysicsRequest(m_hostName,m_port);
            if (m_server != null)
            {
                // RemotingServices.Connect only builds a proxy, so this read is the first call
                // that reaches the server; an unreachable server throws here.
                m_serverVersion = (Version)m_server.Version;
            }
		}

        public PhysicsRequestFactory(String hostName, int port)
        {
			BuildPhysicsRequest(hostName,port);
            if (m_server != null)
            {
                m_serverVersion = (Version)m_server.Version;
            }
        }
        
        /// <summary>
        /// A null server throws ArgumentNullException.
        /// </summary>
        public PhysicsRequestFactory(IPhysicsServer server)
        {
            try
            {
                m_server = server;
                if (m_server == null)
                {
                    throw new ArgumentNullException();
                }
            }
            catch (Exception e)
            {
                String s = e.Message;
                throw e;
            }
			
            if (m_server != null)
            {
                m_serverVersion = (Version)m_server.Version;
            }
        }
        #endregion Construction

        #region Property Accessors
        // Version of the server the client is connected to 
        public Version ServerVersion
        {
            get
            {
                return m_serverVersion;
            }
        }
        #endregion Property Accessors
        #region General Private Methods
        private void BuildPhysicsRequest(String hostname, int port) 
        {
			// A simple TCP/IP location specification
			string remoteUrl = string.Format("tcp://{0}:{1}/{2}", 
				hostname,
				port,
				typeof(IPhysicsServer).ToString());
    
            // Connect to the activated singleton controller
            try
            {
                // The object URI is the interface's full type name, so the server must publish its
                // singleton under that exact name.
                m_server = (IPhysicsServer)RemotingServices.Connect(typeof(IPhysicsServer), remoteUrl);
                if (m_server == null)
                {
                    throw new InvalidServerLocationException(remoteUrl);
                }
            }
            catch (Exception e)
            {
                String s = e.Message;
                throw e;
            }
        }
        #endregion General Private Methods

        #region Expression Handling



        // PhysicsRequestFactory
        // ConstructRequest(String requestType)
        // 
        // To construct an expression based on a method in the SAPhysicsFactory class, 
        // construct a method in the SAPhysicsFactory class with this design instead
        // of building one into the master class in SAPhysicsController.  This way, 
        // any updates required can be recompiled into the SAPhysics client side logic
        // by compiling the interface factory class without requiring a redeploy
        // of the server side assemblies.
        // 
        public IPhysicsRequest ConstructRequest(String requestType)
        {
            IPhysicsRequest result;
            try
            {
                // The server picks the algorithm; null means the type is unknown and the method
                // returns null.
                IPhysicsAlgorithm m_algorithm = m_server.InitializeAlgorithm(requestType);
                if (m_algorithm == null)
                {
                    throw new InvalidRequestTypeException(requestType);
                }
                // for RequestTypesList, Batch and AlignmentsList requests, the request is constructed locally.
                Assembly loadAssembly;
                // Case-sensitive match. Only these three request classes come from this assembly;
                // all others come from the server-side assembly.
                if ((requestType.Equals("RequestTypesList"))||(requestType.Equals("Batch"))||(requestType.Equals("AlignmentsList")))
                {
                    loadAssembly = Assembly.GetExecutingAssembly();
                }
                else
                {
                    // otherwise load the classes from the server side assembly
                    loadAssembly = m_Assembly;
                }

                // the request class name is <assembly>.<requestType>.<requestType>Request
                string ls_assemblyName = loadAssembly.GetName().Name + ".";
                StringBuilder sb = new StringBuilder(ls_assemblyName);
                sb = sb.Append(requestType);
                sb = sb.Append(".");
                sb = sb.Append(requestType);
                sb = sb.Append("Request");
                // The class must live in a namespace named after the assembly: for "Batch" this is
                // "<assembly name>.Batch.BatchRequest".
                string sEventListRequest = sb.ToString();
                Type loadType = ConstructRequestType(loadAssembly, sEventListRequest);
                // Create the request around the algorithm
                result = (IPhysicsRequest)ConstructRequestInstance(loadType, m_algorithm);
            }
            catch (Exception e)
            {
                // Every failure, whether from the server, an unknown type or the constructor, is
                // swallowed and the caller gets only null.
                result = null;
                String s = e.Message;
            }
            
			return result; 
		}



        #endregion Expression Handling


        #region Alignment Handling
        // PhysicsRequestFactory
        // ConstructAlignment(String alignmentType)
        // 
        // To construct an alignment based on a method in the SAPhysicsFactory class, 
        // construct a method in the SAPhysicsFactory class with this design instead
        // of building one into the master class in SAPhysicsController.  This way, 
        // any updates required can be recompiled into the SAPhysics client side logic
        // by compiling the interface factory class without requiring a redeploy
        // of the server side assemblies.
        // 
        public IPhysicsRequest ConstructAlignment(String alignmentType)
        {
            IPhysicsRequest result;
            try
            {
                // alignmentType only selects the algorithm; the class is always AlignmentRequest
                // from the server-side assembly.
                IPhysicsAlgorithm m_algorithm = m_server.InitializeAlignmentAlgorithm(alignmentType);
                if (m_algorithm == null)
                {
                    throw new InvalidRequestTypeException(alignmentType);
                }

                // load the classes from the server side assembly
                Assembly loadAssembly = m_Assembly;

                // the request class name is <assembly>.Alignment.AlignmentRequest
                string ls_assemblyName = loadAssembly.GetName().Name + ".";
                StringBuilder sb = new StringBuilder(ls_assemblyName);
                sb = sb.Append("Alignment");
                sb = sb.Append(".");
                sb = sb.Append("Alignment");
                sb = sb.Append("Request");
                string sEventListRequest = sb.ToString();
                Type loadType = ConstructRequestType(loadAssembly, sEventListRequest);
                // Create the request around the algorithm
                result = (IPhysicsRequest)ConstructRequestInstance(loadType, m_algorithm);
            }
            catch (Exception e)
            {
                result = null;
                String s = e.Message;
            }
            
			return result; 
		}

        protected Type ConstructRequestType(Assembly expressionAssembly, string requestType)
        {
            Type[] exprTypes = expressionAssembly.GetExportedTypes();
            bool found = false;
            Type selected = null;

            // Only public classes are searched, matched on the case-sensitive full name.
            foreach( Type t in exprTypes)
            {
                if((t.IsClass == true) && t.ToString().Equals(requestType))
                {
                    found = true;
                    selected = t;
                }
            }
            // No match raises InvalidRequestTypeException, which the construct methods turn into a
            // null result.
            if (found == false)
            {
                throw new InvalidRequestTypeException(requestType);
            }
            return selected;
        }

        protected object ConstructRequestInstance(Type t, IPhysicsAlgorithm arg)
        {
            // Only public constructors are returned. Trace.Assert does not throw, so when there
            // are several the first in reflection order is used.
            ConstructorInfo[] cs = t.GetConstructors();

            // There must be only one constructor of an expression, or 
            // it will not be transferrable in Factory-method instantiation of
            // Expression objects.
            Trace.Assert(cs.Length == 1,  
                "There is only one constructors allowed in the Expression " + t);

            // get the one constructor
            ConstructorInfo c = cs[0];

            // Get the parameters of the one constructor
            ParameterInfo[] pa = c.GetParameters();

            // The single constructor argument is the algorithm
            object[] cargs = new object[1];
            // The constructor must take exactly one parameter that accepts an IPhysicsAlgorithm,
            // or Invoke throws.
            cargs[0] = arg;

            // Use the constructor with the argument list to
            // make an object of the underlying type, return it in an object
            object res;
            // Exceptions from the constructor arrive wrapped in TargetInvocationException; the
            // callers turn them into a null result.
            res = c.Invoke(cargs);
            // done.
            return res;
        }
        #endregion Alignment Handling
    }

}
