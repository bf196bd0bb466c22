using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CProgramLoaderFormNamespace
{
	public partial class AddCProgramForm
	{
		private void OnBrowse(Object sender, EventArgs e)
		{
			OpenFileDialog pFileDialog = new OpenFileDialog();
			pFileDialog.Filter = "All files (*.*)|*.*";
			if (pFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				m_cmbFileName.Text = pFileDialog.FileName;
			}
		}

		/// <summary>
		/// After Write, the name goes first in the settings file's CProgramFileList, once, and the
		/// list keeps the 10 most recent names. The file is made when it is missing.
		/// </summary>
		private void OnClosing(object sender, CancelEventArgs e)
		{
			// The list is updated only on Write (OK) and only when a settings file is named.
			if (this.DialogResult != DialogResult.OK || m_strXMLConfigFile.Length == 0)
			{
				return;
			}
			try
			{
				XmlDocument doc = new XmlDocument();
				if (File.Exists(m_strXMLConfigFile))
				{
					doc.Load(m_strXMLConfigFile);
				}
				else
				{
					doc.AppendChild(doc.CreateElement("CProgramLoader"));
				}
				XmlNode programList = doc.DocumentElement.SelectSingleNode("CProgramFileList");
				if (programList == null)
				{
					programList = doc.DocumentElement.AppendChild(doc.CreateElement("CProgramFileList"));
				}
				foreach (XmlNode node in programList.SelectNodes("*"))
				{
					if (node.InnerText == m_cmbFileName.Text)
					{
						programList.RemoveChild(node);
					}
				}
				XmlElement newNode = doc.CreateElement("FileName");
				newNode.InnerText = m_cmbFileName.Text;
				programList.PrependChild(newNode);
				// Trimming from the end drops the oldest names, since the newest was prepended.
				while (programList.ChildNodes.Count > 10)
				{
					programList.RemoveChild(programList.LastChild);
				}
				doc.Save(m_strXMLConfigFile);
			}
			catch (Exception ex)
			{
				// A save failure is only traced; the dialog still closes.
				System.Diagnostics.Trace.Write(ex.Message);
			}
		}
	}
}
