/*
 * Shows and edits the system-wide options: base networks, button sets, annunciator sequences,
 * password and API security, the school-day times, SMTP settings and email lists. Load hooks the
 * host form's closing event and the global database-change notice. It then fills every section
 * while dataLoaded is false, refreshes the email toolbar and applies the current user's group
 * permissions. Afterwards each control's change handler writes its value straight back through
 * SystemOptions, so there is no separate save step. Modal editors cover buttons, triggers, audio,
 * users, maps and notes. A lock toggle guards the network fields, and a five-minute timer closes
 * it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Devart.Data.PostgreSql;
using Devart.Data.PostgreSql.Linq;
using ServerInterface;
using Solmevo.Utility;

namespace Conductor
{
/// <summary>
/// The IGlobalImagesUser interface lets the host hand over a shared ImageList. This view only
/// stores that list and passes it on to the button editor.
/// </summary>
public class SystemOptionsView:BaseView, IGlobalImagesUser
{
	/// <summary>
	/// Combo-box item pairing an audio sequence id with its display name. All four annunciator
	/// combos hold the same instances, and the id -1 marks the leading "no annunciator" entry.
	/// </summary>
	private class AnnunciatorInfo
	{
		public long id;
		public string name;
		public AnnunciatorInfo (long id, string name)
		{
			this.id = id;
			this.name = name;
		}

		/// <summary>
		/// ComboBox shows each item's ToString, so this decides the text the user sees in the
		/// dropdown.
		/// </summary>
		public override string ToString ()
		{
			return this.name;
		}
	}

	/// <summary>
	/// Set through setGlobalImages. It stays null until the host calls that method, and
	/// editBellButtons passes it on as it stands.
	/// </summary>
	private ImageList globalImageList;
	/// <summary>
	/// Guards every handler that persists a value. It is false while loadData assigns values to the
	/// controls, so the change events those assignments raise write nothing back. It also starts
	/// false, which covers any events raised during InitializeComponent.
	/// </summary>
	private bool dataLoaded;
	/// <summary>
	/// Owns the lock timer and the gradient header panels, which are created with it; Dispose
	/// releases them through this container.
	/// </summary>
	private IContainer components;
	private Panel bodyPanel;
	private TableLayoutPanel tableLayoutPanel;
	private Panel generalPanel;
	private Panel audioPanel;
	private ComboBox paAnnuncCombo;
	private ComboBox intercomAnnuncCombo;
	private Label label3;
	private Label label4;
	private Panel buttonsPanel;
	private Button configBellsBttn;
	private Panel emailPanel;
	private ListBox emailListBox;
	private ToolStrip emailToolbar;
	private Label label2;
	private ToolStripButton addEmailBttn;
	private ToolStripButton editEmailBttn;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton deleteEmailBttn;
	private Button configEmergencyAlertsBttn;
	private Panel securityPanel;
	private Label label5;
	/// <summary>
	/// Spinner for the number of days, limited to 1–365. It is enabled only while
	/// passwordExpiryCheck is checked.
	/// </summary>
	private NumericUpDown passwordExpiryEdit;
	private CheckBox passwordExpiryCheck;
	private Panel schedulePanel;
	private Label label7;
	private DateTimePicker dayEndPicker;
	private Label label6;
	private DateTimePicker dayStartPicker;
	private Button configPAButtonsBttn;
	/// <summary>
	/// Holds the API password. Keys are filtered in KeyDown, and the value is saved in Leave rather
	/// than on every keystroke.
	/// </summary>
	private TextBox apiPasswordEdit;
	private Label label11;
	private CheckBox apiSecurityCheck;
	private Panel emailDisclosurePanel;
	private ToolStripButton duplicateEmailBttn;
	private Label label13;
	private TextBox emailServerEdit;
	private Label label12;
	private NumericUpDown emailPortEdit;
	private TextBox emailPasswordEdit;
	private Label label15;
	private TextBox emailUserEdit;
	private Label label14;
	private Button configControlBttnsBttn;
	private Button mapsBttn;
	private Button infoTopicBttn;
	private Button audioFilesBttn;
	private ComboBox intercomBusyCombo;
	private ComboBox intercomRingingCombo;
	private Label label1;
	private Label label8;
	private Label label9;
	private Button audioSequencesButton;
	private Button triggersBttn;
	private Label label10;
	private Panel infoPanel;
	private Button usersBttn;
	private IPAddressTextBox baseNetwork2Edit;
	private CheckBox baseNetwork2Check;
	private IPAddressTextBox baseNetworkEdit;
	private Label GeneralLockLabel;
	/// <summary>
	/// Button-styled check box where Checked means unlocked. While it is checked,
	/// setLockedStateForControls enables the network address fields.
	/// </summary>
	private CheckBox generalLockBttn;
	/// <summary>
	/// Re-locks the network fields after a period of inactivity. GeneralLockBttn_Click restarts it
	/// and lockTimer_Tick stops it.
	/// </summary>
	private System.Windows.Forms.Timer lockTimer;
	private CGradientPanel cGradientPanel5;
	private CGradientPanel cGradientPanel1;
	private CGradientPanel cGradientPanel3;
	private CGradientPanel cGradientPanel2;
	private CGradientPanel cGradientPanel4;
	private CGradientPanel cGradientPanel6;
	private CGradientPanel cGradientPanel7;
	/// <summary>
	/// Together with TLSCheck, this box is read and saved only when DB.schemaVersion is above 5; at
	/// 5 or below loadEmailSettings hides both boxes.
	/// </summary>
	private CheckBox StartTLSCheck;
	private CheckBox TLSCheck;

	/// <summary>
	/// Builds the control tree, applies the theme font and fills in the heading text. headingLabel
	/// and iconBox are not declared in this class, so they come from BaseView.
	/// </summary>
	public SystemOptionsView ()
	{
		this.InitializeComponent ();
		AppTheme.SetThemeFont (this);

		this.headingLabel.Text = Conductor.Properties.Resources.cap_SystemOptions;
	}

	/// <summary>
	/// Only stores the reference. The host needs to call this before a button editor is opened, or
	/// EditButtonsForm receives null.
	/// </summary>
	public void setGlobalImages (ImageList imageList)
	{
		this.globalImageList = imageList;
	}

	/// <summary>
	/// Expects the view to already sit on a form when Load fires, because the FormClosing hook is
	/// attached to FindForm's result. Data is loaded before updateEmailControlStates so the toolbar
	/// reflects the freshly filled list; with nothing selected, edit, delete and duplicate start
	/// disabled. Focus then goes to the scrolling body rather than to the first input field.
	/// </summary>
	private void SystemOptionsView_Load (object sender, EventArgs e)
	{
		this.FindForm ().FormClosing += this.frm_FormClosing;
		
		NotificationCentre.global.OnDatabaseChange += this.global_OnDatabaseChange;
		
		this.loadData ();
		this.updateEmailControlStates ();
		
		this.setupPermissions ();
		
		this.bodyPanel.Focus ();
	}

	/// <summary>
	/// tablesChanged is a bit set, so the mask test picks out just the audio sequence flag. Only
	/// that change matters here, because the four annunciator combos list audio sequences. Other
	/// tables changing leave the view untouched.
	/// </summary>
	private void global_OnDatabaseChange (object sender, NotificationCentre.DatabaseChangedEventArgs args)
	{
		if ((args.tablesChanged & NotificationCentre.DBTable.AudioSequences) != 0) {
			this.loadAnnunciatorCombos ();
		}
	}

	private void frm_FormClosing (object sender, FormClosingEventArgs e)
	{
	}

	/// <summary>
	/// The four configure-button handlers differ only in the ButtonKind they pass to
	/// editBellButtons, which opens the shared editor for that set of buttons.
	/// </summary>
	private void configBellsBttn_Click (object sender, EventArgs e)
	{
		this.editBellButtons (ButtonKind.BellsAndAlarms);
	}

	private void configEmergencyAlertsBttn_Click (object sender, EventArgs e)
	{
		this.editBellButtons (ButtonKind.EmergencyAlerts);
	}

	private void configPAButtonsBttn_Click (object sender, EventArgs e)
	{
		this.editBellButtons (ButtonKind.PA);
	}

	private void configControlBttnsBttn_Click (object sender, EventArgs e)
	{
		this.editBellButtons (ButtonKind.Control);
	}

	/// <summary>
	/// The toolbar handlers forward to the same helpers that the list box's keyboard and
	/// double-click handlers use, so every entry path shares one set of rules.
	/// </summary>
	private void addEmailBttn_Click (object sender, EventArgs e)
	{
		this.addEmailList ();
	}

	private void duplicateEmailBttn_Click (object sender, EventArgs e)
	{
		this.duplicateSelectedEmailList ();
	}

	private void editEmailBttn_Click (object sender, EventArgs e)
	{
		this.editSelectedEmailList ();
	}

	private void deleteEmailBttn_Click (object sender, EventArgs e)
	{
		this.deleteSelectedEmailList ();
	}

	/// <summary>
	/// Keeps the edit, delete and duplicate buttons in step with the list box selection.
	/// </summary>
	private void emailListBox_SelectedIndexChanged (object sender, EventArgs e)
	{
		this.updateEmailControlStates ();
	}

	/// <summary>
	/// Passes three callbacks to the helper in add, edit, delete order; the helper's return value
	/// decides whether the key counts as handled.
	/// </summary>
	private void emailListBox_KeyDown (object sender, KeyEventArgs e)
	{
		e.Handled = ListViewHelpers.handleEditingKeys (e.KeyCode, delegate {
			this.addEmailList ();
		}, delegate {
			this.editSelectedEmailList ();
		}, delegate {
			this.deleteSelectedEmailList ();
		});
	}

	/// <summary>
	/// Marks every character key press as handled, so the list box does no default processing of
	/// typed characters; the editing keys are dealt with in KeyDown.
	/// </summary>
	private void emailListBox_KeyPress (object sender, KeyPressEventArgs e)
	{
		e.Handled = true;
	}

	/// <summary>
	/// The item is stored only once loading has finished and something is selected. Items.Clear in
	/// loadAnnunciatorCombos can leave the index at -1, and the guard skips that case. The cast is
	/// safe because these combos only ever hold AnnunciatorInfo items, and choosing the first entry
	/// stores -1.
	/// </summary>
	private void intercomAnnuncCombo_SelectedIndexChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded && this.intercomAnnuncCombo.SelectedIndex > -1) {
			AnnunciatorInfo item = (AnnunciatorInfo)this.intercomAnnuncCombo.SelectedItem;
			SystemOptions.setValue (SysOptKeys.IntercomAnnunciator, item.id);
		}
	}

	/// <summary>
	/// Same pattern as the intercom handler, for the PA annunciator option.
	/// </summary>
	private void paAnnuncCombo_SelectedIndexChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded && this.paAnnuncCombo.SelectedIndex > -1) {
			AnnunciatorInfo item = (AnnunciatorInfo)this.paAnnuncCombo.SelectedItem;
			SystemOptions.setValue (SysOptKeys.PAAnnunciator, item.id);
		}
	}

	/// <summary>
	/// Same pattern, for the intercom ringing annunciator option.
	/// </summary>
	private void intercomRingingCombo_SelectedIndexChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded && this.intercomRingingCombo.SelectedIndex > -1) {
			AnnunciatorInfo item = (AnnunciatorInfo)this.intercomRingingCombo.SelectedItem;
			SystemOptions.setValue (SysOptKeys.IntercomRingingAnnunciator, item.id);
		}
	}

	/// <summary>
	/// Same pattern, for the intercom busy annunciator option.
	/// </summary>
	private void intercomBusyCombo_SelectedIndexChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded && this.intercomBusyCombo.SelectedIndex > -1) {
			AnnunciatorInfo item = (AnnunciatorInfo)this.intercomBusyCombo.SelectedItem;
			SystemOptions.setValue (SysOptKeys.IntercomBusyAnnunciator, item.id);
		}
	}

	/// <summary>
	/// The spinner's enabled state follows the check box even during loading, but saving waits for
	/// dataLoaded. Unchecking stores 0, which loadSecurity reads back as "no expiry". Checking
	/// stores the spinner's current value; for example, with the spinner at 90 the option becomes
	/// 90. The int cast drops any fraction before widening to long.
	/// </summary>
	private void passwordExpiryCheck_CheckedChanged (object sender, EventArgs e)
	{
		this.passwordExpiryEdit.Enabled = this.passwordExpiryCheck.Checked;
		if (this.dataLoaded) {
			if (this.passwordExpiryCheck.Checked) {
				SystemOptions.setValue (SysOptKeys.PasswordExpiryDays, (long)((int)this.passwordExpiryEdit.Value));
			} else {
				SystemOptions.setValue (SysOptKeys.PasswordExpiryDays, 0L);
			}
		}
	}

	/// <summary>
	/// Saves only while expiry is switched on. Values shown in the spinner while the box is
	/// unchecked, such as the default of 90 set by loadSecurity, are never stored.
	/// </summary>
	private void passwordExpiryEdit_ValueChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded && this.passwordExpiryCheck.Checked) {
			SystemOptions.setValue (SysOptKeys.PasswordExpiryDays, (long)((int)this.passwordExpiryEdit.Value));
		}
	}

	/// <summary>
	/// Wired to the general, buttons, audio and security panels. Moving focus to the body makes a
	/// focused text box lose focus, which in turn fires apiPasswordEdit_Leave and commits the API
	/// password.
	/// </summary>
	private void panelBackground_Click (object sender, EventArgs e)
	{
		this.bodyPanel.Focus ();
	}

	/// <summary>
	/// Only the time of day is stored and the picker's date part is ignored; for example, a picker
	/// reading 09:30 stores a TimeSpan of 9:30:00. The Options broadcast then lets other views pick
	/// up the new day boundary.
	/// </summary>
	private void dayStartPicker_ValueChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			TimeSpan value = this.dayStartPicker.Value.TimeOfDay;
			SystemOptions.setValue (SysOptKeys.DayStartTime, value);
			NotificationCentre.global.databaseChanged (NotificationCentre.DBTable.Options);
		}
	}

	/// <summary>
	/// Mirrors dayStartPicker_ValueChanged for the day end option, including the Options broadcast.
	/// </summary>
	private void dayEndPicker_ValueChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			TimeSpan value = this.dayEndPicker.Value.TimeOfDay;
			SystemOptions.setValue (SysOptKeys.DayEndTime, value);
			NotificationCentre.global.databaseChanged (NotificationCentre.DBTable.Options);
		}
	}

	/// <summary>
	/// The password is trimmed and saved on Leave. APIMessage.password is updated only while API
	/// security is enabled, so typing a new password while security is off changes the stored
	/// option but not the live value.
	/// </summary>
	private void apiPasswordEdit_Leave (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			string value = this.apiPasswordEdit.Text.Trim ();
			SystemOptions.setValue (SysOptKeys.APISecurityPassword, value);
			if (this.apiSecurityCheck.Checked) {
				APIMessage.password = value;
			}
		}
	}

	/// <summary>
	/// Click, unlike CheckedChanged, is raised by user clicks rather than by loadSecurity setting
	/// Checked. Enabling sets the live password from the trimmed text box contents; disabling sets
	/// it to an empty string.
	/// </summary>
	private void apiSecurityCheck_Click (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			SystemOptions.setValue (SysOptKeys.APISecurityEnabled, this.apiSecurityCheck.Checked);
			if (this.apiSecurityCheck.Checked) {
				APIMessage.password = this.apiPasswordEdit.Text.Trim ();
			} else {
				APIMessage.password = "";
			}
		}
	}

	/// <summary>
	/// Runs the trigger editor as a modal dialog and disposes it on return; nothing is broadcast
	/// afterwards.
	/// </summary>
	private void defineTriggersBttn_Click (object sender, EventArgs e)
	{
		using (EditTriggersForm form = new EditTriggersForm()) {
			form.ShowDialog (this);
		}
	}

	private void editActionsBttn_Click (object sender, EventArgs e)
	{
		using (EditActionsForm form = new EditActionsForm()) {
			form.ShowDialog (this);
		}
	}

	/// <summary>
	/// Double-clicking takes the same path as the edit toolbar button, including its
	/// single-selection check.
	/// </summary>
	private void emailListBox_DoubleClick (object sender, EventArgs e)
	{
		this.editSelectedEmailList ();
	}

	private void mapsBttn_Click (object sender, EventArgs e)
	{
		this.manageMaps ();
	}

	private void infoTopicBttn_Click (object sender, EventArgs e)
	{
		this.editInformationTopics ();
	}

	/// <summary>
	/// Wired to the Audio Files button; it calls the private method that shares its name with the
	/// ManageAudioFilesForm type.
	/// </summary>
	private void button1_Click (object sender, EventArgs e)
	{
		this.ManageAudioFilesForm ();
	}

	/// <summary>
	/// Each SMTP field is written on every keystroke through TextChanged, unlike the API password,
	/// which waits for Leave.
	/// </summary>
	private void emailServerEdit_TextChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			SystemOptions.setValue (SysOptKeys.SMTPServerAddress, this.emailServerEdit.Text);
		}
	}

	/// <summary>
	/// The port spinner is limited to 1–65535, so the int cast always fits before it is widened to
	/// long.
	/// </summary>
	private void emailPortEdit_ValueChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			SystemOptions.setValue (SysOptKeys.SMTPServerPort, (long)((int)this.emailPortEdit.Value));
		}
	}

	private void emailUserEdit_TextChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			SystemOptions.setValue (SysOptKeys.SMTPUsername, this.emailUserEdit.Text);
		}
	}

	private void emailPasswordEdit_TextChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			SystemOptions.setValue (SysOptKeys.SMTPPassword, this.emailPasswordEdit.Text);
		}
	}

	/// <summary>
	/// Shared by both network address boxes; each change rewrites both network options through
	/// saveNetworkSettings.
	/// </summary>
	private void baseNetworkEdit_ValueChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			this.saveNetworkSettings ();
		}
	}

	private void audioSequencesButton_Click (object sender, EventArgs e)
	{
		using (EditAudioSequencesForm form = new EditAudioSequencesForm()) {
			form.ShowDialog (this);
		}
	}

	/// <summary>
	/// This button may already be disabled by setupPermissions when the user's group cannot manage
	/// users.
	/// </summary>
	private void usersBttn_Click (object sender, EventArgs e)
	{
		using (EditUserGroupsForm form = new EditUserGroupsForm()) {
			form.ShowDialog (this);
		}
	}

	/// <summary>
	/// Turning network 2 off is refused while devices still use it. Setting Checked back to true
	/// re-enters this handler, and with the box checked the guard passes, so that nested call
	/// enables the address field and saves with network 2 still set. The outer call then returns. A
	/// plain change that is allowed updates the field's enabled state and saves both networks.
	/// </summary>
	private void baseNetwork2Check_CheckedChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded) {
			if (!this.baseNetwork2Check.Checked && this.isNetwork2IsInUse ()) {
				Dialogs.error (Conductor.Properties.Resources.err_BaseNetwork2InUse);
				this.baseNetwork2Check.Checked = true;
				return;
			}
			this.baseNetwork2Edit.Enabled = this.baseNetwork2Check.Checked;
			this.saveNetworkSettings ();
		}
	}

	/// <summary>
	/// CheckBox toggles Checked before raising Click, so the state read here is already the new
	/// one. Stopping then starting the timer resets the countdown to the full interval on every
	/// click, whether it locks or unlocks.
	/// </summary>
	private void GeneralLockBttn_Click (object sender, EventArgs e)
	{
		this.setLockedStateForControls ();
		this.lockTimer.Stop ();
		this.lockTimer.Start ();
	}

	/// <summary>
	/// Checked shows the open padlock and enables the base network field. The network 2 controls
	/// are touched only when the check box is visible. When unlocked, the address field follows the
	/// check box; when locked, both are disabled.
	/// </summary>
	private void setLockedStateForControls ()
	{
		if (this.generalLockBttn.Checked) {
			this.generalLockBttn.Image = Conductor.Properties.Resources.LockOpen24;
			this.GeneralLockLabel.Text = Conductor.Properties.Resources.cap_ClickToPreventChangesStr;
		} else {
			this.generalLockBttn.Image = Conductor.Properties.Resources.LockClosed24;
			this.GeneralLockLabel.Text = Conductor.Properties.Resources.cap_ClickToAllowChangesStr;
		}
		
		this.baseNetworkEdit.Enabled = this.generalLockBttn.Checked;
		if (this.baseNetwork2Check.Visible) {
			if (this.generalLockBttn.Checked) {
				this.baseNetwork2Check.Enabled = true;
				this.baseNetwork2Edit.Enabled = this.baseNetwork2Check.Checked;
			} else {
				this.baseNetwork2Check.Enabled = false;
				this.baseNetwork2Edit.Enabled = false;
			}
		}
	}

	/// <summary>
	/// Stopping first makes the timer fire once per unlock. Setting Checked from code does not
	/// raise Click, so the lock state is applied by calling setLockedStateForControls directly.
	/// </summary>
	private void lockTimer_Tick (object sender, EventArgs e)
	{
		this.lockTimer.Stop ();
		this.generalLockBttn.Checked = false;
		this.setLockedStateForControls ();
	}

	/// <summary>
	/// The schema check matches loadEmailSettings, which hides both boxes on schema 5 or below.
	/// Turning TLS off disables the STARTTLS box but keeps its checked value and stored option.
	/// While loading, the STARTTLS enabled state is set by loadEmailSettings instead, because this
	/// handler's body is skipped.
	/// </summary>
	private void TLSCheck_CheckedChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded && DB.schemaVersion > 5) {
			SystemOptions.setValue (SysOptKeys.SMTPEncryptionEnabled, this.TLSCheck.Checked);
			if (this.TLSCheck.Checked) {
				this.StartTLSCheck.Enabled = true;
			} else {
				this.StartTLSCheck.Enabled = false;
			}
		}
	}

	/// <summary>
	/// Saved only after loading and only on schemas above 5, like the TLS option.
	/// </summary>
	private void StartTLSCheck_CheckedChanged (object sender, EventArgs e)
	{
		if (this.dataLoaded && DB.schemaVersion > 5) {
			SystemOptions.setValue (SysOptKeys.SMTPStartTLSEnabled, this.StartTLSCheck.Checked);
		}
	}

	// Restrict us to using only valid password characters.
	private void apiPasswordEdit_KeyDown (object sender, KeyEventArgs e)
	{
		// Letters pass whether or not Shift is held, but top-row digits pass only without Shift,
		// so Shift+1 is rejected while Shift+A gives 'A'. Numpad digits, OemMinus, OemBackslash
		// and Separator are also accepted, along with Delete, Backspace, Home, End, Left and
		// Right.
		bool ok = (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)
			|| (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && !e.Shift)
			|| (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
			|| (e.KeyCode == Keys.OemMinus)
			|| (e.KeyCode == Keys.OemBackslash)
			|| (e.KeyCode == Keys.Separator)
			|| (e.KeyCode == Keys.Delete)
			|| (e.KeyCode == Keys.Back)
			|| (e.KeyCode == Keys.Home)
			|| (e.KeyCode == Keys.End)
			|| (e.KeyCode == Keys.Left)
			|| (e.KeyCode == Keys.Right)
		;
		
		// SuppressKeyPress also marks the key handled, so a rejected key never reaches the text
		// box or its KeyPress event.
		e.SuppressKeyPress = !ok;
	}

	/// <summary>
	/// dataLoaded is cleared first so the value changes made below are not saved. The finally block
	/// sets it back to true even if a loader throws, while the exception itself still propagates to
	/// Load.
	/// </summary>
	private void loadData ()
	{
		this.dataLoaded = false;
		try {
			string baseNet = IPAddressAdditions.ourIPAddress ();
			if (baseNet == "") {
				baseNet = "192.168.1.0";
			} else {
				baseNet = baseNet.Substring (0, baseNet.LastIndexOf ('.')) + ".0";
			}
			
			this.baseNetworkEdit.Value = SystemOptions.value (SysOptKeys.BaseNetwork, baseNet);
			
			// An empty or null value means network 2 is off. The address box then shows the
			// derived local network, so turning network 2 on starts from that value. Enabled is
			// set explicitly because CheckedChanged is skipped while dataLoaded is false.
			string baseNet2 = SystemOptions.value (SysOptKeys.BaseNetwork2, "");
			this.baseNetwork2Check.Checked = baseNet2 != null && baseNet2 != "";
			this.baseNetwork2Edit.Enabled = this.baseNetwork2Check.Checked;
			if (baseNet2 == null || baseNet2 == "") {
				this.baseNetwork2Edit.Value = baseNet;
			} else {
				this.baseNetwork2Edit.Value = baseNet2;
			}
			
			// The remaining sections are loaded in turn, all still under the cleared dataLoaded
			// flag.
			this.loadAnnunciatorCombos ();
			this.loadEmailSettings ();
			this.loadSecurity ();
			this.loadScheduleSettings ();
		} finally {
			this.dataLoaded = true;
		}
	}

	/// <summary>
	/// Rebuilds the four combos from the audio sequence table between BeginUpdate and EndUpdate,
	/// with EndUpdate in a finally block so a failed query still releases them. Each combo starts
	/// with a "none" entry (id -1) selected. A sequence whose id matches the stored option becomes
	/// the selection; for example, a stored PA id of 7 with sequences A (id 3) and B (id 7) gives
	/// None, A, B with index 2 selected.
	/// </summary>
	private void loadAnnunciatorCombos ()
	{
		this.intercomAnnuncCombo.BeginUpdate ();
		this.intercomAnnuncCombo.Items.Clear ();
		
		this.paAnnuncCombo.BeginUpdate ();
		this.paAnnuncCombo.Items.Clear ();
		
		this.intercomBusyCombo.BeginUpdate ();
		this.intercomBusyCombo.Items.Clear ();
		
		this.intercomRingingCombo.BeginUpdate ();
		this.intercomRingingCombo.Items.Clear ();
		
		// The stored ids are read before the combos are reset. During a reload triggered by a
		// database change, dataLoaded is true, so setting index 0 below writes -1 through the
		// change handlers. The matching sequence then writes its id back, and only a sequence that
		// has disappeared leaves the option at -1.
		long currIntercomAnnuncID = SystemOptions.value (SysOptKeys.IntercomAnnunciator, -1);
		long currPAAnnuncID = SystemOptions.value (SysOptKeys.PAAnnunciator, -1);
		long currIntercomRingingAnnuncID = SystemOptions.value (SysOptKeys.IntercomRingingAnnunciator, -1);
		long currIntercomBusyAnnuncID = SystemOptions.value (SysOptKeys.IntercomBusyAnnunciator, -1);
		
		this.intercomAnnuncCombo.Items.Add (new AnnunciatorInfo (-1, Conductor.Properties.Resources.cap_NoAnnunciator));
		this.intercomAnnuncCombo.SelectedIndex = 0;
		this.paAnnuncCombo.Items.Add (new AnnunciatorInfo (-1, Conductor.Properties.Resources.cap_NoAnnunciator));
		this.paAnnuncCombo.SelectedIndex = 0;
		this.intercomRingingCombo.Items.Add (new AnnunciatorInfo (-1, Conductor.Properties.Resources.cap_NoAnnunciator));
		this.intercomRingingCombo.SelectedIndex = 0;
		this.intercomBusyCombo.Items.Add (new AnnunciatorInfo (-1, Conductor.Properties.Resources.cap_NoAnnunciator));
		this.intercomBusyCombo.SelectedIndex = 0;

		try {
			using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString)) {
				// Sequences are listed by name, and the data context is disposed once the loop
				// ends.
				IOrderedQueryable<audiosequence> query = from d in dataContext.audiosequences orderby d.name select d;
				foreach (audiosequence annunciator in query) {
					AnnunciatorInfo info = new AnnunciatorInfo (annunciator.id, annunciator.name);
					int pos;
					
					pos = this.intercomAnnuncCombo.Items.Add (info);
					if (currIntercomAnnuncID == annunciator.id) {
						this.intercomAnnuncCombo.SelectedIndex = pos;
					}

					pos = this.paAnnuncCombo.Items.Add (info);
					if (currPAAnnuncID == annunciator.id) {
						this.paAnnuncCombo.SelectedIndex = pos;
					}

					pos = this.intercomRingingCombo.Items.Add (info);
					if (currIntercomRingingAnnuncID == annunciator.id) {
						this.intercomRingingCombo.SelectedIndex = pos;
					}
					
					pos = this.intercomBusyCombo.Items.Add (info);
					if (currIntercomBusyAnnuncID== annunciator.id) {
						this.intercomBusyCombo.SelectedIndex = pos;
					}
				}
			}
		} finally {
			this.intercomAnnuncCombo.EndUpdate ();
			this.paAnnuncCombo.EndUpdate ();
			this.intercomRingingCombo.EndUpdate ();
			this.intercomBusyCombo.EndUpdate ();
		}
	}

	/// <summary>
	/// Buttons are broadcast as changed only when the editor returns OK; a cancelled edit sends no
	/// notice.
	/// </summary>
	private void editBellButtons (ButtonKind buttonKind)
	{
		using (EditButtonsForm form = new EditButtonsForm (buttonKind, this.globalImageList)) {
			if (form.edit (this) == DialogResult.OK) {
				NotificationCentre.global.databaseChanged (NotificationCentre.DBTable.Buttons);
			}
		}
	}

	/// <summary>
	/// With the list box's default single selection the count is 0 or 1. Edit and delete need any
	/// selection, while duplicate needs exactly one.
	/// </summary>
	private void updateEmailControlStates ()
	{
		this.editEmailBttn.Enabled = (this.emailListBox.SelectedItems.Count > 0);
		this.deleteEmailBttn.Enabled = this.editEmailBttn.Enabled;
		this.duplicateEmailBttn.Enabled = (this.emailListBox.SelectedItems.Count == 1);
	}

	/// <summary>
	/// The database insert comes first; on failure an error is shown and the list box is left
	/// unchanged. A new list is appended at the end rather than placed in name order, unlike the
	/// lists loaded in loadEmailSettings.
	/// </summary>
	private void addEmailList ()
	{
		using (EditEmailListForm form = new EditEmailListForm()) {
			if (form.add (this) == DialogResult.OK) {
				string name = form.listName;
				string addresses = form.addresses;
				string bodyText = form.bodyText;
				string replyTo = form.replyToAddress;
				long listID;
				
				// DB.addEmailList takes name, addresses, replyTo and body in that order, while the
				// EmailList constructor below takes replyTo before addresses. Keep the argument
				// orders in mind when changing either call.
				if (!DB.addEmailList (name, addresses, replyTo, bodyText, out listID)) {
					DialogHelpers.DBErrorDialogWithDetail (Conductor.Properties.Resources.err_EmailListCouldNotBeAdded);
					return;
				}
				EmailList newEmailList = new EmailList (listID, name, replyTo, addresses, bodyText);
				this.emailListBox.Items.Add (newEmailList);
			}
		}
	}

	/// <summary>
	/// The dialog starts from the selected list's contents. The copy is inserted under a new id and
	/// then selected, which fires SelectedIndexChanged and refreshes the toolbar.
	/// </summary>
	private void duplicateSelectedEmailList ()
	{
		if (this.emailListBox.SelectedItems.Count != 1) {
			return;
		}
		
		EmailList emailList = this.emailListBox.SelectedItem as EmailList;
		using (EditEmailListForm form = new EditEmailListForm()) {
			if (form.duplicate (this, emailList) == DialogResult.OK) {
				string name = form.listName;
				string addresses = form.addresses;
				string bodyText = form.bodyText;
				string replyTo = form.replyToAddress;
				long listID;
				
				if (!DB.addEmailList (name, addresses, replyTo, bodyText, out listID)) {
					DialogHelpers.DBErrorDialogWithDetail (Conductor.Properties.Resources.err_EmailListCouldNotBeAdded);
					return;
				}
				
				emailList = new EmailList (listID, name, replyTo, addresses, bodyText);
				this.emailListBox.Items.Add (emailList);
				this.emailListBox.SelectedItem = emailList;
			}
		}
	}

	/// <summary>
	/// After a successful update the same EmailList object is changed in place rather than
	/// replaced. Note that updateEmailList takes replyTo before addresses, unlike addEmailList.
	/// </summary>
	private void editSelectedEmailList ()
	{
		if (this.emailListBox.SelectedItems.Count != 1) {
			return;
		}
		
		EmailList emailList = this.emailListBox.SelectedItem as EmailList;
		using (EditEmailListForm form = new EditEmailListForm()) {
			if (form.edit (this, emailList) == DialogResult.OK) {
				string name = form.listName;
				string addresses = form.addresses;
				string bodyText = form.bodyText;
				string replyTo = form.replyToAddress;
				
				if (!DB.updateEmailList (emailList.id, name, replyTo, addresses, bodyText)) {
					DialogHelpers.DBErrorDialogWithDetail (Conductor.Properties.Resources.err_EmailListCouldNotBeUpdated);
					return;
				}
				emailList.name = name;
				emailList.setAddresses (addresses);
				emailList.bodyText = bodyText;
				emailList.replyToAddress = replyTo;
			}
		}
	}

	/// <summary>
	/// A list still in use is refused, and the error names what uses it. Otherwise the user must
	/// confirm, the row is deleted in the database, and only then is the item removed from the list
	/// box. A failed delete leaves the item in place.
	/// </summary>
	private void deleteSelectedEmailList ()
	{
		if (this.emailListBox.SelectedItems.Count != 1) {
			return;
		}
		
		EmailList emailList = this.emailListBox.SelectedItem as EmailList;
		string name;
		
		if (DB.emailListInUse (emailList.id, out name)) {
			Dialogs.error (Conductor.Properties.Resources.err_EmailListInUse, name);
			return;
		}
		if (Dialogs.confirm (Conductor.Properties.Resources.dlg_ConfirmDeleteEmailList)) {
			if (!DB.deleteEmailList (emailList.id)) {
				DialogHelpers.DBErrorDialogWithDetail (Conductor.Properties.Resources.err_EmailListCouldNotBeDeleted);
				return;
			}
			this.emailListBox.Items.Remove (emailList);
		}
	}

	/// <summary>
	/// Port 25 is the default when no port is stored. A stored port outside the spinner's 1–65535
	/// range makes the NumericUpDown Value setter throw, and loadData's finally lets that exception
	/// propagate.
	/// </summary>
	private void loadEmailSettings ()
	{
		this.emailServerEdit.Text = SystemOptions.value (SysOptKeys.SMTPServerAddress, "");
		this.emailPortEdit.Value = (decimal)SystemOptions.value (SysOptKeys.SMTPServerPort, 25);
		this.emailUserEdit.Text = SystemOptions.value (SysOptKeys.SMTPUsername, "");
		this.emailPasswordEdit.Text = SystemOptions.value (SysOptKeys.SMTPPassword, "");
		
		// On schema 5 or below the TLS options are neither read nor shown.
		if (DB.schemaVersion <= 5) {
			this.TLSCheck.Visible = false;
			this.StartTLSCheck.Visible = false;
		} else {
			this.TLSCheck.Checked = SystemOptions.value (SysOptKeys.SMTPEncryptionEnabled, false);
			// The STARTTLS box's enabled state is set here because TLSCheck_CheckedChanged skips
			// its body while loading.
			this.StartTLSCheck.Enabled = this.TLSCheck.Checked;
			this.StartTLSCheck.Checked = SystemOptions.value (SysOptKeys.SMTPStartTLSEnabled, false);
		}

		using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString)) {
			IOrderedQueryable<emaillist> query = from d in dataContext.emaillists orderby d.name select d;
			
			this.emailListBox.BeginUpdate ();
			try {
				foreach (emaillist emailObj in query) {
					// The reply-to value comes from the relyaddress column and is passed in the
					// constructor's replyTo position, between name and addresses.
					EmailList email = new EmailList (emailObj.id, emailObj.name, emailObj.relyaddress, emailObj.addresses, emailObj.body);
					this.emailListBox.Items.Add( email );
				}
			} finally {
				this.emailListBox.EndUpdate ();
			}
		}
	}

	/// <summary>
	/// A stored value of 0 or below leaves expiry off and shows 90 days in the spinner; for
	/// example, a stored 30 checks the box and shows 30. Enabled is set explicitly because
	/// CheckedChanged fires only on a real change. A stored value above the spinner's maximum of
	/// 365 would make the Value setter throw.
	/// </summary>
	private void loadSecurity ()
	{
		int expiryDays = SystemOptions.value (SysOptKeys.PasswordExpiryDays, 0);
		this.passwordExpiryCheck.Checked = expiryDays > 0;
		this.passwordExpiryEdit.Enabled = this.passwordExpiryCheck.Checked;
		if (expiryDays < 1) {
			this.passwordExpiryEdit.Value = 90;
		} else {
			this.passwordExpiryEdit.Value = expiryDays;
		}
		// Loading only sets the check box and text box; APIMessage.password is not touched here.
		this.apiSecurityCheck.Checked = SystemOptions.value (SysOptKeys.APISecurityEnabled, false);
		this.apiPasswordEdit.Text = SystemOptions.value (SysOptKeys.APISecurityPassword, "");
	}

	/// <summary>
	/// The defaults are 9:00 for the start and 16:00 for the end. The stored TimeSpan is added to
	/// today's date because the picker needs a full DateTime, and the change handlers read back
	/// only TimeOfDay.
	/// </summary>
	private void loadScheduleSettings ()
	{
		TimeSpan defaultStart = TimeSpan.FromHours (9);
		TimeSpan defaultEnd = TimeSpan.FromHours (16);
		
		TimeSpan dayTime = SystemOptions.value (SysOptKeys.DayStartTime, defaultStart);
		this.dayStartPicker.Value = DateTime.Today.Add (dayTime);
		dayTime = SystemOptions.value (SysOptKeys.DayEndTime, defaultEnd);
		this.dayEndPicker.Value = DateTime.Today.Add (dayTime);
	}

	/// <summary>
	/// Like the other modal managers below, it shows its form owned by this view and disposes it on
	/// return.
	/// </summary>
	private void manageMaps ()
	{
		using (ManageMapsForm form = new ManageMapsForm()) {
			form.ShowDialog (this);
		}
	}

	private void editInformationTopics ()
	{
		using (ManageInfoForm form = new ManageInfoForm()) {
			form.ShowDialog (this);
		}
	}

	private void ManageAudioFilesForm()
	{
		using (ManageAudioFilesForm form = new ManageAudioFilesForm()) {
			form.ShowDialog (this);
		}
	}

	/// <summary>
	/// When no user record is found, the users button and audio panel keep their initial enabled
	/// state. Disabling audioPanel also disables every control inside it.
	/// </summary>
	private void setupPermissions ()
	{
		usergroup group;
		
		// Get user permissions.
		if (DB.getUserRecord (AppOptions.userName, out group) != null) {
			this.usersBttn.Enabled = group.canmanageusers;
			this.audioPanel.Enabled = group.canmanageaudio;
		}
	}

	/// <summary>
	/// Both options are written on each call. When network 2 is off it is stored as an empty
	/// string, which loadData reads back as off.
	/// </summary>
	private void saveNetworkSettings ()
	{
		SystemOptions.setValue (SysOptKeys.BaseNetwork, this.baseNetworkEdit.Value);
		if (this.baseNetwork2Check.Checked) {
			SystemOptions.setValue (SysOptKeys.BaseNetwork2, this.baseNetwork2Edit.Value);
		} else {
			SystemOptions.setValue (SysOptKeys.BaseNetwork2, "");
		}
	}

	private bool isNetwork2IsInUse ()
	{
		string baseNet2 = this.baseNetwork2Edit.Value;
		// Trim off the end.
		int dotPos = baseNet2.LastIndexOf ('.');
		string baseNet = baseNet2.Substring (0, dotPos + 1);
		List<RecordData> devices = DB.devicesInNetwork(baseNet);
		return devices != null  &&  devices.Count > 0;
	}

	/// <summary>
	/// Disposing the container also releases the lock timer and header panels created with it,
	/// before the base class disposes the rest.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (disposing && this.components != null) {
			this.components.Dispose ();
		}
		base.Dispose (disposing);
	}

	/// <summary>
	/// Creates every control, suspends layout while setting properties and wiring events, then
	/// resumes layout at the end. Each BeginInit and SuspendLayout call here has a matching EndInit
	/// or ResumeLayout at the bottom.
	/// </summary>
	private void InitializeComponent () {
        this.components = new System.ComponentModel.Container();
        this.bodyPanel = new System.Windows.Forms.Panel();
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.schedulePanel = new System.Windows.Forms.Panel();
        this.cGradientPanel5 = new Solmevo.Utility.CGradientPanel(this.components);
        this.label7 = new System.Windows.Forms.Label();
        this.dayEndPicker = new System.Windows.Forms.DateTimePicker();
        this.label6 = new System.Windows.Forms.Label();
        this.dayStartPicker = new System.Windows.Forms.DateTimePicker();
        this.generalPanel = new System.Windows.Forms.Panel();
        this.cGradientPanel1 = new Solmevo.Utility.CGradientPanel(this.components);
        this.generalLockBttn = new System.Windows.Forms.CheckBox();
        this.GeneralLockLabel = new System.Windows.Forms.Label();
        this.baseNetwork2Edit = new Solmevo.Utility.IPAddressTextBox();
        this.baseNetwork2Check = new System.Windows.Forms.CheckBox();
        this.baseNetworkEdit = new Solmevo.Utility.IPAddressTextBox();
        this.label9 = new System.Windows.Forms.Label();
        this.audioPanel = new System.Windows.Forms.Panel();
        this.cGradientPanel3 = new Solmevo.Utility.CGradientPanel(this.components);
        this.label10 = new System.Windows.Forms.Label();
        this.audioSequencesButton = new System.Windows.Forms.Button();
        this.intercomBusyCombo = new System.Windows.Forms.ComboBox();
        this.intercomRingingCombo = new System.Windows.Forms.ComboBox();
        this.audioFilesBttn = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.paAnnuncCombo = new System.Windows.Forms.ComboBox();
        this.intercomAnnuncCombo = new System.Windows.Forms.ComboBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.buttonsPanel = new System.Windows.Forms.Panel();
        this.cGradientPanel2 = new Solmevo.Utility.CGradientPanel(this.components);
        this.triggersBttn = new System.Windows.Forms.Button();
        this.configControlBttnsBttn = new System.Windows.Forms.Button();
        this.configPAButtonsBttn = new System.Windows.Forms.Button();
        this.configEmergencyAlertsBttn = new System.Windows.Forms.Button();
        this.configBellsBttn = new System.Windows.Forms.Button();
        this.securityPanel = new System.Windows.Forms.Panel();
        this.cGradientPanel4 = new Solmevo.Utility.CGradientPanel(this.components);
        this.usersBttn = new System.Windows.Forms.Button();
        this.apiPasswordEdit = new System.Windows.Forms.TextBox();
        this.label11 = new System.Windows.Forms.Label();
        this.apiSecurityCheck = new System.Windows.Forms.CheckBox();
        this.label5 = new System.Windows.Forms.Label();
        this.passwordExpiryEdit = new System.Windows.Forms.NumericUpDown();
        this.passwordExpiryCheck = new System.Windows.Forms.CheckBox();
        this.emailDisclosurePanel = new System.Windows.Forms.Panel();
        this.StartTLSCheck = new System.Windows.Forms.CheckBox();
        this.TLSCheck = new System.Windows.Forms.CheckBox();
        this.cGradientPanel6 = new Solmevo.Utility.CGradientPanel(this.components);
        this.emailPasswordEdit = new System.Windows.Forms.TextBox();
        this.label15 = new System.Windows.Forms.Label();
        this.emailUserEdit = new System.Windows.Forms.TextBox();
        this.label14 = new System.Windows.Forms.Label();
        this.emailPortEdit = new System.Windows.Forms.NumericUpDown();
        this.label13 = new System.Windows.Forms.Label();
        this.emailServerEdit = new System.Windows.Forms.TextBox();
        this.label12 = new System.Windows.Forms.Label();
        this.emailPanel = new System.Windows.Forms.Panel();
        this.emailListBox = new System.Windows.Forms.ListBox();
        this.emailToolbar = new System.Windows.Forms.ToolStrip();
        this.addEmailBttn = new System.Windows.Forms.ToolStripButton();
        this.duplicateEmailBttn = new System.Windows.Forms.ToolStripButton();
        this.editEmailBttn = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.deleteEmailBttn = new System.Windows.Forms.ToolStripButton();
        this.label2 = new System.Windows.Forms.Label();
        this.infoPanel = new System.Windows.Forms.Panel();
        this.cGradientPanel7 = new Solmevo.Utility.CGradientPanel(this.components);
        this.mapsBttn = new System.Windows.Forms.Button();
        this.infoTopicBttn = new System.Windows.Forms.Button();
        // Created with the components container, so Dispose releases it.
        this.lockTimer = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
        // Layout stays suspended on every container until all children and properties are set,
        // avoiding repeated layout passes.
        this.bodyPanel.SuspendLayout();
        this.tableLayoutPanel.SuspendLayout();
        this.schedulePanel.SuspendLayout();
        this.generalPanel.SuspendLayout();
        this.audioPanel.SuspendLayout();
        this.buttonsPanel.SuspendLayout();
        this.securityPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.passwordExpiryEdit)).BeginInit();
        this.emailDisclosurePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.emailPortEdit)).BeginInit();
        this.emailPanel.SuspendLayout();
        this.emailToolbar.SuspendLayout();
        this.infoPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // headingLabel
        // 
        this.headingLabel.Location = new System.Drawing.Point(51, 15);
        // 
        // iconBox
        // 
        this.iconBox.Image = global::Conductor.Properties.Resources.preferencessystem32;
        // iconBox and headingLabel are inherited from BaseView; only their image and positions are
        // set here.
        this.iconBox.Location = new System.Drawing.Point(8, 11);
        // 
        // bodyPanel
        // 
        this.bodyPanel.AutoScroll = true;
        // The body fills the space below the header and scrolls, because the table inside it (1226
        // pixels tall) is much taller than the body's 472 pixels.
        this.bodyPanel.Controls.Add(this.tableLayoutPanel);
        this.bodyPanel.Dock = DockStyle.Fill;
        this.bodyPanel.Location = new System.Drawing.Point(0, 53);
        this.bodyPanel.Name = "bodyPanel";
        this.bodyPanel.Size = new System.Drawing.Size(687, 472);
        this.bodyPanel.TabIndex = 0;
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        // The table grows with its content in a single full-width column of seven auto-sized rows.
        this.tableLayoutPanel.AutoSize = true;
        this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
        this.tableLayoutPanel.ColumnCount = 1;
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        // Rows are placed by the row argument, not by the order of these calls: general 0, buttons
        // 1, audio 2, security 3, schedule 4, email 5, info 6.
        this.tableLayoutPanel.Controls.Add(this.schedulePanel, 0, 4);
        this.tableLayoutPanel.Controls.Add(this.generalPanel, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.audioPanel, 0, 2);
        this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.securityPanel, 0, 3);
        this.tableLayoutPanel.Controls.Add(this.emailDisclosurePanel, 0, 5);
        this.tableLayoutPanel.Controls.Add(this.infoPanel, 0, 6);
        this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel.Margin = new Padding(3, 3, 0, 3);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 7;
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.Size = new System.Drawing.Size(687, 1226);
        this.tableLayoutPanel.TabIndex = 0;
        // 
        // schedulePanel
        // 
        this.schedulePanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.schedulePanel.Controls.Add(this.cGradientPanel5);
        this.schedulePanel.Controls.Add(this.label7);
        this.schedulePanel.Controls.Add(this.dayEndPicker);
        this.schedulePanel.Controls.Add(this.label6);
        this.schedulePanel.Controls.Add(this.dayStartPicker);
        this.schedulePanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.schedulePanel.Location = new System.Drawing.Point(3, 678);
        this.schedulePanel.Name = "schedulePanel";
        this.schedulePanel.Size = new System.Drawing.Size(681, 83);
        this.schedulePanel.TabIndex = 4;
        // 
        // cGradientPanel5
        // 
        this.cGradientPanel5.Dock = DockStyle.Top;
        // The start and end colours are set equal, so the header band is one solid colour; the
        // other section headers repeat this setting.
        this.cGradientPanel5.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel5.GradientStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel5.Image = null;
        this.cGradientPanel5.ImageIndent = 0;
        this.cGradientPanel5.Location = new System.Drawing.Point(0, 0);
        this.cGradientPanel5.Name = "cGradientPanel5";
        this.cGradientPanel5.Size = new System.Drawing.Size(681, 26);
        this.cGradientPanel5.TabIndex = 16;
        this.cGradientPanel5.Text = "Scheduler";
        this.cGradientPanel5.TextIndent = 8;
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(187, 32);
        this.label7.Margin = new Padding(3, 3, 3, 0);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(47, 13);
        this.label7.TabIndex = 0;
        this.label7.Text = "Day End";
        // 
        // dayEndPicker
        // 
        this.dayEndPicker.Format = DateTimePickerFormat.Time;
        this.dayEndPicker.Location = new System.Drawing.Point(190, 51);
        this.dayEndPicker.Name = "dayEndPicker";
        this.dayEndPicker.ShowUpDown = true;
        this.dayEndPicker.Size = new System.Drawing.Size(143, 21);
        this.dayEndPicker.TabIndex = 1;
        this.dayEndPicker.ValueChanged += this.dayEndPicker_ValueChanged;
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(36, 32);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(53, 13);
        this.label6.TabIndex = 0;
        this.label6.Text = "Day Start";
        // 
        // dayStartPicker
        // 
        this.dayStartPicker.Format = DateTimePickerFormat.Time;
        this.dayStartPicker.Location = new System.Drawing.Point(40, 51);
        this.dayStartPicker.Name = "dayStartPicker";
        this.dayStartPicker.ShowUpDown = true;
        this.dayStartPicker.Size = new System.Drawing.Size(143, 21);
        this.dayStartPicker.TabIndex = 0;
        this.dayStartPicker.ValueChanged += this.dayStartPicker_ValueChanged;
        // 
        // generalPanel
        // 
        this.generalPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.generalPanel.Controls.Add(this.cGradientPanel1);
        this.generalPanel.Controls.Add(this.generalLockBttn);
        this.generalPanel.Controls.Add(this.GeneralLockLabel);
        this.generalPanel.Controls.Add(this.baseNetwork2Edit);
        this.generalPanel.Controls.Add(this.baseNetwork2Check);
        this.generalPanel.Controls.Add(this.baseNetworkEdit);
        this.generalPanel.Controls.Add(this.label9);
        this.generalPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.generalPanel.Location = new System.Drawing.Point(3, 3);
        this.generalPanel.Name = "generalPanel";
        this.generalPanel.Size = new System.Drawing.Size(681, 108);
        this.generalPanel.TabIndex = 0;
        // Only the general, buttons, audio and security panels route background clicks to
        // panelBackground_Click; the schedule, email and info panels do not.
        this.generalPanel.Click += this.panelBackground_Click;
        // 
        // cGradientPanel1
        // 
        this.cGradientPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel1.Dock = DockStyle.Top;
        this.cGradientPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cGradientPanel1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel1.GradientStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel1.Image = null;
        this.cGradientPanel1.ImageIndent = 0;
        this.cGradientPanel1.Location = new System.Drawing.Point(0, 0);
        this.cGradientPanel1.Name = "cGradientPanel1";
        this.cGradientPanel1.Size = new System.Drawing.Size(681, 26);
        this.cGradientPanel1.TabIndex = 15;
        this.cGradientPanel1.Text = "General";
        this.cGradientPanel1.TextIndent = 8;
        // 
        // generalLockBttn
        // 
        this.generalLockBttn.Appearance = System.Windows.Forms.Appearance.Button;
        // The toggle starts unchecked with the closed padlock, which is the locked state.
        this.generalLockBttn.Image = global::Conductor.Properties.Resources.LockClosed24;
        this.generalLockBttn.Location = new System.Drawing.Point(38, 35);
        this.generalLockBttn.Name = "generalLockBttn";
        this.generalLockBttn.Size = new System.Drawing.Size(37, 31);
        this.generalLockBttn.TabIndex = 14;
        this.generalLockBttn.UseVisualStyleBackColor = true;
        this.generalLockBttn.Click += this.GeneralLockBttn_Click;
        // 
        // GeneralLockLabel
        // 
        this.GeneralLockLabel.AutoSize = true;
        this.GeneralLockLabel.Location = new System.Drawing.Point(83, 44);
        this.GeneralLockLabel.Name = "GeneralLockLabel";
        this.GeneralLockLabel.Size = new System.Drawing.Size(116, 13);
        this.GeneralLockLabel.TabIndex = 13;
        // This initial text is replaced by resource strings after the first lock click or timer
        // tick.
        this.GeneralLockLabel.Text = "Click to make changes.";
        // 
        // baseNetwork2Edit
        // 
        this.baseNetwork2Edit.EnabledExtents = new Boolean[] {
        true,
        true,
        true,
        false};
        // Every octet is given an extent and maximum of 255 and a minimum of 0.
        this.baseNetwork2Edit.Extents = new Int32[] {
        255,
        255,
        255,
        255};
        this.baseNetwork2Edit.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.baseNetwork2Edit.Location = new System.Drawing.Point(327, 32);
        this.baseNetwork2Edit.Maximums = new Int32[] {
        255,
        255,
        255,
        255};
        this.baseNetwork2Edit.Minimums = new Int32[] {
        0,
        0,
        0,
        0};
        this.baseNetwork2Edit.Name = "baseNetwork2Edit";
        this.baseNetwork2Edit.Size = new System.Drawing.Size(335, 29);
        this.baseNetwork2Edit.TabIndex = 8;
        this.baseNetwork2Edit.Value = "255.255.255.255";
        // The network 2 box and its check box both start hidden; setLockedStateForControls checks
        // the check box's Visible before touching either control.
        this.baseNetwork2Edit.Visible = false;
        // Both address boxes share this handler, so a change to either one saves both network
        // options.
        this.baseNetwork2Edit.ValueChanged += this.baseNetworkEdit_ValueChanged;
        // 
        // baseNetwork2Check
        // 
        this.baseNetwork2Check.AutoSize = true;
        this.baseNetwork2Check.Location = new System.Drawing.Point(202, 35);
        this.baseNetwork2Check.Name = "baseNetwork2Check";
        this.baseNetwork2Check.Size = new System.Drawing.Size(101, 17);
        this.baseNetwork2Check.TabIndex = 7;
        this.baseNetwork2Check.Text = "Base Network 2";
        this.baseNetwork2Check.UseVisualStyleBackColor = true;
        this.baseNetwork2Check.Visible = false;
        this.baseNetwork2Check.CheckedChanged += this.baseNetwork2Check_CheckedChanged;
        // 
        // baseNetworkEdit
        // 
        this.baseNetworkEdit.Enabled = false;
        // Set disabled just above, so the base network can only be changed after the lock toggle
        // is opened.
        this.baseNetworkEdit.EnabledExtents = new Boolean[] {
        true,
        true,
        true,
        false};
        this.baseNetworkEdit.Extents = new Int32[] {
        255,
        255,
        255,
        255};
        this.baseNetworkEdit.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.baseNetworkEdit.Location = new System.Drawing.Point(167, 75);
        this.baseNetworkEdit.Maximums = new Int32[] {
        255,
        255,
        255,
        255};
        this.baseNetworkEdit.Minimums = new Int32[] {
        0,
        0,
        0,
        0};
        this.baseNetworkEdit.Name = "baseNetworkEdit";
        this.baseNetworkEdit.Size = new System.Drawing.Size(335, 29);
        this.baseNetworkEdit.TabIndex = 6;
        // loadData replaces this value while dataLoaded is false, so the resulting ValueChanged
        // event saves nothing.
        this.baseNetworkEdit.Value = "255.255.255.255";
        this.baseNetworkEdit.ValueChanged += this.baseNetworkEdit_ValueChanged;
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(38, 78);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(73, 13);
        this.label9.TabIndex = 5;
        this.label9.Text = "Base Network";
        // 
        // audioPanel
        // 
        this.audioPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.audioPanel.Controls.Add(this.cGradientPanel3);
        this.audioPanel.Controls.Add(this.label10);
        this.audioPanel.Controls.Add(this.audioSequencesButton);
        this.audioPanel.Controls.Add(this.intercomBusyCombo);
        this.audioPanel.Controls.Add(this.intercomRingingCombo);
        this.audioPanel.Controls.Add(this.audioFilesBttn);
        this.audioPanel.Controls.Add(this.label1);
        this.audioPanel.Controls.Add(this.label8);
        this.audioPanel.Controls.Add(this.paAnnuncCombo);
        this.audioPanel.Controls.Add(this.intercomAnnuncCombo);
        this.audioPanel.Controls.Add(this.label3);
        this.audioPanel.Controls.Add(this.label4);
        this.audioPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.audioPanel.Location = new System.Drawing.Point(3, 262);
        this.audioPanel.Name = "audioPanel";
        this.audioPanel.Size = new System.Drawing.Size(681, 218);
        this.audioPanel.TabIndex = 2;
        this.audioPanel.Click += this.panelBackground_Click;
        // 
        // cGradientPanel3
        // 
        this.cGradientPanel3.Dock = DockStyle.Top;
        this.cGradientPanel3.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel3.GradientStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel3.Image = null;
        this.cGradientPanel3.ImageIndent = 0;
        this.cGradientPanel3.Location = new System.Drawing.Point(0, 0);
        this.cGradientPanel3.Name = "cGradientPanel3";
        this.cGradientPanel3.Size = new System.Drawing.Size(681, 26);
        this.cGradientPanel3.TabIndex = 16;
        this.cGradientPanel3.Text = "Audio";
        this.cGradientPanel3.TextIndent = 8;
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(36, 69);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(70, 13);
        this.label10.TabIndex = 8;
        this.label10.Text = "Annunciators";
        // 
        // audioSequencesButton
        // 
        this.audioSequencesButton.Location = new System.Drawing.Point(268, 32);
        this.audioSequencesButton.Name = "audioSequencesButton";
        this.audioSequencesButton.Size = new System.Drawing.Size(222, 27);
        this.audioSequencesButton.TabIndex = 7;
        this.audioSequencesButton.Text = "Audio Sequences...";
        this.audioSequencesButton.UseVisualStyleBackColor = true;
        this.audioSequencesButton.Click += this.audioSequencesButton_Click;
        // 
        // intercomBusyCombo
        // 
        this.intercomBusyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.intercomBusyCombo.FormattingEnabled = true;
        this.intercomBusyCombo.Location = new System.Drawing.Point(181, 185);
        this.intercomBusyCombo.Name = "intercomBusyCombo";
        this.intercomBusyCombo.Size = new System.Drawing.Size(328, 21);
        this.intercomBusyCombo.TabIndex = 5;
        this.intercomBusyCombo.SelectedIndexChanged += this.intercomBusyCombo_SelectedIndexChanged;
        // 
        // intercomRingingCombo
        // 
        this.intercomRingingCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.intercomRingingCombo.FormattingEnabled = true;
        this.intercomRingingCombo.Location = new System.Drawing.Point(181, 153);
        this.intercomRingingCombo.Name = "intercomRingingCombo";
        this.intercomRingingCombo.Size = new System.Drawing.Size(328, 21);
        this.intercomRingingCombo.TabIndex = 4;
        this.intercomRingingCombo.SelectedIndexChanged += this.intercomRingingCombo_SelectedIndexChanged;
        // 
        // audioFilesBttn
        // 
        this.audioFilesBttn.Location = new System.Drawing.Point(40, 32);
        this.audioFilesBttn.Name = "audioFilesBttn";
        this.audioFilesBttn.Size = new System.Drawing.Size(222, 27);
        this.audioFilesBttn.TabIndex = 4;
        this.audioFilesBttn.Text = "Audio Files...";
        this.audioFilesBttn.UseVisualStyleBackColor = true;
        // The Audio Files button is wired to button1_Click.
        this.audioFilesBttn.Click += this.button1_Click;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(68, 188);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(76, 13);
        this.label1.TabIndex = 2;
        this.label1.Text = "Intercom Busy";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(68, 157);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(88, 13);
        this.label8.TabIndex = 3;
        this.label8.Text = "Intercom Ringing";
        // 
        // paAnnuncCombo
        // 
        this.paAnnuncCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.paAnnuncCombo.FormattingEnabled = true;
        this.paAnnuncCombo.Location = new System.Drawing.Point(181, 122);
        this.paAnnuncCombo.Name = "paAnnuncCombo";
        this.paAnnuncCombo.Size = new System.Drawing.Size(328, 21);
        this.paAnnuncCombo.TabIndex = 1;
        this.paAnnuncCombo.SelectedIndexChanged += this.paAnnuncCombo_SelectedIndexChanged;
        // 
        // intercomAnnuncCombo
        // 
        this.intercomAnnuncCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.intercomAnnuncCombo.FormattingEnabled = true;
        this.intercomAnnuncCombo.Location = new System.Drawing.Point(181, 91);
        this.intercomAnnuncCombo.Name = "intercomAnnuncCombo";
        this.intercomAnnuncCombo.Size = new System.Drawing.Size(328, 21);
        this.intercomAnnuncCombo.TabIndex = 0;
        this.intercomAnnuncCombo.SelectedIndexChanged += this.intercomAnnuncCombo_SelectedIndexChanged;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(68, 126);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(69, 13);
        this.label3.TabIndex = 0;
        this.label3.Text = "P.A. Starting";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(68, 95);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(91, 13);
        this.label4.TabIndex = 0;
        this.label4.Text = "Intercom Starting";
        // 
        // buttonsPanel
        // 
        this.buttonsPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.buttonsPanel.Controls.Add(this.cGradientPanel2);
        this.buttonsPanel.Controls.Add(this.triggersBttn);
        this.buttonsPanel.Controls.Add(this.configControlBttnsBttn);
        this.buttonsPanel.Controls.Add(this.configPAButtonsBttn);
        this.buttonsPanel.Controls.Add(this.configEmergencyAlertsBttn);
        this.buttonsPanel.Controls.Add(this.configBellsBttn);
        this.buttonsPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.buttonsPanel.Location = new System.Drawing.Point(3, 117);
        this.buttonsPanel.Name = "buttonsPanel";
        this.buttonsPanel.Size = new System.Drawing.Size(681, 139);
        this.buttonsPanel.TabIndex = 1;
        this.buttonsPanel.Click += this.panelBackground_Click;
        // 
        // cGradientPanel2
        // 
        this.cGradientPanel2.Dock = DockStyle.Top;
        this.cGradientPanel2.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel2.GradientStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel2.Image = null;
        this.cGradientPanel2.ImageIndent = 0;
        this.cGradientPanel2.Location = new System.Drawing.Point(0, 0);
        this.cGradientPanel2.Name = "cGradientPanel2";
        this.cGradientPanel2.Size = new System.Drawing.Size(681, 26);
        this.cGradientPanel2.TabIndex = 16;
        this.cGradientPanel2.Text = "Buttons & Triggers";
        this.cGradientPanel2.TextIndent = 8;
        // 
        // triggersBttn
        // 
        this.triggersBttn.Location = new System.Drawing.Point(42, 37);
        this.triggersBttn.Name = "triggersBttn";
        this.triggersBttn.Size = new System.Drawing.Size(222, 27);
        this.triggersBttn.TabIndex = 7;
        this.triggersBttn.Text = "Trigger Scripts && Actions...";
        this.triggersBttn.UseVisualStyleBackColor = true;
        // The Trigger Scripts & Actions button is wired to defineTriggersBttn_Click.
        this.triggersBttn.Click += this.defineTriggersBttn_Click;
        // 
        // configControlBttnsBttn
        // 
        this.configControlBttnsBttn.Location = new System.Drawing.Point(278, 103);
        this.configControlBttnsBttn.Name = "configControlBttnsBttn";
        this.configControlBttnsBttn.Size = new System.Drawing.Size(222, 27);
        this.configControlBttnsBttn.TabIndex = 3;
        this.configControlBttnsBttn.Text = "Control Buttons...";
        this.configControlBttnsBttn.UseVisualStyleBackColor = true;
        this.configControlBttnsBttn.Click += this.configControlBttnsBttn_Click;
        // 
        // configPAButtonsBttn
        // 
        this.configPAButtonsBttn.Location = new System.Drawing.Point(278, 70);
        this.configPAButtonsBttn.Name = "configPAButtonsBttn";
        this.configPAButtonsBttn.Size = new System.Drawing.Size(222, 27);
        this.configPAButtonsBttn.TabIndex = 1;
        this.configPAButtonsBttn.Text = "P.A. Buttons...";
        this.configPAButtonsBttn.UseVisualStyleBackColor = true;
        this.configPAButtonsBttn.Click += this.configPAButtonsBttn_Click;
        // 
        // configEmergencyAlertsBttn
        // 
        this.configEmergencyAlertsBttn.Location = new System.Drawing.Point(42, 103);
        this.configEmergencyAlertsBttn.Name = "configEmergencyAlertsBttn";
        this.configEmergencyAlertsBttn.Size = new System.Drawing.Size(222, 27);
        this.configEmergencyAlertsBttn.TabIndex = 2;
        this.configEmergencyAlertsBttn.Text = "Emergency Alert Buttons...";
        this.configEmergencyAlertsBttn.UseVisualStyleBackColor = true;
        this.configEmergencyAlertsBttn.Click += this.configEmergencyAlertsBttn_Click;
        // 
        // configBellsBttn
        // 
        this.configBellsBttn.Location = new System.Drawing.Point(42, 70);
        this.configBellsBttn.Name = "configBellsBttn";
        this.configBellsBttn.Size = new System.Drawing.Size(222, 27);
        this.configBellsBttn.TabIndex = 0;
        this.configBellsBttn.Text = "Bell Buttons...";
        this.configBellsBttn.UseVisualStyleBackColor = true;
        this.configBellsBttn.Click += this.configBellsBttn_Click;
        // 
        // securityPanel
        // 
        this.securityPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.securityPanel.Controls.Add(this.cGradientPanel4);
        this.securityPanel.Controls.Add(this.usersBttn);
        this.securityPanel.Controls.Add(this.apiPasswordEdit);
        this.securityPanel.Controls.Add(this.label11);
        this.securityPanel.Controls.Add(this.apiSecurityCheck);
        this.securityPanel.Controls.Add(this.label5);
        this.securityPanel.Controls.Add(this.passwordExpiryEdit);
        this.securityPanel.Controls.Add(this.passwordExpiryCheck);
        this.securityPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.securityPanel.Location = new System.Drawing.Point(3, 486);
        this.securityPanel.Name = "securityPanel";
        this.securityPanel.Size = new System.Drawing.Size(681, 186);
        this.securityPanel.TabIndex = 3;
        this.securityPanel.Click += this.panelBackground_Click;
        // 
        // cGradientPanel4
        // 
        this.cGradientPanel4.Dock = DockStyle.Top;
        this.cGradientPanel4.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel4.GradientStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel4.Image = null;
        this.cGradientPanel4.ImageIndent = 0;
        this.cGradientPanel4.Location = new System.Drawing.Point(0, 0);
        this.cGradientPanel4.Name = "cGradientPanel4";
        this.cGradientPanel4.Size = new System.Drawing.Size(681, 26);
        this.cGradientPanel4.TabIndex = 16;
        this.cGradientPanel4.Text = "Security";
        this.cGradientPanel4.TextIndent = 8;
        // 
        // usersBttn
        // 
        this.usersBttn.Location = new System.Drawing.Point(40, 35);
        this.usersBttn.Name = "usersBttn";
        this.usersBttn.Size = new System.Drawing.Size(222, 27);
        this.usersBttn.TabIndex = 4;
        this.usersBttn.Text = "Users && User Groups...";
        this.usersBttn.UseVisualStyleBackColor = true;
        this.usersBttn.Click += this.usersBttn_Click;
        // 
        // apiPasswordEdit
        // 
        this.apiPasswordEdit.Location = new System.Drawing.Point(63, 155);
        // The 64-character limit works alongside the KeyDown filter on which keys may type
        // characters.
        this.apiPasswordEdit.MaxLength = 64;
        this.apiPasswordEdit.Name = "apiPasswordEdit";
        this.apiPasswordEdit.Size = new System.Drawing.Size(174, 21);
        this.apiPasswordEdit.TabIndex = 3;
        // KeyDown filters characters, and Leave saves the value and may update the live API
        // password.
        this.apiPasswordEdit.KeyDown += this.apiPasswordEdit_KeyDown;
        this.apiPasswordEdit.Leave += this.apiPasswordEdit_Leave;
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Location = new System.Drawing.Point(59, 136);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(53, 13);
        this.label11.TabIndex = 0;
        this.label11.Text = "Password";
        // 
        // apiSecurityCheck
        // 
        this.apiSecurityCheck.AutoSize = true;
        this.apiSecurityCheck.Location = new System.Drawing.Point(40, 113);
        this.apiSecurityCheck.Name = "apiSecurityCheck";
        this.apiSecurityCheck.Size = new System.Drawing.Size(220, 17);
        this.apiSecurityCheck.TabIndex = 2;
        this.apiSecurityCheck.Text = "Enable API Security (Password required)";
        this.apiSecurityCheck.UseVisualStyleBackColor = true;
        // Handled through Click so that only user clicks persist and change APIMessage.password.
        this.apiSecurityCheck.Click += this.apiSecurityCheck_Click;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(314, 82);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(30, 13);
        this.label5.TabIndex = 0;
        this.label5.Text = "days";
        // 
        // passwordExpiryEdit
        // 
        this.passwordExpiryEdit.Location = new System.Drawing.Point(232, 80);
        this.passwordExpiryEdit.Margin = new Padding(0, 3, 3, 3);
        // The range is 1 to 365 days. The initial value of 1 is replaced by loadSecurity with
        // either the stored value or 90.
        this.passwordExpiryEdit.Maximum = new decimal(new Int32[] { 365, 0, 0, 0 });
        this.passwordExpiryEdit.Minimum = new decimal(new Int32[] { 1, 0, 0, 0 });
        this.passwordExpiryEdit.Name = "passwordExpiryEdit";
        this.passwordExpiryEdit.Size = new System.Drawing.Size(71, 21);
        this.passwordExpiryEdit.TabIndex = 0;
        this.passwordExpiryEdit.Value = new decimal(new Int32[] { 1, 0, 0, 0 });
        this.passwordExpiryEdit.ValueChanged += this.passwordExpiryEdit_ValueChanged;
        // 
        // passwordExpiryCheck
        // 
        this.passwordExpiryCheck.AutoSize = true;
        this.passwordExpiryCheck.Location = new System.Drawing.Point(40, 81);
        this.passwordExpiryCheck.Name = "passwordExpiryCheck";
        this.passwordExpiryCheck.Size = new System.Drawing.Size(162, 17);
        this.passwordExpiryCheck.TabIndex = 0;
        this.passwordExpiryCheck.Text = "User passwords expire after";
        this.passwordExpiryCheck.UseVisualStyleBackColor = true;
        this.passwordExpiryCheck.CheckedChanged += this.passwordExpiryCheck_CheckedChanged;
        // 
        // emailDisclosurePanel
        // 
        this.emailDisclosurePanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.emailDisclosurePanel.Controls.Add(this.StartTLSCheck);
        this.emailDisclosurePanel.Controls.Add(this.TLSCheck);
        this.emailDisclosurePanel.Controls.Add(this.cGradientPanel6);
        this.emailDisclosurePanel.Controls.Add(this.emailPasswordEdit);
        this.emailDisclosurePanel.Controls.Add(this.label15);
        this.emailDisclosurePanel.Controls.Add(this.emailUserEdit);
        this.emailDisclosurePanel.Controls.Add(this.label14);
        this.emailDisclosurePanel.Controls.Add(this.emailPortEdit);
        this.emailDisclosurePanel.Controls.Add(this.label13);
        this.emailDisclosurePanel.Controls.Add(this.emailServerEdit);
        this.emailDisclosurePanel.Controls.Add(this.label12);
        this.emailDisclosurePanel.Controls.Add(this.emailPanel);
        this.emailDisclosurePanel.Controls.Add(this.label2);
        this.emailDisclosurePanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.emailDisclosurePanel.Location = new System.Drawing.Point(3, 767);
        this.emailDisclosurePanel.Name = "emailDisclosurePanel";
        this.emailDisclosurePanel.Size = new System.Drawing.Size(681, 328);
        // This panel has no background-click handler, unlike the four panels above it.
        this.emailDisclosurePanel.TabIndex = 5;
        // 
        // StartTLSCheck
        // 
        this.StartTLSCheck.AutoSize = true;
        this.StartTLSCheck.Location = new System.Drawing.Point(40, 148);
        this.StartTLSCheck.Name = "StartTLSCheck";
        this.StartTLSCheck.Size = new System.Drawing.Size(205, 17);
        this.StartTLSCheck.TabIndex = 18;
        this.StartTLSCheck.Text = "Server Requires STARTTLS Command";
        this.StartTLSCheck.UseVisualStyleBackColor = true;
        // Saved only on schemas above 5; its enabled state is driven by TLSCheck.
        this.StartTLSCheck.CheckedChanged += this.StartTLSCheck_CheckedChanged;
        // 
        // TLSCheck
        // 
        this.TLSCheck.AutoSize = true;
        this.TLSCheck.Location = new System.Drawing.Point(40, 125);
        this.TLSCheck.Name = "TLSCheck";
        this.TLSCheck.Size = new System.Drawing.Size(139, 17);
        this.TLSCheck.TabIndex = 17;
        this.TLSCheck.Text = "Use TLS/SSL Encryption";
        this.TLSCheck.UseVisualStyleBackColor = true;
        this.TLSCheck.CheckedChanged += this.TLSCheck_CheckedChanged;
        // 
        // cGradientPanel6
        // 
        this.cGradientPanel6.Dock = DockStyle.Top;
        this.cGradientPanel6.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel6.GradientStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel6.Image = null;
        this.cGradientPanel6.ImageIndent = 0;
        this.cGradientPanel6.Location = new System.Drawing.Point(0, 0);
        this.cGradientPanel6.Name = "cGradientPanel6";
        this.cGradientPanel6.Size = new System.Drawing.Size(681, 26);
        this.cGradientPanel6.TabIndex = 16;
        this.cGradientPanel6.Text = "Email";
        this.cGradientPanel6.TextIndent = 8;
        // 
        // emailPasswordEdit
        // 
        this.emailPasswordEdit.Location = new System.Drawing.Point(187, 98);
        this.emailPasswordEdit.Name = "emailPasswordEdit";
        this.emailPasswordEdit.Size = new System.Drawing.Size(139, 21);
        this.emailPasswordEdit.TabIndex = 3;
        // Masks the characters shown on screen; the TextChanged handler still saves each edit as
        // typed.
        this.emailPasswordEdit.UseSystemPasswordChar = true;
        this.emailPasswordEdit.TextChanged += this.emailPasswordEdit_TextChanged;
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Location = new System.Drawing.Point(183, 81);
        this.label15.Margin = new Padding(3, 3, 3, 0);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(53, 13);
        this.label15.TabIndex = 0;
        this.label15.Text = "Password";
        // 
        // emailUserEdit
        // 
        this.emailUserEdit.Location = new System.Drawing.Point(40, 98);
        this.emailUserEdit.Name = "emailUserEdit";
        this.emailUserEdit.Size = new System.Drawing.Size(139, 21);
        this.emailUserEdit.TabIndex = 2;
        this.emailUserEdit.TextChanged += this.emailUserEdit_TextChanged;
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.Location = new System.Drawing.Point(36, 81);
        this.label14.Margin = new Padding(3, 3, 3, 0);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(59, 13);
        this.label14.TabIndex = 0;
        this.label14.Text = "User Name";
        // 
        // emailPortEdit
        // 
        this.emailPortEdit.Location = new System.Drawing.Point(327, 51);
        // The limits cover the full TCP port range, and the initial 25 matches the default in
        // loadEmailSettings.
        this.emailPortEdit.Maximum = new decimal(new Int32[] { 65535, 0, 0, 0 });
        this.emailPortEdit.Minimum = new decimal(new Int32[] { 1, 0, 0, 0 });
        this.emailPortEdit.Name = "emailPortEdit";
        this.emailPortEdit.Size = new System.Drawing.Size(104, 21);
        this.emailPortEdit.TabIndex = 1;
        this.emailPortEdit.Value = new decimal(new Int32[] { 25, 0, 0, 0 });
        this.emailPortEdit.ValueChanged += this.emailPortEdit_ValueChanged;
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Location = new System.Drawing.Point(323, 32);
        this.label13.Margin = new Padding(3, 3, 3, 0);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(56, 13);
        this.label13.TabIndex = 0;
        this.label13.Text = "SMTP Port";
        // 
        // emailServerEdit
        // 
        this.emailServerEdit.Location = new System.Drawing.Point(40, 51);
        this.emailServerEdit.Name = "emailServerEdit";
        this.emailServerEdit.Size = new System.Drawing.Size(279, 21);
        this.emailServerEdit.TabIndex = 0;
        this.emailServerEdit.TextChanged += this.emailServerEdit_TextChanged;
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Location = new System.Drawing.Point(36, 32);
        this.label12.Margin = new Padding(3, 3, 3, 0);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(95, 13);
        this.label12.TabIndex = 0;
        this.label12.Text = "SMTP Email Server";
        // 
        // emailPanel
        // 
        this.emailPanel.Controls.Add(this.emailListBox);
        this.emailPanel.Controls.Add(this.emailToolbar);
        this.emailPanel.Location = new System.Drawing.Point(40, 194);
        this.emailPanel.Name = "emailPanel";
        this.emailPanel.Size = new System.Drawing.Size(391, 123);
        this.emailPanel.TabIndex = 4;
        // 
        // emailListBox
        // 
        this.emailListBox.Dock = DockStyle.Fill;
        this.emailListBox.FormattingEnabled = true;
        this.emailListBox.IntegralHeight = false;
        this.emailListBox.Location = new System.Drawing.Point(0, 0);
        this.emailListBox.Name = "emailListBox";
        this.emailListBox.Size = new System.Drawing.Size(391, 98);
        this.emailListBox.TabIndex = 0;
        // Selection, double-click, KeyDown and KeyPress handlers together give the list box its
        // toolbar-equivalent editing behaviour.
        this.emailListBox.SelectedIndexChanged += this.emailListBox_SelectedIndexChanged;
        this.emailListBox.DoubleClick += this.emailListBox_DoubleClick;
        this.emailListBox.KeyDown += this.emailListBox_KeyDown;
        this.emailListBox.KeyPress += this.emailListBox_KeyPress;
        // 
        // emailToolbar
        // 
        this.emailToolbar.BackColor = System.Drawing.SystemColors.Window;
        this.emailToolbar.Dock = DockStyle.Bottom;
        this.emailToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        // Toolbar order is add, duplicate, edit, a separator, then delete, which sets delete apart
        // from the other actions.
        this.emailToolbar.Items.AddRange(new ToolStripItem[] {
        this.addEmailBttn,
        this.duplicateEmailBttn,
        this.editEmailBttn,
        this.toolStripSeparator1,
        this.deleteEmailBttn});
        this.emailToolbar.Location = new System.Drawing.Point(0, 98);
        this.emailToolbar.Name = "emailToolbar";
        this.emailToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.emailToolbar.Size = new System.Drawing.Size(391, 25);
        this.emailToolbar.TabIndex = 0;
        // 
        // addEmailBttn
        // 
        this.addEmailBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        // Magenta pixels in these toolbar images are drawn as transparent.
        this.addEmailBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
        this.addEmailBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addEmailBttn.Name = "addEmailBttn";
        this.addEmailBttn.Size = new System.Drawing.Size(23, 22);
        this.addEmailBttn.Text = "Add email list";
        this.addEmailBttn.Click += this.addEmailBttn_Click;
        // 
        // duplicateEmailBttn
        // 
        this.duplicateEmailBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.duplicateEmailBttn.Image = global::Conductor.Properties.Resources.small_black_copy;
        this.duplicateEmailBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.duplicateEmailBttn.Name = "duplicateEmailBttn";
        this.duplicateEmailBttn.Size = new System.Drawing.Size(23, 22);
        this.duplicateEmailBttn.Text = "Duplicate";
        this.duplicateEmailBttn.ToolTipText = "Duplicate the selected email list";
        this.duplicateEmailBttn.Click += this.duplicateEmailBttn_Click;
        // 
        // editEmailBttn
        // 
        this.editEmailBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.editEmailBttn.Image = global::Conductor.Properties.Resources.small_black_pencil;
        this.editEmailBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.editEmailBttn.Name = "editEmailBttn";
        this.editEmailBttn.Size = new System.Drawing.Size(23, 22);
        this.editEmailBttn.Text = "Edit email list";
        this.editEmailBttn.Click += this.editEmailBttn_Click;
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // deleteEmailBttn
        // 
        this.deleteEmailBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteEmailBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
        this.deleteEmailBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteEmailBttn.Name = "deleteEmailBttn";
        this.deleteEmailBttn.Size = new System.Drawing.Size(23, 22);
        this.deleteEmailBttn.Text = "Delete email list";
        this.deleteEmailBttn.Click += this.deleteEmailBttn_Click;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(36, 175);
        this.label2.Margin = new Padding(3, 3, 3, 0);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(55, 13);
        this.label2.TabIndex = 0;
        this.label2.Text = "Email Lists";
        // 
        // infoPanel
        // 
        this.infoPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.infoPanel.Controls.Add(this.cGradientPanel7);
        this.infoPanel.Controls.Add(this.mapsBttn);
        this.infoPanel.Controls.Add(this.infoTopicBttn);
        this.infoPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.infoPanel.Location = new System.Drawing.Point(3, 1101);
        this.infoPanel.Name = "infoPanel";
        this.infoPanel.Size = new System.Drawing.Size(681, 75);
        this.infoPanel.TabIndex = 6;
        // 
        // cGradientPanel7
        // 
        this.cGradientPanel7.Dock = DockStyle.Top;
        this.cGradientPanel7.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel7.GradientStartColour = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
        this.cGradientPanel7.Image = null;
        this.cGradientPanel7.ImageIndent = 0;
        this.cGradientPanel7.Location = new System.Drawing.Point(0, 0);
        this.cGradientPanel7.Name = "cGradientPanel7";
        this.cGradientPanel7.Size = new System.Drawing.Size(681, 26);
        this.cGradientPanel7.TabIndex = 16;
        this.cGradientPanel7.Text = "Information";
        this.cGradientPanel7.TextIndent = 8;
        // 
        // mapsBttn
        // 
        this.mapsBttn.Location = new System.Drawing.Point(278, 38);
        this.mapsBttn.Name = "mapsBttn";
        this.mapsBttn.Size = new System.Drawing.Size(222, 27);
        this.mapsBttn.TabIndex = 2;
        this.mapsBttn.Text = "Maps && Images...";
        this.mapsBttn.UseVisualStyleBackColor = true;
        this.mapsBttn.Click += this.mapsBttn_Click;
        // 
        // infoTopicBttn
        // 
        this.infoTopicBttn.Location = new System.Drawing.Point(40, 38);
        this.infoTopicBttn.Name = "infoTopicBttn";
        this.infoTopicBttn.Size = new System.Drawing.Size(222, 27);
        this.infoTopicBttn.TabIndex = 3;
        this.infoTopicBttn.Text = "Text Notes...";
        this.infoTopicBttn.UseVisualStyleBackColor = true;
        this.infoTopicBttn.Click += this.infoTopicBttn_Click;
        // 
        // lockTimer
        // 
        this.lockTimer.Interval = 300000;
        this.lockTimer.Tick += this.lockTimer_Tick;
        // 
        // SystemOptionsView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.bodyPanel);
        this.Name = "SystemOptionsView";
        this.Size = new System.Drawing.Size(687, 525);
        // Data loading is deferred to Load, which runs once the view is shown on its form.
        this.Load += this.SystemOptionsView_Load;
        // Moving the body to index 0 brings it to the front. WinForms docks controls in reverse
        // z-order, so the Fill-docked body is laid out last and takes the space the base view's
        // controls leave.
        this.Controls.SetChildIndex(this.bodyPanel, 0);
        ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
        // Each container resumes layout without an immediate pass, then PerformLayout applies the
        // pending layout once.
        this.bodyPanel.ResumeLayout(false);
        this.bodyPanel.PerformLayout();
        this.tableLayoutPanel.ResumeLayout(false);
        this.schedulePanel.ResumeLayout(false);
        this.schedulePanel.PerformLayout();
        this.generalPanel.ResumeLayout(false);
        this.generalPanel.PerformLayout();
        this.audioPanel.ResumeLayout(false);
        this.audioPanel.PerformLayout();
        this.buttonsPanel.ResumeLayout(false);
        this.securityPanel.ResumeLayout(false);
        this.securityPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.passwordExpiryEdit)).EndInit();
        this.emailDisclosurePanel.ResumeLayout(false);
        this.emailDisclosurePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.emailPortEdit)).EndInit();
        this.emailPanel.ResumeLayout(false);
        this.emailPanel.PerformLayout();
        this.emailToolbar.ResumeLayout(false);
        this.emailToolbar.PerformLayout();
        this.infoPanel.ResumeLayout(false);
        // Layout for the view itself resumes last, after all of its children are set.
        this.ResumeLayout(false);

	}
}
}
