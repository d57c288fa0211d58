using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters;
using System.Text.RegularExpressions;

namespace Agilent.Physics
{
	// PhysicsRequest
	public abstract class PhysicsRequest : IPhysicsRequest, IDisposable
	{
        /// <summary>
        /// Static, so one lock is shared by every request of every type: Process and batch Abort
        /// calls on different instances never overlap.
        /// </summary>
        protected static readonly object m_ProcessLock = new object ();

		#region Data
        // parameters used for physical hardware processing
        protected IPhysicsParameters m_Parameters;

        // This is the algorithm that will be used to process this request
        protected IPhysicsAlgorithm m_algorithm;

        // This is the version of the server side interface that will
        // serve this request
        protected Version m_serverVersion;

        // This is the version of the client side interface that will
        // service the response to this request
        protected Version m_clientVersion;

        #endregion Data

        #region Accessors
		public IPhysicsParameters PhysicsParameters
		{
			get { return m_Parameters; }
		}

        /// <summary>
        /// Always returns null for this base type.
        /// </summary>
        public EventArgs PreviewSettings()
        {
            // Not supported by this algorithm type
            return null;
        }

        /// <summary>
        /// The flag is set before the algorithm is called, so it stays set even when the
        /// algorithm's Abort throws.
        /// </summary>
        public virtual void Abort()
        {
            // if this algorithm does not support the Abort method
            // the request processed normally with a warning message
            this.PhysicsParameters.AbortRequested = true;
            // Any exception from the algorithm is swallowed, so a caller cannot tell whether the
            // algorithm handled the abort.
            try
            {
                if (m_algorithm != null)
                {
                    m_algorithm.Abort(m_Parameters); 
                }
            }
            catch
            {
                ;
            }
        }
        #endregion Accessors

        #region Construction
        // default constructor
        public PhysicsRequest(IPhysicsAlgorithm algorithm) 
        {
            m_algorithm = algorithm;
            if (m_algorithm != null)
            {
                // With a null algorithm ServerVersion stays null.
                m_serverVersion = (Version)m_algorithm.ServerVersion;
            }
            m_clientVersion = new Version(this.GetType().AssemblyQualifiedName);
        }

        /// <summary>
        /// Leaves every field null; a derived class using this constructor must assign m_algorithm
        /// and m_Parameters itself, and both versions stay null.
        /// </summary>
        public PhysicsRequest()
        {
        }
        #endregion Construction

        #region Infrastructure
        // ClientVersion provides access to the version of the interface that
        // provides the shim realization that will be returned by a response
        // originating from this center of control channel
        public Version ClientVersion
        {
            get {return m_clientVersion;}
        }

        // ServerVersion provides access to the version of the interface that
        // is provided for this event by the client class
        public Version ServerVersion
        {
            get {return m_serverVersion;}
        }

        
        // Derived classes should overload
        // Interface queries other than the supported algorithms will
        // first call the current class
        public virtual Object GetRequestInterface(Type interfaceType)
        {
            // Asks the algorithm, by type and interface name, whether this concrete request
            // supports the interface; returns this or null. Needs m_Parameters and its Algorithm
            // to be set.
            string requestType = this.GetType().AssemblyQualifiedName;
            if (m_Parameters.Algorithm.TypeInterfaceSupported(requestType,interfaceType.ToString()))
            {
                return this;
            }
            else
            {
                return null;
            }
        }
        #endregion Infrastructure

        #region Handles


        // Save the parameters to a specified filename
        public void Save(String filename)
        {
            // FileMode.Create overwrites an existing file. Recall reads back only lines of the
            // form name=value.
            TextWriter sw = new StreamWriter(new FileStream(filename, FileMode.Create));
            sw.WriteLine(this.ToString());
            sw.Close();
        }

        // Parse a single property from the two strings
        // the string name must match the individual property
        // names defined in the parameter list exposed by the interface.
        // the string value must be the value converted to string from it's
        // data type.
        // if either of those matches are unsuccessful or cannot be converted the
        // The individual classes can catch this exception and ignore the value or
        // throw a new one as appropriate

        // ParsePropertyFromString
        // parse val into name
        // Generally this is easiest done wiht a switch statement and a try / catch
        public virtual void ParsePropertyFromString(String name, String val)
        {
        }

        // Recall the parameters from the filename specified
        public void Recall(String filename)
        {
            // A missing file raises a plain Exception, not FileNotFoundException.
            if (!File.Exists(filename))
            {
                throw new Exception(String.Format("{0} does not exist", filename));
            }

            // create an instance of a file stream reader
            StreamReader streamReader;

            // open the file with the stream reader
            streamReader = File.OpenText(filename);

            try
            {
                // Read lines from the file, if null is returned we're at end of file
                String line;
                while (((line = streamReader.ReadLine()) != null))
                {
                    // split the line into name=value
                    Regex regexp = new Regex("(?<name>.+)=(?<value>.+)", RegexOptions.IgnoreCase);

                    // put the matches into groups
                    Match match = regexp.Match(line);
                    if (match.Success)
                    {
                        // The variable name should match the first property 
                        string name = match.Result("${name}");
                        // The variable value needs to be converted to the correct type
                        string val = match.Result("${value}");

                        // Call the property setter with the converted value
                        ParsePropertyFromString(name, val);
                    }
                }
            }
            finally
            {
                // close it all, also when a value does not parse
                streamReader.Close();
            }
        }
        
        public event BaseCompleteEventHandler BaseComplete
        {
            add
            {
                // Handlers are keyed by the parameters' Guid, so the Guid must not change between
                // add and remove or the handler cannot be removed.
                m_algorithm.AddBaseCompleteHandler(value, this.PhysicsParameters.Guid);
            }
            remove
            {
                m_algorithm.RemoveBaseCompleteHandler(value, this.PhysicsParameters.Guid);
            }
        }

        #endregion Handles

        #region Private Infrastructure
        // Access to the underlying algorithm object, 
        public IPhysicsAlgorithm Algorithm
        {
            get
            {
                return m_algorithm;
            }
        }

		public virtual void Process()
		{
            // Passes false for ASAP.
            Process(false);
		}

		public virtual void Process(bool ASAP)
		{
			// Holds the shared static lock so the index fields are not changed by another
			// request's Process while being filled in.
			lock(m_ProcessLock)
			{
				// Fill in index parameters required by all requests
				this.PhysicsParameters.CurrentIndex = 0;
				// A single request is always reported as index 0 of 1.
				this.PhysicsParameters.TotalCount = 1;

				// Clear any previous abort requests
				this.PhysicsParameters.AbortRequested = false;

				// SA-PHYSICS assigns a copy of the request parameters to the hardware
				if (m_algorithm != null)
				{
					// A clone is scheduled, so later changes to this request's parameters do not
					// reach the queued copy. The clone keeps the same Guid, so BaseComplete
					// handlers keyed by it still match. With a null algorithm nothing is scheduled
					// and no error is raised.
					m_algorithm.Schedule((IPhysicsParameters)(((ICloneable)this.PhysicsParameters).Clone() as PhysicsParameters),ASAP);
				}
			}
		}

		/// <summary>
		/// Holds no resources; does nothing.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion Private Infrastructure
	}
}
