using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using caltanor.communication.foundation;
using CProgramLoaderFormNamespace;
using PlugInsConfigNameSpace;
using Xunit;

static class Fields
{
	/// <summary>
	/// GetField answers null for a misspelt name, so that shows up as a NullReferenceException.
	/// </summary>
	public static T Get<T>(object form, string strName)
	{
		return (T)form.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	public static void Invoke(object form, string strName, params object[] args)
	{
		form.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
	}
}

public unsafe class ProtocolsDialogTests
{
	[Fact]
	public void ListsTheComponentsByNameAndCancelPutsBackTheSelection()
	{
		ListOfComponents lstComponents = Program.LoadComponents();
		using (PlugInsConfig pDialog = new PlugInsConfig(lstComponents, null))
		{
			pDialog.Show();
			ListBox pList = Fields.Get<ListBox>(pDialog, "m_lbxComponents");
			Assert.Equal(new[] { "Simulated Controller" }, pList.Items.Cast<object>().Select(o => o.ToString()).ToArray());
			Assert.Equal(0, pList.SelectedIndex);
			string strSelected = typeof(SimulatedController.SimulatedController).FullName;
			// The only component is selected when the dialog opens.
			Assert.Equal(strSelected, lstComponents.GetSelectedTypeName());
			// Cancel must undo this change and put back the selection made on opening.
			lstComponents.SetSelectedTypeName("Another.Component");
			Fields.Get<Button>(pDialog, "m_btnCancel").PerformClick();
			Assert.Equal(strSelected, lstComponents.GetSelectedTypeName());
		}
	}
}

public unsafe class LoaderTests
{
	private static CProgramLoaderForm Open(CCommInterface* pCommunication, int nControllerType)
	{
		CProgramLoaderForm pLoader = new CProgramLoaderForm(pCommunication, nControllerType, null, null);
		pLoader.InitDialog(null);
		pLoader.Show();
		return pLoader;
	}

	private static string[] Rows(CProgramLoaderForm pLoader)
	{
		// Each row is the program name followed by the text of its state column.
		return Fields.Get<ListView>(pLoader, "m_FileList").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
	}

	private static void Click(CProgramLoaderForm pLoader, string strButton, string strProgram)
	{
		if (strProgram != null)
		{
			// First throws when the program is not listed.
			Fields.Get<ListView>(pLoader, "m_FileList").Items.Cast<ListViewItem>().First(i => i.Text == strProgram).Selected = true;
		}
		Fields.Get<Button>(pLoader, strButton).PerformClick();
	}

	[Fact]
	public void ListsWhatTheControllerHoldsWithoutThePrefix()
	{
		CCommInterface* pCommunication = TestController.Connected();
		TestController.Write(pCommunication, "b.out", 10);
		// The list keeps the controller's order, b.out before a.out, and is not sorted by name.
		TestController.Write(pCommunication, "a.out", 5);
		// State 2 on index 0 shows b.out as Running.
		TestController.SetState(pCommunication, 0, 2);
		using (CProgramLoaderForm pLoader = Open(pCommunication, 0))
		{
			Assert.Equal(new[] { "b.out Running", "a.out Stopped" }, Rows(pLoader));
			Assert.True(Fields.Get<Button>(pLoader, "m_btnRun").Enabled);
		}
	}

	[Fact]
	public void WithNoProgramRunStopAndDeleteAreDisabled()
	{
		using (CProgramLoaderForm pLoader = Open(TestController.Connected(), 0))
		{
			Assert.Empty(Rows(pLoader));
			Assert.False(Fields.Get<Button>(pLoader, "m_btnRun").Enabled);
			Assert.False(Fields.Get<Button>(pLoader, "m_btnStop").Enabled);
			Assert.False(Fields.Get<Button>(pLoader, "m_btnDelete").Enabled);
		}
	}

	[Fact]
	public void AddWritesTheFileAndTheListShowsIt()
	{
		CCommInterface* pCommunication = TestController.Connected();
		// A random name keeps parallel or repeated runs from sharing a file.
		string strFile = Path.Combine(Path.GetTempPath(), "added" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".out");
		byte[] arrFile = Enumerable.Range(0, 150).Select(n => (byte)n).ToArray();
		File.WriteAllBytes(strFile, arrFile);
		using (CProgramLoaderForm pLoader = Open(pCommunication, 0))
		{
			// The Add button does not return until its dialog closes. A timer on the message loop
			// therefore waits for the dialog, then fills in the name and writes.
			Timer pTimer = new Timer();
			pTimer.Interval = 50;
			pTimer.Tick += delegate
			{
				AddCProgramForm pAdd = Application.OpenForms.OfType<AddCProgramForm>().FirstOrDefault();
				if (pAdd != null && pAdd.Visible)
				{
					pTimer.Stop();
					Fields.Get<ComboBox>(pAdd, "m_cmbFileName").Text = strFile;
					Fields.Get<Button>(pAdd, "m_btnWrite").PerformClick();
				}
			};
			pTimer.Start();
			Click(pLoader, "m_btnAdd", null);
			Assert.Equal(new[] { Path.GetFileName(strFile) + " Stopped" }, Rows(pLoader));
		}
		byte[] arrStatus = Module.SendProgramCodeCommand(pCommunication, ProgramCodeSubCommands.MPC_GetProgramStatusInfo, new byte[0]);
		// The size in the status sits at offset 3 as four bytes, most significant first, and must
		// equal the 150 bytes written.
		Assert.Equal(arrFile.Length, Module.GetLongFromArray(arrStatus, 3));
		File.Delete(strFile);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(27)]
	public void RunStopAndDeleteTheSelectedProgram(int nControllerType)
	{
		CCommInterface* pCommunication = TestController.Connected();
		TestController.Write(pCommunication, "b.out", 1);
		TestController.Write(pCommunication, "a.out", 1);
		using (CProgramLoaderForm pLoader = Open(pCommunication, nControllerType))
		{
			Fields.Invoke(pLoader, "OnColumnClick", this, new ColumnClickEventArgs(0));
			// Sorted, the list no longer shows the controller's order.
			Click(pLoader, "m_btnRun", "a.out");
			Assert.Equal(new[] { "a.out Running", "b.out Stopped" }, Rows(pLoader));
			Click(pLoader, "m_btnRun", "b.out");
			Click(pLoader, "m_btnStop", "a.out");
			// Each button acts only on the selected row, so stopping a.out leaves b.out running.
			Assert.Equal(new[] { "a.out Stopped", "b.out Running" }, Rows(pLoader));
			Click(pLoader, "m_btnDelete", "a.out");
			Assert.Equal(new[] { "b.out Running" }, Rows(pLoader));
		}
	}

