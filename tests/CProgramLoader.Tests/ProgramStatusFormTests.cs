using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ProgramStatusFormNamespace;
using Xunit;

public unsafe class ProgramStatusFormTests
{
	private static string[] Rows(ProgramStatusForm pForm)
	{
		DataSet ds = Fields.Get<DataSet>(pForm, "m_dsProgramStatus");
		// Invariant culture keeps sizes as "0.98", not "0,98", so expected strings match on any
		// locale.
		return ds.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(o => Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture)))).ToArray();
	}

	[Fact]
	public void ShowsTheLadderRowThenTheProgramsByName()
	{
		CCommInterface* pCommunication = TestController.Connected();
		TestController.Write(pCommunication, "zeta.out", 1536);
		TestController.Write(pCommunication, "alpha.out", 1000);
		TestController.SetState(pCommunication, 0, 2);
		using (ProgramStatusForm pForm = new ProgramStatusForm(pCommunication))
		{
			pForm.Show();
			// Sizes read as bytes over 1024, to two places: 1536 gives 1.5, 1000 gives 0.98. Zeta
			// was written first, yet rows follow the ladder row in name order.
			Assert.Equal(new[] { "Ladder Logic|No program|||", "alpha.out|Stopped|0.98|0|0", "zeta.out|Running|1.5|0|0" }, Rows(pForm));
			Assert.True(Fields.Get<bool>(pForm, "m_bOnLoadOk"));
			Assert.Equal(pForm.Width, Fields.Get<int>(pForm, "m_nProgramStatusFormMinWidth"));
		}
	}

	[Fact]
	public void AnUnconnectedControllerLeavesTheGridWithoutRows()
	{
		using (ProgramStatusForm pForm = new ProgramStatusForm(TestController.Create()))
		{
			pForm.Show();
			Assert.Empty(Rows(pForm));
			Assert.True(pForm.Visible);
		}
	}
}
