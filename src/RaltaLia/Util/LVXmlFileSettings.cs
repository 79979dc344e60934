using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace RaltaLia.Util
{
	/// <summary>
	/// Settings kept as attributes of the elements of an XML file: an element is found by its
	/// name under a parent element of a given name. A value marked encrypted is stored as
	/// <see cref="EncryptValue"/> gives it.
	/// </summary>
	public class LVXmlFileSettings
	{
		private static readonly byte[] mKey = Encoding.ASCII.GetBytes("LVXmlFileSettings");

		protected string mFileName;

		public LVXmlFileSettings(string fileName)
		{
			mFileName = fileName;
		}

		/// <summary>
		/// Gets the path of the file.
		/// </summary>
		public string FileName
		{
			get { return mFileName; }
		}

		public bool FileExists()
		{
			return File.Exists(mFileName);
		}

		#region Reading
		/// <summary>
		/// Gets the attribute <paramref name="attribute"/> of the element <paramref name="node"/>
		/// under <paramref name="section"/>, decrypted when <paramref name="encrypted"/>; null when
		/// the file, the element or the attribute is missing.
		/// </summary>
		public string GetAttribute(string section, string node, string attribute, bool encrypted)
		{
			XmlElement element = FindElement(Load(), section, node);
			if (element == null || !element.HasAttribute(attribute))
			{
				return null;
			}
			string value = element.GetAttribute(attribute);
			return encrypted ? DecryptValue(value) : value;
		}

		/// <summary>
		/// Gets the stored "Value" attribute of the first element named <paramref name="name"/>,
		/// as it is stored; null when it is missing.
		/// </summary>
		public string GetSetting(string name)
		{
			XmlDocument document = Load();
			if (document == null)
			{
				return null;
			}
			XmlNodeList list = document.GetElementsByTagName(name);
			if (list.Count == 0 || !((XmlElement)list[0]).HasAttribute("Value"))
			{
				return null;
			}
			return ((XmlElement)list[0]).GetAttribute("Value");
		}
		#endregion

		#region Writing
		public bool ChangeAttribute(string section, string node, string attribute, string value)
		{
			return ChangeAttribute(section, node, attribute, value, false);
		}

		/// <summary>
		/// Sets the attribute <paramref name="attribute"/> of the element <paramref name="node"/>
		/// under <paramref name="section"/>, encrypted when <paramref name="encrypted"/>.
		/// </summary>
		/// <returns>false when the file or the element is missing.</returns>
		public bool ChangeAttribute(string section, string node, string attribute, string value, bool encrypted)
		{
			XmlDocument document = Load();
			XmlElement element = FindElement(document, section, node);
			if (element == null)
			{
				return false;
			}
			element.SetAttribute(attribute, encrypted ? EncryptValue(value) : value);
			document.Save(mFileName);
			return true;
		}

		/// <summary>
		/// Adds the element <paramref name="node"/> with empty attributes under the element
		/// <paramref name="parent"/>; with no parent ("") it starts a new file whose root is the element.
		/// </summary>
		public bool CreateNode(string parent, string node, string[] attributes)
		{
			return CreateNode(mFileName, parent, node, attributes);
		}

		/// <summary>
		/// Adds the element <paramref name="node"/> under <paramref name="parent"/> in
		/// <paramref name="fileName"/>; with no parent ("") it starts the file with the element as root.
		/// </summary>
		public static bool CreateNode(string fileName, string parent, string node, string[] attributes)
		{
			XmlDocument document = new XmlDocument();
			XmlElement parentElement;
			if (parent == null || parent.Length == 0)
			{
				document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
				parentElement = null;
			}
			else
			{
				if (!File.Exists(fileName))
				{
					return false;
				}
				document.Load(fileName);
				XmlNodeList parents = document.GetElementsByTagName(parent);
				if (parents.Count == 0)
				{
					return false;
				}
				parentElement = (XmlElement)parents[0];
			}
			XmlElement element = document.CreateElement(node);
			if (attributes != null)
			{
				foreach (string attribute in attributes)
				{
					element.SetAttribute(attribute, "");
				}
			}
			if (parentElement == null)
			{
				document.AppendChild(element);
				string dir = Path.GetDirectoryName(fileName);
				if (dir != null && dir.Length > 0)
				{
					Directory.CreateDirectory(dir);
				}
			}
			else
			{
				parentElement.AppendChild(element);
			}
			document.Save(fileName);
			return true;
		}
		#endregion

		#region Encryption
		/// <summary>
		/// Encrypts <paramref name="value"/> the same way each time, so that two encrypted values
		/// compare equal when the plain values do.
		/// </summary>
		public static string EncryptValue(string value)
		{
			if (value == null)
			{
				return null;
			}
			byte[] data = Encoding.UTF8.GetBytes(value);
			Scramble(data);
			return Convert.ToBase64String(data);
		}

		/// <summary>
		/// Gives back the plain value of a value <see cref="EncryptValue"/> gave.
		/// </summary>
		public static string DecryptValue(string value)
		{
			if (value == null)
			{
				return null;
			}
			try
			{
				byte[] data = Convert.FromBase64String(value);
				Scramble(data);
				return Encoding.UTF8.GetString(data);
			}
			catch (FormatException)
			{
				return value;
			}
		}

		private static void Scramble(byte[] data)
		{
			for (int i = 0; i < data.Length; i++)
			{
				data[i] ^= mKey[i % mKey.Length];
			}
		}
		#endregion

		private XmlDocument Load()
		{
			if (!File.Exists(mFileName))
			{
				return null;
			}
			XmlDocument document = new XmlDocument();
			document.Load(mFileName);
			return document;
		}

		private static XmlElement FindElement(XmlDocument document, string section, string node)
		{
			if (document == null)
			{
				return null;
			}
			foreach (XmlNode parent in document.GetElementsByTagName(section))
			{
				foreach (XmlNode child in parent.ChildNodes)
				{
					if (child is XmlElement && child.Name == node)
					{
						return (XmlElement)child;
					}
				}
			}
			return null;
		}
	}
}