	[Fact]
	public void ResetStopsEveryProgram()
	{
		CCommInterface* pCommunication = TestController.Connected();
		TestController.Write(pCommunication, "a.out", 1);
		TestController.Write(pCommunication, "b.out", 1);
		TestController.SetState(pCommunication, 0, 2);
		TestController.SetState(pCommunication, 1, 2);
		using (CProgramLoaderForm pLoader = Open(pCommunication, 0))
		{
			// Reset must stop every program, whichever row is selected.
			Click(pLoader, "m_btnReset", null);
			Assert.Equal(new[] { "a.out Stopped", "b.out Stopped" }, Rows(pLoader));
		}
	}

	[Fact]
	public void AColumnClickSortsAndASecondReverses()
	{
		CCommInterface* pCommunication = TestController.Connected();
		TestController.Write(pCommunication, "b.out", 1);
		TestController.Write(pCommunication, "c.out", 1);
		TestController.Write(pCommunication, "a.out", 1);
		using (CProgramLoaderForm pLoader = Open(pCommunication, 0))
		{
			Fields.Invoke(pLoader, "OnColumnClick", this, new ColumnClickEventArgs(0));
			Assert.Equal(new[] { "a.out Stopped", "b.out Stopped", "c.out Stopped" }, Rows(pLoader));
			// A second click on the same column reverses the order.
			Fields.Invoke(pLoader, "OnColumnClick", this, new ColumnClickEventArgs(0));
			Assert.Equal(new[] { "c.out Stopped", "b.out Stopped", "a.out Stopped" }, Rows(pLoader));
		}
	}
}

public class AddDialogTests
{
	private static AddCProgramForm Write(string strSettings, string strName)
	{
		// Each write records the name in the recent list kept in the settings file.
		AddCProgramForm pAdd = new AddCProgramForm(0, strSettings);
		pAdd.Show();
		Fields.Get<ComboBox>(pAdd, "m_cmbFileName").Text = strName;
		Fields.Get<Button>(pAdd, "m_btnWrite").PerformClick();
		pAdd.Close();
		return pAdd;
	}

	[Fact]
	public void WriteIsDisabledForAnEmptyName()
	{
		using (AddCProgramForm pAdd = new AddCProgramForm(0, ""))
		{
			pAdd.Show();
			ComboBox pName = Fields.Get<ComboBox>(pAdd, "m_cmbFileName");
			Assert.False(Fields.Get<Button>(pAdd, "m_btnWrite").Enabled);
			pName.Text = "x.out";
			Assert.True(Fields.Get<Button>(pAdd, "m_btnWrite").Enabled);
			pName.Text = "";
			// Clearing the name must disable Write again.
			Assert.False(Fields.Get<Button>(pAdd, "m_btnWrite").Enabled);
		}
	}

	[Fact]
	public void TheRecentListIsWrittenReadBackAndKeepsTen()
	{
		string strSettings = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		for (int i = 0; i < 12; i++)
		{
			Write(strSettings, "p" + i + ".out");
		}
		// After p0 to p11 the list holds p11 down to p2. Writing p5 again moves it to the front
		// and does not add a duplicate, so it stays at ten.
		Write(strSettings, "p5.out");
		using (AddCProgramForm pAdd = new AddCProgramForm(0, strSettings))
		{
			pAdd.Show();
			ComboBox pName = Fields.Get<ComboBox>(pAdd, "m_cmbFileName");
			Assert.Equal(new[] { "p5.out", "p11.out", "p10.out", "p9.out", "p8.out", "p7.out", "p6.out", "p4.out", "p3.out", "p2.out" }, pName.Items.Cast<string>().ToArray());
			// The newest entry is preselected, which enables Write.
			Assert.Equal("p5.out", pName.Text);
			Assert.True(Fields.Get<Button>(pAdd, "m_btnWrite").Enabled);
		}
		File.Delete(strSettings);
	}
}
