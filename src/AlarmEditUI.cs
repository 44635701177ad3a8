/*
 * Edits one Alarm held in _Alarm through a dialog. Load binds the active meters, and each meter
 * selection rebinds the value types to those of the meter's type. For an alarm already in the
 * database, Load then copies its fields into the controls, while a new alarm keeps the control
 * defaults. OK checks both selections, copies the controls back, then updates or adds the record
 * and stores it in GlobalCommon._Alarms under its AlarmID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ITCAT.CATCommon;

namespace velleTo
{
    /// <summary>
    /// Adds an alarm, or edits the one it is opened with. OK saves it, puts it into the alarms
    /// that polling checks, and returns DialogResult.OK.
    /// </summary>
    public partial class AlarmEditUI : Form
    {
        /// <summary>
        /// Either a blank alarm or one loaded by ID. Its IsDBExist decides both whether Load fills
        /// the controls and whether OK updates or adds.
        /// </summary>
        private Alarm _Alarm;

        public AlarmEditUI()
        {
            InitializeComponent();
            _Alarm = new Alarm();
        }

        public AlarmEditUI(int pAlarmID)
        {
            InitializeComponent();
            _Alarm = new Alarm(pAlarmID);
        }

        private void AlarmEditUI_Load(object sender, EventArgs e)
        {
            cboMeter.DisplayMember = "MeterName";
            cboMeter.ValueMember = "MeterID";
            cboMeter.DataSource = new MeterList().openAllActive();
            if (!_Alarm.IsDBExist)
            {
                return;
            }
            txtDesc.Text = _Alarm.AlarmDesc;
            // The meter is set first because its selection change reloads cboValueType, so the
            // value type below can only match after that reload.
            cboMeter.SelectedValue = _Alarm.MeterID;
            cboValueType.SelectedValue = _Alarm.ValueTypeID;
            numHi.Value = _Alarm.Hi;
            numHysHi.Value = _Alarm.HysHiAlarm;
            numLo.Value = _Alarm.Lo;
            numHysLo.Value = _Alarm.HysLoAlarm;
        }

        private void cboMeter_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView meter = cboMeter.SelectedItem as DataRowView;
            if (meter != null)
            {
                cboValueType.DisplayMember = "ValueTypeName";
                cboValueType.ValueMember = "ValueTypeID";
                // MeterTypeID is read from the selected meter's row, so meters of the same type
                // offer the same value types.
                cboValueType.DataSource = new ValueTypeList().openByMeterType(CATConvert.ToInt(meter["MeterTypeID"]));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when nothing is selected, for example when there is no active
            // meter or the meter's type has no value types.
            if (cboMeter.SelectedValue == null || cboValueType.SelectedValue == null)
            {
                MessageBox.Show("Please choose a meter and a value type.");
                return;
            }
            _Alarm.AlarmDesc = txtDesc.Text;
            _Alarm.MeterID = CATConvert.ToInt(cboMeter.SelectedValue);
            _Alarm.ValueTypeID = CATConvert.ToInt(cboValueType.SelectedValue);
            _Alarm.Hi = numHi.Value;
            _Alarm.HysHiAlarm = numHysHi.Value;
            _Alarm.Lo = numLo.Value;
            _Alarm.HysLoAlarm = numHysLo.Value;
            if (_Alarm.IsDBExist)
            {
                _Alarm.update();
            }
            else
            {
                _Alarm.add();
            }
            GlobalCommon._Alarms[_Alarm.AlarmID] = _Alarm;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
