// The simulated controller's configuration dialog: it edits the station address kept in its state.
using System.Windows.Forms;

namespace SimulatedController
{
	public class ConfigurationForm : Form
	{
		private Label m_lblStation;
		private TextBox m_txtStation;
		private Button m_btnOK;
		private Button m_btnCancel;

		public ConfigurationForm(string strStation)
		{
			this.m_lblStation = new Label();
			this.m_txtStation = new TextBox();
			this.m_btnOK = new Button();
			this.m_btnCancel = new Button();
			this.m_lblStation.Text = "Station address";
			this.m_lblStation.Location = new System.Drawing.Point(8, 12);
			this.m_lblStation.Size = new System.Drawing.Size(100, 20);
			this.m_txtStation.Text = strStation;
			this.m_txtStation.Location = new System.Drawing.Point(112, 8);
			this.m_btnOK.Text = "OK";
			this.m_btnOK.DialogResult = DialogResult.OK;
			this.m_btnOK.Location = new System.Drawing.Point(112, 40);
			this.m_btnCancel.Text = "Cancel";
			this.m_btnCancel.DialogResult = DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(192, 40);
			this.AcceptButton = this.m_btnOK;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(276, 72);
			this.Controls.AddRange(new Control[] { this.m_lblStation, this.m_txtStation, this.m_btnOK, this.m_btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Simulated Controller";
		}

		public string GetStation()
		{
			return this.m_txtStation.Text;
		}
	}
}
