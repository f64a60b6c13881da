/*
 * Defines the error types this library raises and the SoapException that carries them to web
 * service clients. Each error type derives from MivaLiaException and bears
 * SoapExceptionCreateDetails. Those with public readonly bool flags write the flags by field name
 * in GetObjectData and read them back in the SerializationInfo constructor, so the flags survive
 * runtime serialization. MivaLiaSoapException wraps one such exception, and CreateDetail turns
 * each public instance field into a child element of the detail, formatted by FormatXmlValue.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Alvilix.Common;

namespace MivaLia.SelraLin
{
	#region interní výjimky

#pragma warning disable 1591

	/// <summary>
	/// Declares no fields of its own, so its detail element holds only the public instance fields
	/// its base types expose.
	/// </summary>
	[Serializable]
	[SoapExceptionCreateDetails]
	public sealed class MivaLiaDBErrorException : MivaLiaException
	{
		public MivaLiaDBErrorException(string aMessage) : base(aMessage)
		{
		}
	}

	/// <summary>
	/// Its public readonly flags become detail elements in MivaLiaSoapException. Adding a public
	/// field adds an element to the fault.
	/// </summary>
	[Serializable]
	[SoapExceptionCreateDetails]
	public sealed class MivaLiaLoginException : MivaLiaException
	{
		public readonly bool WrongPassword;
		public readonly bool UserBlocked;
		public readonly bool UserNameRulesViolation;

		public MivaLiaLoginException(string aMessage, bool aWrongPassword, bool aUserBlocked, bool aUserNameRulesViolation) : base(aMessage)
		{
			WrongPassword = aWrongPassword;
			UserBlocked = aUserBlocked;
			UserNameRulesViolation = aUserNameRulesViolation;
		}

		/// <summary>
		/// Each key must match a name written in GetObjectData; GetBoolean throws
		/// SerializationException if one is missing.
		/// </summary>
		public MivaLiaLoginException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			WrongPassword = info.GetBoolean("WrongPassword");
			UserBlocked = info.GetBoolean("UserBlocked");
			UserNameRulesViolation = info.GetBoolean("UserNameRulesViolation");
		}

		/// <summary>
		/// Calls the base first so the message and other base data are stored, then adds the three
		/// flags under their field names.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("WrongPassword", WrongPassword);
			info.AddValue("UserBlocked", UserBlocked);
			info.AddValue("UserNameRulesViolation", UserNameRulesViolation);
		}
	}

	[Serializable]
	[SoapExceptionCreateDetails]
	public sealed class MivaLiaRegisterException : MivaLiaException
	{
		public readonly bool UserNameExist;

		public MivaLiaRegisterException(string aMessage, bool aUserNameExist) : base(aMessage)
		{
			UserNameExist = aUserNameExist;
		}

		public MivaLiaRegisterException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			UserNameExist = info.GetBoolean("UserNameExist");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("UserNameExist", UserNameExist);
		}
	}

	[Serializable]
	[SoapExceptionCreateDetails]
	public sealed class MivaLiaUserPasswordException : MivaLiaException
	{
		public readonly bool NewPasswordInHistory;
		public readonly bool NewPasswordRulesViolation;
		public readonly bool NotAllowed;
		public readonly bool OldPasswordIncorrect;

		/// <summary>
		/// Arguments come in a different order from the field declarations: old password, not
		/// allowed, history, rules. Positional callers must follow this order.
		/// </summary>
		public MivaLiaUserPasswordException(string aMessage, bool aOldPasswordIncorrect, bool aNotAllowed, bool aNewPasswordInHistory, bool aNewPasswordRulesViolation) : base(aMessage)
		{
			OldPasswordIncorrect = aOldPasswordIncorrect;
			NotAllowed = aNotAllowed;
			NewPasswordInHistory = aNewPasswordInHistory;
			NewPasswordRulesViolation = aNewPasswordRulesViolation;
		}

		public MivaLiaUserPasswordException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			NewPasswordRulesViolation = info.GetBoolean("NewPasswordRulesViolation");
			NewPasswordInHistory = info.GetBoolean("NewPasswordInHistory");
			NotAllowed = info.GetBoolean("NotAllowed");
			OldPasswordIncorrect = info.GetBoolean("OldPasswordIncorrect");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("NewPasswordRulesViolation", NewPasswordRulesViolation);
			info.AddValue("NewPasswordInHistory", NewPasswordInHistory);
			info.AddValue("NotAllowed", NotAllowed);
			info.AddValue("OldPasswordIncorrect", OldPasswordIncorrect);
		}
	}

	[Serializable]
	[SoapExceptionCreateDetails]
	public sealed class MivaLiaServerConnectException : MivaLiaException
	{
		public MivaLiaServerConnectException(string aMessage) : base(aMessage)
		{
		}
	}

	[Serializable]
	[SoapExceptionCreateDetails]
	public sealed class MivaLiaLogicException : MivaLiaException
	{
		public MivaLiaLogicException(string aMessage) : base(aMessage)
		{
		}
	}
#pragma warning restore 1591

	#endregion


	#region interní pomocné méteody
	/// <summary>
	/// Turns an exception into a SOAP error: the message becomes the error string, aCode becomes a
	/// code with no namespace, the current request's absolute URI becomes the actor, and
	/// CreateDetail builds the detail.
	/// </summary>
	public class MivaLiaSoapException : SoapException
	{
		private const string cDetailPrefixName = "exception";
		private const string cDetailElementName = "properties";

		/// <summary>
		/// The base constructor used here takes no inner exception, so the wrapped one is kept in
		/// this field and exposed through the hiding InnerException property and ToString.
		/// </summary>
		private readonly Exception innerException;

		#region Constructors
		/// <summary>
		/// aException and aWebService are dereferenced in the base call, so both must be non-null
		/// and the service must be handling a request with a Context.
		/// </summary>
		public MivaLiaSoapException(string aCode, Exception aException, WebService aWebService) : base(aException.Message, new XmlQualifiedName(aCode), aWebService.Context.Request.Url.AbsoluteUri, CreateDetail(aException, aWebService))
		{
			this.innerException = aException;
		}
		#endregion

		#region Protected methods
		/// <param name="aException">input exception</param>
		/// <param name="aWebService">nastavuje namespace z atributu [WebServiceAttribute]</param>
		private static XmlNode CreateDetail(Exception aException, WebService aWebService)
		{
			// Because inherit is true, the attribute also counts when it sits on a base class.
			// Without the attribute, the result carries no detail element.
			if (aException == null || !aException.GetType().IsDefined(typeof(SoapExceptionCreateDetailsAttribute), true))
				return null;

			string xNamespace = null;

			object[] xAttributes = aWebService.GetType().GetCustomAttributes(typeof(WebServiceAttribute), false);

			// The namespace comes only from a WebServiceAttribute declared on the service's own
			// class, not an inherited one; when none is found it stays null.
			if (xAttributes.Length == 1)
				xNamespace = ((WebServiceAttribute) xAttributes[0]).Namespace;

			

			XmlDocument xDoc = new XmlDocument();

			XmlNode xDetailNode = xDoc.CreateElement(SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);

			string xExceptionTypeName = aException.GetType().Name;

			XmlNode xPropertiesNode = xDoc.CreateElement(cDetailPrefixName, cDetailElementName, xNamespace);
			xDetailNode.AppendChild(xPropertiesNode);

			XmlAttribute xTypeAttribute = xDoc.CreateAttribute("type");
			// XmlQualifiedName.ToString joins namespace and name with a colon, so for
			// MivaLiaLoginException the attribute reads exception:MivaLiaLoginException.
			xTypeAttribute.Value = new XmlQualifiedName(xExceptionTypeName, cDetailPrefixName).ToString();
			xPropertiesNode.Attributes.Append(xTypeAttribute);

			// Takes public instance fields, inherited ones included; properties such as Message
			// are not fields, so they do not appear.
			FieldInfo[] xExceptionFields = aException.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);

			foreach (FieldInfo xExceptionField in xExceptionFields)
			{
				// Each field becomes an unqualified element named after it. A login failure with
				// only the wrong-password flag set gives WrongPassword True, UserBlocked False and
				// UserNameRulesViolation False.
				XmlNode xPropertyNode = xDoc.CreateNode(XmlNodeType.Element, xExceptionField.Name, null);
				xPropertyNode.InnerText = FormatXmlValue(xExceptionField.GetValue(aException));
				xPropertiesNode.AppendChild(xPropertyNode);
			}

			return xDetailNode;
		}

		/// <summary>
		/// Formats the specified value. with the XML format.
		/// </summary>
		/// <param name="aValue">The value.</param>
		private static string FormatXmlValue(object aValue)
		{
			if (aValue == null)
				return null;

			Type xValueType = aValue.GetType();

			// Dates are converted to UTC and written in the invariant sortable pattern, with no
			// zone suffix; ToUniversalTime treats an Unspecified kind as local time.
			if (xValueType == typeof(DateTime))
			{
				DateTime xDate = (DateTime) aValue;
				return xDate.ToUniversalTime().ToString("s", CultureInfo.InvariantCulture);
			}

			if (xValueType.IsEnum)
			{
				// Looks up the enum member named by ToString. A combined flags value prints as
				// several comma-joined names, finds no field, and falls through to plain ToString.
				FieldInfo xEnumField = xValueType.GetField(aValue.ToString());

				if (xEnumField != null && xEnumField.IsDefined(typeof(XmlEnumAttribute), false))
				{
					object[] saCustAttribute = xEnumField.GetCustomAttributes(typeof(XmlEnumAttribute), false);

					if (saCustAttribute.Length == 1)
						return ((XmlEnumAttribute) saCustAttribute[0]).Name;
				}
			}

			// Every other value uses plain ToString, so a bool is written as True or False.
			return aValue.ToString();
		}

		/// <summary>
		/// Gets the inner exception.
		/// </summary>
		/// <returns> A <see cref="Exception"></see> instance that describes the error that occured while performing a Simple Object Access Protocol (SOAP) exchange.</returns>
		public new System.Exception InnerException { get { return innerException; } }
		#endregion

		#region Public overrides methods
		/// <summary>
		/// Appends name of the <see cref="InnerException"/> to the exception message.
		/// </summary>
		/// <returns>A string containing the result of the concatenation operations.</returns>
		public override string ToString()
		{
			// Gives the wrapped exception's full text, with type, message and stack trace, instead
			// of the wrapper's own.
			if (innerException != null)
				return innerException.ToString();

			return base.ToString();
		}
		#endregion
	}
	#endregion
}
