using System;


namespace caltanor.communication.foundation
{
	///<summary>
	/// Describes a diagnostic message event
	///</summary>
	public partial class DiagnosticEventArgs : EventArgs
	{

		#region Class Members

		private string description;
		private int code;
		private int subCode;
		private DiagLevel level;

		#endregion

		#region Class Properties
		
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public int Code
		{
			get
			{
				return code;
			}
			set
			{
				code = value;
			}
		}

		public int SubCode
		{
			get
			{
				return subCode;
			}
			set
			{
				subCode = value;
			}
		}

		public DiagLevel DiagnosticLevel
		{
			get
			{
				return  level;
			}
			set
			{
				level = value;
			}
		}
		#endregion
		#region Cosntructors
		/// <summary>
		/// Defaults are an empty description, zero codes and level Off.
		/// </summary>
		public DiagnosticEventArgs()
		{
			description = "";
			code = 0;
			subCode = 0;
			level = DiagLevel.Off;
		}

		public DiagnosticEventArgs(string Description, int Code, int SubCode, DiagLevel DiagnosticLevel)
		{
			description = Description;
			code = Code;
			subCode = SubCode;
			level = DiagnosticLevel;
		}
		#endregion

		/// <summary>
		/// Fields are joined with " - ". For example, level Off, code 5, subCode 2 and description
		/// "busy" give "Off - 5 - 2 - busy".
		/// </summary>
		public override string ToString()
		{
			return level.ToString()
					+ " - " + code
					+ " - " + subCode
					+ " - " + description;
		}
	}

	///<summary>
	/// Describes a Disconnected message event argument
	///</summary>
    public partial class DisconnectedEventArgs : EventArgs
	{

		#region Class Fields
		private LineDisconnectMode disconnectReason;

		#endregion

		#region Class Properties
		public LineDisconnectMode DisconnectReason
		{
			get
			{
				return disconnectReason;
			}
			set
			{
				disconnectReason = value;
			}
		}
		#endregion
		#region Constructors
		static System.Resources.ResourceManager resourceManager;
		static System.Globalization.CultureInfo cultureInfo;


		/// <summary>
		/// The culture is captured once, from the thread that first uses this type. Later culture
		/// changes on any thread do not affect ToString.
		/// </summary>
		static DisconnectedEventArgs()
		{
			resourceManager = new System.Resources.ResourceManager("caltanor.communication.compinterface.Resources.common",System.Reflection.Assembly.GetExecutingAssembly());			
			cultureInfo = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
		}
		
		public DisconnectedEventArgs()
		{
			// Unavailable is the reason used when none is given.
			disconnectReason = LineDisconnectMode.Unavailable;			
		}

		public DisconnectedEventArgs(LineDisconnectMode reason)
		{
			disconnectReason = reason;
		}
		#endregion

		public override string ToString()
		{
			string lptstrDesc;
			// The key is "LDM_" plus the enum member name, so Unavailable looks up
			// "LDM_Unavailable". A member with no matching resource gives null.
			lptstrDesc = resourceManager.GetString("LDM_" + disconnectReason.ToString(), cultureInfo);
			return (lptstrDesc);
		}
	}

	///<summary>
	/// Describes a ProgressText event argument
	///</summary>
	public partial class ProgressEventArgs : EventArgs
	{

		#region Class Fields
		private string progressText;

		#endregion

		#region Class Properties
		public string ProgressText
		{
			get
			{
				return this.progressText;
			}
			set
			{
				this.progressText = value;
			}
		}
		#endregion

		#region Constructors
		public ProgressEventArgs()
		{
			this.ProgressText = "";
		}

		public ProgressEventArgs(string ProgressText)
		{
			this.ProgressText = ProgressText;
		}
		#endregion

		public override string ToString()
		{
			return this.progressText;
		}
	}

    ///<summary>
    /// Describes an Unsolicited event argument
    ///</summary>
    public partial class UnsolicitedEventArgs : EventArgs
    {
        #region Class Fields
        private byte[] command;

        #endregion
        #region Class Properties
        public byte[] Command
        {
            get
            {
                return command;
            }
            set
            {
                command = value;
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// The array is stored by reference, so later changes made by the caller show through
        /// Command.
        /// </summary>
        public UnsolicitedEventArgs(byte[] command)
        {
            this.command = command;
        }
        #endregion

        public override string ToString()
        {
            return "To do!!";
        }

    }// end of UnsolicitedEventArgs

}
