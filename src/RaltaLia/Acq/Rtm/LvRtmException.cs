/*
 * Exception for RTM controller failures. It carries an ErrorCode and a localized message looked up
 * from that code. The code survives serialization as an int under the "ErrorCode" key, so it
 * crosses remoting boundaries with the exception.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using RaltaLia.Localization;

namespace RaltaLia.Acq.Rtm
{
	/// <summary>
	/// Description of LVRtmException.
	/// </summary>
	[Serializable]
	public class LVRtmException : ApplicationException, ISerializable
	{		
		/// <summary>
		/// Stays Unknown when only a message string is given, because the string constructor never
		/// sets it.
		/// </summary>
		private ErrorCode           mErrorCode = ErrorCode.Unknown;
		
		public LVRtmException() : this(ErrorCode.Unknown)
		{
		}
		
		/// <summary>
		/// Builds the localized message first through the string constructor, then records the
		/// code.
		/// </summary>
		public LVRtmException (ErrorCode aCode) : this(GetMessage(aCode))
		{
			mErrorCode = aCode;
		}

		public LVRtmException(string aMsg) : base(aMsg)
		{
		}

		public LVRtmException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Read back as an int and cast, which matches how GetObjectData stores it.
			mErrorCode = (ErrorCode) info.GetValue("ErrorCode", typeof(int));
		}

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("ErrorCode", (int) mErrorCode);
            base.GetObjectData(info, ctxt);
        }


		public ErrorCode Code
		{
			get
			{
				return mErrorCode;
			}
		}
		   
		/// <summary>
		/// Gets error message.
		/// </summary>
		/// <param name="errorCode">Error code.</param>
		/// <returns>String containg the error message.</returns>
		protected static string GetMessage(ErrorCode errorCode)
		{
			string mMsg=string.Empty;
			// Codes without a case here, such as FirmwareObselete or RtmLocked, produce an empty
			// message.
			switch(errorCode)
			{
				case ErrorCode.IpNotFound:
					mMsg = LVLanguage.GetText("LKEY_1",Assembly.GetExecutingAssembly());
					break;
				case ErrorCode.RtmLocked:
					mMsg = LVLanguage.GetText("LKEY_2",Assembly.GetExecutingAssembly());
					break;
				case ErrorCode.NotConnected:
					mMsg = LVLanguage.GetText("LKEY_3",Assembly.GetExecutingAssembly());
					break;
				case ErrorCode.Unknown:
					mMsg = LVLanguage.GetText("LKEY_4",Assembly.GetExecutingAssembly());
					break;
				case ErrorCode.FileNotFound:
					mMsg = LVLanguage.GetText("LKEY_5",Assembly.GetExecutingAssembly());
					break;
			}
			return mMsg;
		}
	}
}
